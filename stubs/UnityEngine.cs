// Stand-in for the Unity engine: only the members the game's scripts call, and what a host needs to
// run them. It is no engine: the player's screen and speaker are lines printed by Debug.Log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		private bool destroyed;

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed && (!(obj is Component c) || c.gameObject);

		/// <summary>
		/// Unity waits until the end of the frame to destroy an object, but here it counts as
		/// destroyed at once, and a destroyed GameObject is only switched off.
		/// </summary>
		public static void Destroy(Object obj) {
			obj.destroyed = true;
			if (obj is GameObject go) go.activeSelf = false;
			Debug.Log(obj.name + " destroyed");
		}

		// There is one scene, so there is nothing to keep.
		public static void DontDestroyOnLoad(Object target) { }
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component>();
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name = "New Game Object") {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public GameObject gameObject => this;
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();

		public void SetActive(bool value) {
			if (value != activeSelf) Debug.Log(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Unity runs Awake as soon as it adds a component to an active object, but this stub calls
		/// no Awake.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method on each component that has it, until the object is destroyed.</summary>
		public void SendMessage(string method, params object[] args) {
			// Unity logs an error when no component receives the message, but here a message that
			// nobody handles is skipped silently.
			foreach (Component component in components.ToArray()) {
				if (this) component.Call(method, args);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.collider;
		public AudioSource audio => gameObject.audio;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>Calls the method, whatever its access, with the overload that takes the arguments; arguments left out take their defaults.</summary>
		public bool Call(string method, object[] args) {
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			if (GetType().GetMember(method, MemberTypes.Method, flags).Length == 0) return false;
			GetType().InvokeMember(method, flags | BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding, null, this, args);
			return true;
		}
	}

	public class Transform : Component {
		public Transform parent;
	}

	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { }

	public class Collider : Component {
		public bool enabled = true;
	}

	public class Sprite : Object { }

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public float pitch = 1;
		public float volume = 1;
		private float playingUntil = -1;

		public bool isPlaying => playingUntil > Time.time;

		public void Play() {
			Heard(clip);
			playingUntil = loop ? float.PositiveInfinity : Time.time + clip.length;
		}

		public void Stop() {
			playingUntil = -1;
		}

		public void PlayOneShot(AudioClip oneShot) {
			Heard(oneShot);
			playingUntil = Math.Max(playingUntil, Time.time + oneShot.length);
		}

		private void Heard(AudioClip heard) {
			Debug.Log("sound " + heard.name + (loop ? " in a loop" : "") + (mute ? " (muted)" : ""));
		}
	}

	public static class Resources {
		/// <summary>Every file of Resources/path beside the program: a .wav is an AudioClip, anything else a plain Object.</summary>
		public static Object[] LoadAll(string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (!Directory.Exists(folder)) return new Object[0];
			return Directory.GetFiles(folder).OrderBy(f => f).Select(file => {
				string name = Path.GetFileNameWithoutExtension(file);
				if (Path.GetExtension(file) != ".wav") return new Object { name = name };
				byte[] wav = File.ReadAllBytes(file);
				int chunk = 12;
				while (Encoding.ASCII.GetString(wav, chunk, 4) != "data") chunk += 8 + BitConverter.ToInt32(wav, chunk + 4);
				return new AudioClip { name = name, length = BitConverter.ToInt32(wav, chunk + 4) / (float)BitConverter.ToInt32(wav, 28) };
			}).ToArray();
		}
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("warning: " + message);
	}

	/// <summary>Set by whatever runs the frames.</summary>
	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class Application {
		public static void OpenURL(string url) => Debug.Log("opens " + url);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		/// <summary>
		/// The required type is ignored, so, unlike Unity, adding a component never adds the
		/// component it requires.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
