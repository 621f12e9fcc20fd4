/*
 * Drives the game as a player would, feeding command lines to Program.Do and then checking active
 * objects, component fields, Application.loadedLevel and the lines printed to the console. The
 * engine, PlayerPrefs, Time, AudioListener and Console are static and shared, so the assembly
 * turns off parallel runs, and before each test the constructor resets those values, redirects
 * output and loads the menu again. Frame counts turn into scaled time at 0.02 seconds a frame, so
 * 50 frames make one second while timeScale is 1.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program at its main menu and plays through its typed commands.</summary>
public class GameTests {
	/// <summary>
	/// Collects everything the game prints; the assertions search this text.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public GameTests() {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.quit = false;
		// Redirected before Start, so the menu load's own lines are captured too.
		Console.SetOut(output);
		Program.Start();
	}

	static void Do(params string[] lines) {
		foreach (string line in lines) Program.Do(line);
	}

	static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	static ScoreScript Score() {
		return Find("GamePlayHandler").GetComponent<ScoreScript>();
	}

	[Fact]
	public void MenuButtonsSwitchPanelsOpenUrlsAndQuitThroughTheExitDialog() {
		Do("click btnOptions");
		Assert.NotNull(Find("OptionPanel"));
		Assert.Null(Find("MainMenuPanel"));
		Do("click btnBackOption", "click btnWeapon");
		Assert.NotNull(Find("WeaponSelectionPanel"));
		Assert.Null(Find("MainMenuBackGroundPanel"));
		Do("click btnBackWeapons", "click btnMoreGames", "click PrivacyBtn", "click btnExit");
		// Exactly two URL lines are expected, from the more-games and privacy buttons.
		Assert.Equal(2, output.ToString().Split('\n').Count(l => l.StartsWith("URL opened: http")));
		Assert.NotNull(Find("ExitDialogPanel"));
		Assert.Contains("ad 1 asked for", output.ToString());
		Do("click btnNo", "click btnExit");
		// Do returns false only once Engine.quit is set, so this expects btnYes to have quit the
		// game.
		Assert.False(Program.Do("click btnYes"));
		Assert.Contains("quit", output.ToString());
	}

	[Fact]
	public void SoundButtonsToggleTheVolume() {
		Do("click btnOptions", "click btnSoundOn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Null(Find("btnSoundOn"));
		Do("click btnSoundOff");
		Assert.Equal(1, AudioListener.volume);
		Assert.Null(Find("btnSoundOff"));
		Assert.Contains("sound buttonSound at volume 0", output.ToString());
	}

	[Fact]
	public void TheChosenWeaponIsSavedAndFired() {
		Do("click btnWeapon", "click GunAk47");
		Assert.NotNull(Find("BigAk47"));
		Assert.Null(Find("BigBarreta"));
		Do("click btnSelecWeapon", "click btnBackWeapons", "click btnPlay", "click btnFire");
		// Removing \r keeps the two-line match working where WriteLine ends lines with CRLF.
		Assert.Contains("clip anim_ak47Jirk played on GunAk47\nsound ak47Sound at volume 1", output.ToString().Replace("\r", ""));
		GameObject muzzle = Find("bulletPoint"), bullet = Find("Bullet(Clone)");
		// The bullet is expected to carry the muzzle's forward direction times 600 as its force,
		// to three decimal places.
		Assert.Equal(0, Vector3.Distance(muzzle.transform.forward * 600, bullet.rigidbody.force), 3);
		Assert.Equal(0, Vector3.Distance(muzzle.transform.position, bullet.transform.position), 3);
		Assert.Equal(1, Score().noOfFire);
		// 100 frames are two seconds of scaled time.
		Do("frames 100");
		Assert.Null(Find("Bullet(Clone)"));
		Do("click btnPause", "click btnMainMenuPause", "click btnWeapon", "click btnSelecWeapon", "click btnBackWeapons", "click btnPlay", "click btnFire");
		// Only output after the latest gameplay load is checked, so the saved GunAk47 choice must
		// survive the trip back through the menu.
		Assert.Contains("sound ak47Sound at volume 1", output.ToString().Split("scene 2 loaded").Last());
	}

	[Fact]
	public void PlayLoadsGameplayWithOneTargetOfEachKindOnASlot() {
		Do("click btnPlay");
		Assert.Equal(2, Application.loadedLevel);
		GameObject[] slots = Find("GamePlayHandler").GetComponent<GamePlayHandl>().TargetPositions;
		GameObject target = Engine.objects.Single(g => g.name == "Target(Clone)");
		GameObject moving = Engine.objects.Single(g => g.name == "MovingTarget(Clone)");
		// The fixed target is expected 0.9 below a slot, the moving one exactly on a slot.
		Assert.Contains(slots, s => Vector3.Distance(s.transform.position - Vector3.up * 0.9f, target.transform.position) < 1e-4);
		Assert.Contains(slots, s => Vector3.Distance(s.transform.position, moving.transform.position) < 1e-4);
	}

	[Fact]
	public void HitsScoreByTagAndDistanceAndAShotMissesOnce() {
		Do("click btnPlay");
		Do("click btnFire", "hit BullsEye", "click btnFire", "hit TargetBoard 0.5", "click btnFire", "hit TargetBoard 2");
		Do("click btnFire", "hit MovingBullsEye", "click btnFire", "hit MovingTargetBoard 2");
		// Wall is hit twice for one shot; the test expects that to count as a single miss, giving
		// 7 fires and 2 misses in all.
		Do("click btnFire", "hit Wall", "hit Wall", "click btnFire", "hit Wall");
		ScoreScript score = Score();
		Assert.Equal(950, score.gameScore);
		Assert.Equal(3, score.bullsEye);
		Assert.Equal(2, score.normalHit);
		Assert.Equal(5, score.NoOfHits);
		Assert.Equal(2, score.shotMissed);
		Assert.Equal(7, score.noOfFire);
	}

	[Fact]
	public void KilledTargetsAreReplacedAfterTheirDieClip() {
		Do("click btnPlay");
		GameObject target = Find("Target(Clone)"), moving = Find("MovingTarget(Clone)");
		// 60 frames are 1.2 seconds, past the one-second die clips, so each old target is gone and
		// exactly one new copy of each kind remains.
		Do("click btnFire", "hit BullsEye", "click btnFire", "hit MovingBullsEye", "frames 60");
		Assert.DoesNotContain(target, Engine.objects);
		Assert.DoesNotContain(moving, Engine.objects);
		Assert.Single(Engine.objects, g => g.name == "Target(Clone)");
		Assert.Single(Engine.objects, g => g.name == "MovingTarget(Clone)");
	}

	[Fact]
	public void AShotShowsTheReloadBarUntilItIsFull() {
		Do("click btnPlay");
		Assert.Null(Find("bulletReloadingBar"));
		// 96 frames are 1.92 seconds after the shot, with the bar still short of full; after 10
		// more frames, 2.12 seconds in all, it is full and hidden.
		Do("click btnFire", "frames 96");
		GameObject bar = Find("bulletReloadingBar");
		Assert.True(bar.GetComponent<UISlider>().sliderValue < 1);
		Do("frames 10");
		Assert.Null(Find("bulletReloadingBar"));
		Assert.True(bar.GetComponent<UISlider>().sliderValue >= 0.99f);
	}

	[Fact]
	public void DragTurnsTheCameraByTheOptionsSensitivity() {
		Do("click btnOptions", "slide senstivitySlider 0.5", "click btnBackOption", "click btnPlay", "drag 128 0");
		Vector3 forward = Camera.main.transform.forward;
		// At sensitivity 0.5, a 128-pixel drag on the 1280-wide screen is expected to turn the
		// camera by 8 * 128 / 1280 = 0.8 degrees of yaw, read back from forward with atan2.
		Assert.Equal(8 * 128f / Screen.width, Math.Atan2(forward.x, forward.z) * 180 / Math.PI, 3);
	}

	[Fact]
	public void PauseMenuHoldsTheGameAndResumesOrLeaves() {
		Do("click btnPlay", "click btnPause");
		// A timeScale of 0 makes deltaTime 0, so frames still run but scaled time stops.
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Find("HUDPanel"));
		Assert.False(Camera.main.GetComponent<RotateCamera>().enabled);
		Assert.Contains("ad 2 asked for", output.ToString());
		Do("click btnResume");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("PauseGamePanel"));
		Assert.True(Camera.main.GetComponent<RotateCamera>().enabled);
		Do("click btnPause", "click btnReplayP");
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find("HUDPanel"));
		Assert.Contains("ad 0 asked for", output.ToString());
		Do("click btnPause", "click btnMainMenuPause");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheRoundEndsOnItsTimeIntoGameOverWithItsFigures() {
		Do("click btnPlay", "click btnFire", "hit BullsEye", "click btnFire", "hit TargetBoard 2", "click btnFire", "hit Wall");
		// The 4000 paused frames add no time, and the 2900 running frames add 58 seconds, so with
		// the earlier frames the 60-second round is still on; 200 more frames end it.
		Do("click btnPause", "frames 4000", "click btnResume", "frames 2900");
		Assert.Equal(2, Application.loadedLevel);
		Do("frames 200");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal("2", Find("hitsLabel").GetComponent<UILabel>().text);
		Assert.Equal("1", Find("bullEyesLabel").GetComponent<UILabel>().text);
		// 2 hits from 3 fires is 66.7 percent, which is expected to show as 66%.
		Assert.Equal("66%", Find("accuracyLabel").GetComponent<UILabel>().text);
		// 3100 frames are 62 seconds, so the replayed round ends with no shots fired and shows 0%.
		Do("click btnLeaderBoard", "click btnReplay", "frames 3100");
		Assert.Contains("LeaderBoard", output.ToString());
		Assert.Equal("0%", Find("accuracyLabel").GetComponent<UILabel>().text);
		Do("click btnMainMenu");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void DamageOnAPartNamedFaceOrCubeKillsTheTarget() {
		Do("click btnPlay");
		GameObject target = Find("Target(Clone)");
		// Damage is called directly with part names: a TargetBoard part leaves the target alive a
		// second later, while a part named face removes it.
		target.GetComponent<Health>().Damage("TargetBoard");
		Do("frames 60");
		Assert.Contains(target, Engine.objects);
		target.GetComponent<Health>().Damage("face");
		Do("frames 60");
		Assert.DoesNotContain(target, Engine.objects);
	}
}
