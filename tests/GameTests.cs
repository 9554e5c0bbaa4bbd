/*
 * Drives the game's jobs by message on a scene loaded again for every test, as xUnit makes a new
 * GameTests per test. Printed reads what the scripts print through the redirected console, with
 * lines joined by '|'. Time moves only by hand: Later jumps a second without any Update, while
 * Host.Wait steps frames and sends Update.
 */
using UnityEngine;
using Xunit;

// The scripts keep singletons in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game's jobs, played on the scene that the start loads, with messages sent as Unity and NGUI send them.</summary>
public class GameTests {
	private readonly StringWriter screen = new StringWriter();
	private readonly Dictionary<string, GameObject> scene;
	private readonly GameObject game;
	private readonly GameObject nail;
	private readonly DropContainer drops;
	private readonly StarAudioPlayer player;
	private readonly GameUIController ui;

	public GameTests() {
		Console.SetOut(screen);
		Time.time = 0;
		// A leftover instance from an earlier test would make the new scene's GameSettings destroy
		// itself, as the settings test shows for a second copy.
		GameSettings.Instance = null;
		scene = Host.Load();
		game = scene["Game"];
		nail = scene["Nail"];
		drops = nail.GetComponent<DropContainer>();
		// Read after Load, because the scripts' Awake fills these singletons.
		player = StarAudioPlayer.Instance;
		ui = GameUIController.Instance;
	}

	/// <summary>What the player sees and hears while the action runs, a line each.</summary>
	private string Printed(Action action) {
		screen.GetStringBuilder().Clear();
		action();
		// Trim drops the last newline, so silence compares as an empty string.
		return screen.ToString().Trim().Replace(Environment.NewLine, "|");
	}

	/// <summary>A second passes, so the last one-shot has ended.</summary>
	private void Later() {
		Time.time += 1;
	}

	private void PaintNail() {
		// Cotton, tap, polish matches dropItem {Item1, None, Item3}: OnClick takes the None step,
		// and dropping that item takes each of the others.
		nail.SendMessage("OnDrop", scene["Cotton"]);
		Later();
		nail.SendMessage("OnClick");
		Later();
		nail.SendMessage("OnDrop", scene["Polish"]);
		Later();
	}

	[Fact]
	public void HelpScreenOpensFirstAndColoursWaitForTheNail() {
		Assert.True(scene["Help"].activeSelf);
		// Nail hangs under GameContainer, which the game keeps hidden behind the help screen until
		// CloseHelp.
		Assert.False(nail.activeInHierarchy);
		Assert.Equal("GameContainer shown|Help hidden", Printed(() => game.SendMessage("CloseHelp")));
		Assert.True(nail.activeInHierarchy);

		game.SendMessage("ShowNailsColor");
		Assert.False(scene["NailsColors"].activeSelf);
		PaintNail();
		game.SendMessage("ShowNailsColor");
		Assert.True(scene["NailsColors"].activeSelf);
	}

	[Fact]
	public void PaintingANailRunsItsStepsInOrder() {
		Assert.Equal("", Printed(() => nail.SendMessage("OnDrop", scene["Polish"])));
		Assert.Equal("", Printed(() => nail.SendMessage("OnClick")));
		// Step 0 shows bpSprites[1] and plays actionSounds[0]; drop steps show the sprite before
		// the sound, while the tap step plays first.
		Assert.Equal("Nail shows cleaned|sound wipe", Printed(() => nail.SendMessage("OnDrop", scene["Cotton"])));
		Later();
		Assert.Equal("", Printed(() => nail.SendMessage("OnDrop", scene["Cotton"])));
		Assert.Equal("sound tap|Nail shows buffed", Printed(() => nail.SendMessage("OnClick")));
		Later();
		Assert.Equal("Nail shows polished|sound brush|ResetButton shown", Printed(() => nail.SendMessage("OnDrop", scene["Polish"])));
		Assert.True(StarGame.Instance.canShowColors);

		Later();
		Assert.Equal("", Printed(() => {
			nail.SendMessage("OnDrop", scene["Polish"]);
			nail.SendMessage("OnClick");
		}));
		// Past the last step nothing runs, and index stays at the step count, 3.
		Assert.Equal(3, drops.index);

		drops.ResetLevel();
		drops.dropItem = new[] { Items.None };
		// With a one-step list, the click both starts and finishes it: wipe and cleaned come from
		// index 0, then the reset button shows.
		Assert.Equal("sound wipe|Nail shows cleaned|ResetButton shown", Printed(() => nail.SendMessage("OnClick")));
		Assert.True(StarGame.Instance.canShowColors);
	}

