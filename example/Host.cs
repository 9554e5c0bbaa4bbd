using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Unity's and NGUI's part for the game: the scene, frames and drags.
/// </summary>
public static class Host {

	/// <summary>The game's sounds, loaded once for the scene and for typed lines that name them.</summary>
	public static readonly Object[] Sounds = Resources.LoadAll("Sounds");

	/// <summary>
	/// Builds the game's scene in code as Unity would load it (named objects, their components,
	/// inspector values and parents), then sends Awake to every component, then Start. The art is
	/// missing, so sprites are blank named placeholders.
	/// </summary>
	public static Dictionary<string, GameObject> Load() {
		var objects = new Dictionary<string, GameObject>();
		AudioClip Sound(string name) => (AudioClip)Sounds.First(s => s.name == name);
		Sprite Art(string name) => new Sprite { name = name };
		GameObject Add(string name, GameObject parent = null, bool active = true) {
			var go = new GameObject(name) { activeSelf = active };
			go.transform.parent = parent?.transform;
			return objects[name] = go;
		}

		GameObject game = Add("Game");
		GameObject container = Add("GameContainer");
		StarGame starGame = game.AddComponent<StarGame>();
		starGame.helpContainer = Add("Help");
		starGame.gameContainer = container;
		starGame.resetButton = Add("ResetButton", container, false);
		starGame.NailsColors = Add("NailsColors", container, false);
		game.AddComponent<GameSettings>();
		StarAudioPlayer player = game.AddComponent<StarAudioPlayer>();
		player.oneShotSoundsSource = game.AddComponent<AudioSource>();
		player.loopSoundSource = game.AddComponent<AudioSource>();
		player.sources = new[] { player.oneShotSoundsSource, player.loopSoundSource };
		AdMob adMob = game.AddComponent<AdMob>();
		adMob.bannerUnitId = "banner-unit";
		adMob.interstitialUnitId = "interstitial-unit";

		GameObject nail = Add("Nail", container);
		nail.AddComponent<UI2DSprite>();
		nail.AddComponent<Collider>();
		DropContainer drops = nail.AddComponent<DropContainer>();
		drops.dropItem = new[] { Items.Item1, Items.None, Items.Item3 };
		drops.bpSprites = new[] { "bare", "cleaned", "buffed", "polished" }.Select(Art).ToArray();
		drops.actionSounds = new[] { Sound("wipe"), Sound("tap"), Sound("brush") };
		drops.redSprite = Art("red");
		drops.pinkSprite = Art("pink");
		drops.greenSprite = Art("green");
		drops.blueSprite = Art("blue");
		drops.blackSprite = Art("black");
		Add("Cotton", container).AddComponent<DroppableItem>().item = Items.Item1;
		Add("Polish", container).AddComponent<DroppableItem>().item = Items.Item3;
		Add("Key", container).AddComponent<DroppableItem>().item = Items.Item2;
		Add("Lock", container);

		GameUIController ui = game.AddComponent<GameUIController>();
		ui.levels = new[] { nail };
		ui.xrayBoard = Add("XRayBoard", container, false);
		ui.xrayBoard.AddComponent<Collider>();
		ui.xray = Add("XRay", container, false);
		ui.winMenu = Add("WinMenu", container, false);
		ui.xraySound = Sound("xray");
		ui.winSound = Sound("win");
		Add("Store").AddComponent<StarOpenUrl>().andoidURL = "https://example.com/";
		foreach (string message in new[] { "Awake", "Start" }) {
			foreach (GameObject go in objects.Values) go.SendMessage(message);
		}
		return objects;
	}

	/// <summary>Frames pass, a tenth of a second each, and every active object gets Update.</summary>
	public static void Wait(Dictionary<string, GameObject> objects, float seconds) {
		for (int frames = (int)Math.Round(seconds * 10); frames > 0; frames--) {
			Time.deltaTime = 0.1f;
			Time.time += Time.deltaTime;
			foreach (GameObject go in objects.Values.Where(o => o.activeInHierarchy)) go.SendMessage("Update");
		}
	}

	/// <summary>A tool released over a surface: the surface gets OnDrop, then the tool's release runs.</summary>
	public static void Drag(GameObject tool, GameObject surface) {
		surface.SendMessage("OnDrop", tool);
		tool.SendMessage("OnDragDropRelease", surface);
	}
}
