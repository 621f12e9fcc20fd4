// The three scenes, built from placeholder objects (no art) that carry the game's real components,
// wired as the scripts read them: 1 main menu, 2 gameplay, 3 game over.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Any other level builds nothing, leaving an empty scene.
	/// </summary>
	public static void Build(int level) {
		if (level == 1) Menu();
		else if (level == 2) Gameplay();
		else if (level == 3) GameOver();
	}

	/// <summary>
	/// The parent is set before the position, so x, y, z are world coordinates: under the camera at
	/// (0, 1, -10), a gun placed at (0.3, 0.7, -9.5) gets the local offset (0.3, -0.3, 0.5).
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent == null ? null : parent.transform;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Each name becomes a child of panel with one T added; the array keeps the order of names, so
	/// callers can pick a button by index.
	/// </summary>
	static GameObject[] Buttons<T>(GameObject panel, params string[] names) where T : Component, new() {
		GameObject[] buttons = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++) {
			buttons[i] = Obj(names[i], panel);
			buttons[i].AddComponent<T>();
		}
		return buttons;
	}

	static GameObject Hidden(GameObject g) {
		g.SetActive(false);
		return g;
	}

	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	static void AddClip(GameObject g, string clip, float length, string endEvent) {
		g.AddComponent<Animation>().AddClip(new AnimationClip { name = clip, length = length, endEvent = endEvent }, clip);
	}

	static GameObject Gun(GameObject camera, string name, string clip) {
		GameObject gun = Obj(name, camera, 0.3f, 0.7f, -9.5f);
		AddClip(gun, clip, 0.3f, null);
		return gun;
	}

	static void Menu() {
		GameObject handler = Obj("MainMenuHandler");
		MenuHandler menu = handler.AddComponent<MenuHandler>();
		SoundHandle sound = handler.AddComponent<SoundHandle>();
		sound.buttonSound = Clip("buttonSound");
		Obj("soundListner").AddComponent<AudioSource>();
		menu.MainMenuPanel = Obj("MainMenuPanel");
		Buttons<MenuButtonsListner>(menu.MainMenuPanel, "btnPlay", "btnShare", "btnExit", "btnInfo", "btnOptions",
			"btnWeapon", "btnMoreGames", "PrivacyBtn")[2].GetComponent<MenuButtonsListner>().addsOnExit = true;
		menu.MainMenuBackGroundPanel = Obj("MainMenuBackGroundPanel");

		menu.OptionPanel = Obj("OptionPanel");
		GameObject[] option = Buttons<MenuButtonsListner>(menu.OptionPanel, "btnBackOption", "btnSoundOn", "btnSoundOff");
		sound.btnSoundOn = option[1];
		sound.btnSoundOff = option[2];
		menu.senstivitySlider = Obj("senstivitySlider", menu.OptionPanel);
		UISlider slider = menu.senstivitySlider.AddComponent<UISlider>();
		slider.eventReceiver = handler;
		slider.functionName = "OnSenstivityChange";
		// Hidden only after its children are made; they then count as inactive through their
		// parent.
		Hidden(menu.OptionPanel);

		menu.WeaponSelectionPanel = Obj("WeaponSelectionPanel");
		Buttons<MenuButtonsListner>(menu.WeaponSelectionPanel, "GunAk47", "GunM4Carbin", "GunSpas", "GunMp5", "GunBarreta",
			"GunGlock", "GunDesertEagle", "btnSelecWeapon", "btnBackWeapons");
		// The large previews start hidden inside a panel that is itself hidden.
		menu.BigAk47 = Hidden(Obj("BigAk47", menu.WeaponSelectionPanel));
		menu.BigMp4 = Hidden(Obj("BigMp4", menu.WeaponSelectionPanel));
		menu.BigSpas = Hidden(Obj("BigSpas", menu.WeaponSelectionPanel));
		menu.BigBarreta = Hidden(Obj("BigBarreta", menu.WeaponSelectionPanel));
		menu.BigGlock = Hidden(Obj("BigGlock", menu.WeaponSelectionPanel));
		menu.BigDesertEagle = Hidden(Obj("BigDesertEagle", menu.WeaponSelectionPanel));
		Hidden(menu.WeaponSelectionPanel);

		menu.ExitDialogPane = Obj("ExitDialogPanel");
		Buttons<MenuButtonsListner>(menu.ExitDialogPane, "btnYes", "btnNo");
		Hidden(menu.ExitDialogPane);
	}

	static void Gameplay() {
		GameObject handler = Obj("GamePlayHandler");
		GamePlayHandl play = handler.AddComponent<GamePlayHandl>();
		handler.AddComponent<ScoreScript>();
		MusicPlayer music = handler.AddComponent<MusicPlayer>();
		music.ak47Sound = Clip("ak47Sound");
		music.barretaSound = Clip("barretaSound");
		music.mp4Sound = Clip("mp4Sound");
		music.spasSound = Clip("spasSound");
		MovingTargets moving = handler.AddComponent<MovingTargets>();
		// Eight slots along x from -14 to 14, four apart (i = 0 gives -14, i = 7 gives 14), at y 1
		// and z 30; the moving targets get the same array, not a copy.
		for (int i = 0; i < 8; i++) play.TargetPositions[i] = Obj("Slot" + (i + 1), handler, i * 4 - 14, 1, 30);
		moving.MovingTargetPositions = play.TargetPositions;

		GameObject camera = Obj("Main Camera", null, 0, 1, -10);
		// Tagged so that Camera.main finds it.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<RotateCamera>();
		// Given in world coordinates: one unit above the camera and one in front of it; as a child
		// it turns with the camera.
		Obj("bulletPoint", camera, 0, 1, -9);
		play.Gun = Gun(camera, "Gun", "anim_barreta");
		play.GunSpas = Gun(camera, "GunSpas", "anim_spasJirk");
		play.GunMp4 = Gun(camera, "GunMp4", "anim_mp4Jirk");
		play.GunAk47 = Gun(camera, "GunAk47", "anim_ak47Jirk");

		play.HUDPanel = Obj("HUDPanel");
		// btnFire's FiringByToq gets the bullet prefab to copy.
		Buttons<FiringByToq>(play.HUDPanel, "btnFire")[0].GetComponent<FiringByToq>().bullet = Bullet();
		Buttons<GamePlayClickButtons>(play.HUDPanel, "btnPause");
		play.bulletReloadingBar = Obj("bulletReloadingBar", play.HUDPanel);
		play.bulletReloadingBar.AddComponent<UISlider>();
		// The slider is added while the bar is active, and Hidden returns the bar so the loading
		// script goes on the hidden object; until something shows the bar again, Find does not
		// return it.
		Hidden(play.bulletReloadingBar).AddComponent<BulletLoadingScript>();
		play.PauseGamePanel = Hidden(Obj("PauseGamePanel"));
		Buttons<GamePlayClickButtons>(play.PauseGamePanel, "btnResume", "btnMainMenuPause", "btnReplayP");
		// A bare object with no components, ten units behind the slots, for a shot that strikes no
		// target.
		Obj("Wall", null, 0, 0, 40);

		play.Target = Target("Target", "anim_TargetDie", "TargetDestroy", "TargetBoard", "Enemy", "BullsEye", "BullsEye");
		moving.MovingTarget = Target("MovingTarget", "anim_movingTargetDie", "MovingTargetDestroy",
			"MovingTargetBoard", "EnemeyMoving", "MovingBullsEye", "BullsEyeMoving");
	}

	static GameObject Target(string name, string dieClip, string endEvent, string board, string boardTag, string bullsEye, string bullsEyeTag) {
		GameObject target = Obj(name);
		target.AddComponent<Health>();
		// The die clip lasts one scaled second, then sends endEvent to the object that played it.
		AddClip(target, dieClip, 1, endEvent);
		// The board and the bull's-eye are children tagged separately for each target kind.
		Obj(board, target).tag = boardTag;
		// The bull's-eye sits 0.1 nearer the camera than the board.
		Obj(bullsEye, target, 0, 0, -0.1f).tag = bullsEyeTag;
		// Removed from Engine.objects together with its children, so the template is not found,
		// started or updated; Instantiate puts copies back in.
		return Engine.Prefab(target);
	}

	static GameObject Bullet() {
		GameObject bullet = Obj("Bullet");
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<BulletCollision>();
		return Engine.Prefab(bullet);
	}

	static void GameOver() {
		GameObject handler = Obj("GameOverHandler");
		GameOverHandl over = handler.AddComponent<GameOverHandl>();
		over.hitsLabel = Obj("hitsLabel", handler).AddComponent<UILabel>();
		over.bullEyesLabel = Obj("bullEyesLabel", handler).AddComponent<UILabel>();
		over.accuracyLabel = Obj("accuracyLabel", handler).AddComponent<UILabel>();
		// No panel: these buttons sit at the root of the scene.
		Buttons<GameOverButtonsClicker>(null, "btnReplay", "btnMainMenu", "btnLeaderBoard");
	}
}