	[Fact]
	public void ReleasedToolsAreUsedUpOverASurface() {
		// Assert.False on a GameObject checks Unity's destroyed-object test: the cotton is used up
		// once it is released over the nail.
		Host.Drag(scene["Cotton"], nail);
		Assert.False(scene["Cotton"]);

		scene["Polish"].SendMessage("OnDragDropRelease", (GameObject)null);
		Assert.True(scene["Polish"]);

		// The key outlives the nail and is used up only over the lock.
		Host.Drag(scene["Key"], nail);
		Assert.True(scene["Key"]);
		Host.Drag(scene["Key"], scene["Lock"]);
		Assert.False(scene["Key"]);
	}

	[Fact]
	public void ColoursShowAndResetBringsBackTheBareNail() {
		foreach (string colour in new[] { "Red", "Pink", "Green", "Blue", "Black" }) {
			Assert.Equal("Nail shows " + colour.ToLower(), Printed(() => nail.SendMessage("Set" + colour + "Color")));
		}

		drops.disableColliderAfterAction = true;
		drops.disableObjectAfterAction = true;
		// With both flags on, finishing the nail turns off its collider and hides it, so
		// ResetLevel prints Nail shown.
		PaintNail();
		game.SendMessage("ShowNailsColor");
		Assert.False(nail.GetComponent<Collider>().enabled);
		Assert.Equal("Nail shown|Nail shows bare|ResetButton hidden|NailsColors hidden", Printed(() => nail.SendMessage("ResetLevel")));
		Assert.True(nail.GetComponent<Collider>().enabled);
		Assert.False(StarGame.Instance.canShowColors);
		Assert.Equal("Nail shows cleaned|sound wipe", Printed(() => nail.SendMessage("OnDrop", scene["Cotton"])));
	}

	[Fact]
	public void XRayRunsAfterTheWinMenuAndResetGameStartsOver() {
		GameObject board = scene["XRayBoard"];
		game.SendMessage("OpenXRay");
		// OpenXRay does nothing until the win menu has been shown.
		Assert.False(board.activeSelf);
		game.SendMessage("ShowWinMenu");
		game.SendMessage("OpenXRay");
		Assert.True(board.activeSelf);

		Assert.Equal("XRay shown|sound xray", Printed(() => game.SendMessage("ToggleStartXray")));
		Assert.False(board.collider.enabled);
		// Fifteen frames of 0.1 s pass, and xrayStart is set by then.
		Host.Wait(scene, 1.5f);
		Assert.True(ui.xrayStart);
		// Six more frames hide the x-ray and give the board back its collider.
		Assert.Equal("XRay hidden", Printed(() => Host.Wait(scene, 0.6f)));
		Assert.True(board.collider.enabled);
		Assert.Equal("XRayBoard hidden", Printed(() => game.SendMessage("ToggleStartXray")));

		nail.SendMessage("OnDrop", scene["Cotton"]);
		game.SendMessage("ShowWinMenu");
		board.SetActive(true);
		Later();
		// ResetGame undoes a half-done nail and the x-ray state, and plays the win sound.
		Assert.Equal("Nail shows bare|XRayBoard hidden|WinMenu hidden|sound win", Printed(() => game.SendMessage("ResetGame")));
		Assert.False(ui.xrayDone);
		Assert.False(ui.canShowColors);
	}

