/*
 * Central sound player. Awake loads every clip under Resources/Sounds into a table keyed by name,
 * and all playback looks clips up there by name. One-shots go through one shared source. Loops go
 * either to a shared loop source or to child objects keyed by a postfix string, and a delayed loop
 * is counted down in Update.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
public class StarAudioPlayer : MonoBehaviour {

	public static StarAudioPlayer Instance;
	private Dictionary<string, AudioClip> sounds =
		new Dictionary<string, AudioClip>();
	public AudioSource oneShotSoundsSource;
	public AudioSource loopSoundSource;
	public AudioSource[] sources;
	private bool isSoundMuted;
	private float delayedLoopPlay;
	private float delayedPlay;
	private AudioClip delayedLoopClip;
	private AudioClip delayedClip;
	private bool canStop;

	private SortedDictionary<string,GameObject> loopObjectsList = 
		new SortedDictionary<string, GameObject>();
	#region Unity Methods
	void Awake () {
		Instance = this;
		GetAllSounds();
	}

	void Start () {
	
	}

	void Update () {
		if (delayedLoopPlay > 0 && canStop) { 
			delayedLoopPlay -= Time.deltaTime;
			if (delayedLoopPlay <= 0) {
				delayedLoopPlay = 0;
				PlayLoopSound(delayedLoopClip);
			}
		}
	}
	#endregion

	/// <summary>
	/// Every asset in the folder is cast to AudioClip, so any other asset type throws, and two
	/// clips with the same name make Add throw.
	/// </summary>
	private void GetAllSounds() {
		UnityEngine.Object[] objs = Resources.LoadAll("Sounds");
		if (objs.Length > 0) {
			foreach (UnityEngine.Object obj in objs) {
				AudioClip clip = (AudioClip)obj;
				sounds.Add(clip.name, clip);
			}
		}
		else {
			Debug.LogWarning("Can't find sounds in dir _assets/Resources/Sounds_!");
		}
	}

	/// <summary>
	/// A request that arrives while the one-shot source is still playing is dropped, not layered.
	/// </summary>
	public void PlaySound(string clipName) {
		if (sounds.ContainsKey (clipName)) {
			if (!oneShotSoundsSource.isPlaying) {
				oneShotSoundsSource.PlayOneShot (sounds[clipName]);
			}
		}
		else {
			Debug.LogWarning("Can't find audioclip with name : " + clipName);  
		}
	}

	/// <summary>
	/// Only the clip's name is used; the clip that actually plays is the one loaded from Resources
	/// under that name.
	/// </summary>
	public void PlaySound (AudioClip clip) {
		if (clip) {
			if (sounds.ContainsKey(clip.name)) {
				if (!oneShotSoundsSource.isPlaying) {
					oneShotSoundsSource.PlayOneShot (sounds[clip.name]);
				}
			}
			else {
				Debug.LogWarning("Can't find audioclip with name : " + clip.name);
			}
		}
		else {
			Debug.LogWarning("Audioclip not attached to script");
		}
	}

	/// <summary>
	/// A non-zero delay only stores the clip for Update, which later calls this method with delay 0
	/// and no postfix, so a delayed loop always uses the shared source. A negative delay is stored
	/// but never counts down.
	/// </summary>
	public void PlayLoopSound(AudioClip clip, float delay = 0, string postfix = "") {
		if (clip) {
			if (sounds.ContainsKey(clip.name)) {
				if (delay == 0) {
					if (postfix == string.Empty) {
						if (!loopSoundSource.isPlaying) {
							loopSoundSource.clip = sounds[clip.name];
							loopSoundSource.loop = true;
							loopSoundSource.Play ();
						}
					}
					else {
						CreateLoopObject (clip, postfix);
					}
				}
				else {
					delayedLoopPlay = delay;
					delayedLoopClip = clip;
					canStop = true;
				}
			}
			else {
				Debug.LogWarning("Can't find audioclip with name : " + clip.name);
			}
		}
		else {
			Debug.LogWarning("Audioclip not attached to script");
		}
	}

	private void CreateLoopObject(AudioClip clip, string postfix) {
		GameObject loopSoundObject = new GameObject();
		loopSoundObject.transform.parent = this.transform;
		loopSoundObject.AddComponent<AudioSource>();
		loopSoundObject.name = "LoopSoundObject_" + postfix;
		loopSoundObject.audio.clip = sounds[clip.name];
		loopSoundObject.audio.loop = true;
		loopSoundObject.audio.Play ();
		// Add throws if a loop with this postfix already exists; StopLoopSound with the same
		// postfix removes it.
		loopObjectsList.Add(postfix, loopSoundObject);
	}

	public void StopLoopSound(string postfix = "") {
		if (postfix == string.Empty) {
			loopSoundSource.Stop ();
			loopSoundSource.loop = false;
			loopSoundSource.clip = null;
			StopDelayedSound ();
		}
		else if (loopObjectsList.ContainsKey (postfix)) {
			Destroy (loopObjectsList [postfix].gameObject);
			loopObjectsList.Remove (postfix);
		}
	}

	private void StopDelayedSound() {
		if (canStop) {
			canStop = false;
			delayedLoopPlay = 0f;
			delayedLoopClip = null;
		}
	}

	public void MuteSounds (bool flag) {
		foreach (AudioSource source in sources) { 
			source.mute = flag;
		}
	}

	/// <summary>
	/// Pitch applies only to the shared loop source, while SetLoopVolume also reaches the postfixed
	/// loops.
	/// </summary>
	public void SetLoopPitch(float value) {
		loopSoundSource.pitch = value;
	}

	public void SetLoopVolume(float value) {
		loopSoundSource.volume = value;
		if (loopObjectsList.Count > 0) {
			foreach (GameObject loopObj in loopObjectsList.Values) {
				loopObj.audio.volume = value;
			}
		}
	}
}