	[Fact]
	public void SoundsPlayByNameAndLoopByPostfix() {
		AudioClip tap = drops.actionSounds[1];
		Assert.Equal("sound win", Printed(() => player.PlaySound("win")));
		// Tap is skipped while win still plays, and it is heard once a second has passed.
		Assert.Equal("", Printed(() => player.PlaySound(tap)));
		Later();
		Assert.Equal("sound tap", Printed(() => player.PlaySound(tap)));
		Assert.Equal("warning: Can't find audioclip with name : drum", Printed(() => player.PlaySound("drum")));

		player.PlayLoopSound(tap);
		// A loop already playing isn't replaced by a second PlayLoopSound.
		player.PlayLoopSound(ui.winSound);
		Later();
		Assert.True(player.loopSoundSource.isPlaying);
		Assert.Equal("tap", player.loopSoundSource.clip.name);
		player.StopLoopSound();
		Assert.False(player.loopSoundSource.isPlaying);

		player.PlayLoopSound(tap, 1);
		// A delay in seconds holds the loop back until frames have covered it.
		Assert.Equal("sound tap in a loop", Printed(() => Host.Wait(scene, 1)));
		player.StopLoopSound();
		player.PlayLoopSound(tap, 1);
		player.StopLoopSound();
		Assert.Equal("", Printed(() => Host.Wait(scene, 2)));

		// A postfix gives the loop its own LoopSoundObject_ object; a second loop with the same
		// postfix throws, and StopLoopSound with it destroys that object.
		Assert.Equal("sound win in a loop", Printed(() => player.PlayLoopSound(ui.winSound, 0, "a")));
		Assert.Throws<ArgumentException>(() => player.PlayLoopSound(ui.winSound, 0, "a"));
		Assert.Equal("LoopSoundObject_a destroyed", Printed(() => player.StopLoopSound("a")));

		player.MuteSounds(true);
		Assert.Equal("sound win (muted)", Printed(() => player.PlaySound("win")));
		player.SetLoopPitch(2);
		player.SetLoopVolume(0.5f);
		Assert.Equal((2f, 0.5f), (player.loopSoundSource.pitch, player.loopSoundSource.volume));
	}

	[Fact]
	public void SettingsKeepTheFirstInstanceAndSkipAdsWithoutAdMob() {
		GameSettings first = GameSettings.Instance;
		GameObject copy = new GameObject("Copy");
		copy.AddComponent<GameSettings>();
		// A second GameSettings destroys its own object while the first one is kept.
		Assert.Equal("Copy destroyed", Printed(() => copy.SendMessage("Awake")));
		Assert.Same(first, GameSettings.Instance);
		GameSettings taker = new GameObject("Taker").AddComponent<GameSettings>();
		taker.dontDestroy = false;
		taker.gameObject.SendMessage("Awake");
		Assert.Same(taker, GameSettings.Instance);

		first.DeactivateCollider(nail);
		Assert.False(nail.collider.enabled);

		// Without AdMob, the banner and interstitial calls do nothing.
		AdMob.Instance = null;
		Assert.Equal("", Printed(() => {
			first.ReloadNormalBanner();
			first.ShowInterstitialBanner();
		}));
	}

	[Fact]
	public void AdMobPutsUpOneBannerAndAnInterstitialEachCall() {
		GameSettings settings = GameSettings.Instance;
		AdMob.Instance.bannerPosition = GoogleMobileAds.Api.AdPosition.Top;
		Assert.Equal("banner banner-unit shown at Top", Printed(settings.ReloadNormalBanner));
		// Each reload drops the previous banner before putting up the new one.
		Assert.Equal("banner banner-unit dropped|banner banner-unit shown at Top", Printed(settings.ReloadNormalBanner));
		Assert.Equal("interstitial interstitial-unit shown", Printed(settings.ShowInterstitialBanner));
		// The interstitial loaded in Awake shows first, and the load after each show readies the
		// next.
		Assert.Equal("interstitial interstitial-unit shown", Printed(settings.ShowInterstitialBanner));
	}

	[Fact]
	public void StoreLinkOpensItsAddress() {
		// A click opens the address set in andoidURL.
		Assert.Equal("opens https://example.com/", Printed(() => scene["Store"].SendMessage("OnClick")));
	}
}
