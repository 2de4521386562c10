using System;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code with the objects that the scripts' public fields, GameObject.Find
/// paths and name switches use. Prefabs (the explosion, item models) stay under the inactive "assets"
/// object, out of the scene as assets are.
/// </summary>
public static class Scenes {
	public static void Build (string name) {
		switch (name) {
		case "menu": Menu(); break;
		case "select": Select(); break;
		case "loadingPage": case "loading": Loading(); break;
		case "tank_simulator": case "GamePlay": Race(); break;
		case "inventory": Inventory(); break;
		default: Console.WriteLine("no scene named " + name); break;
		}
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component, new() {
		return Make(name, parent, active).AddComponent<T>();
	}

	static void Menu () {
		coding menu = Add<coding>("menu");
		menu.bgSnd = Add<AudioSource>("bgSnd").gameObject;
		GameObject main = menu.mainPnl = Make("mainPnl");
		menu.startGameBtn = Make("startGame", main);
		menu.settingBtn = Make("setting", main);
		menu.helpBtn = Make("help", main);
		menu.exitBtn = Make("exit", main);
		menu.moreGameBtn = Make("moreGameBtn", main);
		menu.leftmove = Make("leftmove", main);
		menu.rightmove = Make("rightmove", main);
		menu.centermove = Make("centermove", main);

		GameObject setting = menu.settingPnl = Make("settingPnl", null, false);
		menu.soundBtn = Toggle("soundBtn", setting);
		menu.musicBtn = Toggle("musicBtn", setting);
		menu.vibrateBtn = Toggle("vibrateBtn", setting);
		menu.backBtnsettingBtn = Make("back", setting);
		menu.moreGamesettingBtn = Make("moreGames", setting);

		GameObject help = menu.helpPnl = Make("helpPnl", null, false);
		menu.backBtnHelpBtn = Make("back", help);
		menu.moreGameHelpBtn = Make("moreGames", help);

		GameObject exit = menu.exitPnl = Make("exitPnl", null, false);
		menu.yesBtn = Make("yes", exit);
		menu.noBtn = Make("no", exit);
		menu.mainmenuHelpBtn = Make("mainmenu", exit);

		GameObject mode = menu.chooseModePnl = Make("chooseModePnl", null, false);
		menu.modeWheelBtn = Make("wheel", mode);
		menu.modeAcciBtn = Make("Acci", mode);
		menu.backModeBtn = Make("back", mode);
		menu.moreGameModeBtn = Make("moreGames", mode);

		// Level buttons "1" to "9", each but the first with a "lock", and the stars at "N/1/3",
		// "N/2/2" and "N/3/1".
		GameObject levels = menu.levelPnl = Make("levelPnl", null, false);
		menu.backBtnLevelBtn = Make("back", levels);
		menu.moreGamelevelBtn = Make("moreGames", levels);
		menu.levels = new GameObject[9];
		for (int i = 1; i <= 9; i++) {
			GameObject level = menu.levels[i - 1] = Make(i.ToString(), levels);
			if (i > 1) Make("lock", level);
			for (int star = 1; star <= 3; star++) Make((4 - star).ToString(), Make(star.ToString(), level));
		}
	}

	static GameObject Toggle (string name, GameObject parent) {
		GameObject button = Make(name, parent);
		Add<UISprite>("on", button);
		Add<UISprite>("off", button);
		return button;
	}

	static void Select () {
		move select = Add<move>("select");
		select.left = Make("left");
		select.right = Make("right");
		select.container = Make("container");
		select.play = Make("Play");
		select.back = Make("back");
	}

	static void Loading () {
		Add<loadingScript1>("loading");
		Add<AdmobVNTIS>("AdmobVNTISObject");
		Add<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject");
	}

	static void Race () {
		GameObject explosion = Make("explosion", Make("assets", null, false));
		NewBehaviourScript1 race = Add<NewBehaviourScript1>("race");
		race.musicBg = Add<AudioSource>("music").gameObject;
		race.gameOver = Add<AudioSource>("gameOverSound").gameObject;

		GameObject car = race.car = Make("car");
		car.tag = "Player";
		car.AddComponent<CarControllerV2>();
		car.AddComponent<BoxCollider>();
		race._ferrari = Make("tank1", car);
		race._houdu = Make("tank2", car);
		Add<Camera>("frontCam", car);
		Add<Camera>("backCam");

		GameObject hud = race.mainScreenPanel = Make("HUD");
		race._speed = Add<UILabel>("speed", hud);
		TimerScript clock = Add<TimerScript>("clock", hud);
		clock._timerText = clock.gameObject.AddComponent<UILabel>();
		race.pauseBtn = Make("PauseBtn", hud);
		race.PlayBtn = Make("PlayBtn", hud, false);
		race.soundonBtn = Make("SoundOn", hud);
		race.soundoffBtn = Make("SoundOff", hud);
		race.cameraBtn = Make("cameraBtn", hud);
		race.Restart = Make("reset", hud);
		race.mainmenu2 = Make("mainmenuBtn", hud);
		race.MoreGames = Make("MoreGBtn", hud);
		race.moreGamePause = Make("MoreGBtn", hud);
		race.popup = Make("wrongWay", hud, false);
		race.brk = Make("brake", hud);
		race.stearing = Make("steering", hud);
		race.stearing.AddComponent<rotateSteer>().camera = Add<Camera>("uiCamera");

		GameObject over = race.GameOverPanel = Make("GameOverPanel", null, false);
		race.crashPanel = Make("crashPanel", over, false);
		race.finishPanel = Make("finishPanel", over, false);
		race.Coins = Add<UILabel>("position", race.finishPanel);
		race.BestTime = Add<UILabel>("time", race.finishPanel);
		race._timeLeftLabel = Add<UILabel>("timeLeft", race.finishPanel);
		race._damageLabel = Add<UILabel>("damage", race.finishPanel);
		race.ReloadBtn = Make("reloadBtn", over);
		race.nextBtn = Make("nextBtn", over);
		race.MainMenuBtn = Make("mainmenuBtn", over);
		race.moreGamesBtn2 = Make("MoreGBtn", over);

		GameStartScript goal = Add<GameStartScript>("VehicleUI");
		goal.gameObject.AddComponent<VehicleUI>();
		goal._mainScreenPanel = hud;
		goal._gameStartPanel = Make("goalPanel", null, false);
		goal._yesBtn = Make("yesBtn", goal._gameStartPanel);
		goal._gameStartTxt = Add<UILabel>("goalText", goal._gameStartPanel);
		goal._congratulationTxt = Add<UILabel>("congratulation", goal._gameStartPanel);
		goal._congratulationTxt.text = "Congratulations!";

		// The track: gates in the order 1, 2, "33" (the lap gate), then the finish line.
		PatterCheck check = Add<PatterCheck>("patternCheck");
		check.lastPoint = Make("respawn");
		cube1 gate1 = Add<cube1>("gate1");
		gate1.ptChk = check.gameObject;
		gate1.transform.position = new Vector3(0, 0, 100);
		cube2 gate2 = Add<cube2>("gate2");
		gate2.ptChk = check.gameObject;
		gate2.transform.position = new Vector3(0, 0, 200);
		cube3 lapGate = Add<cube3>("33");
		lapGate.ptChk = check.gameObject;
		lapGate.offColliderL1 = Add<BoxCollider>("offCollider").gameObject;
		lapGate.transform.position = new Vector3(0, 0, 300);
		gamefinishScripts finish = Add<gamefinishScripts>("finish");
		finish.lapstxt = Add<UILabel>("laps", hud);
		finish.popUpTxt = Add<UILabel>("lapPopup", hud, false);

		// Targets, the shells already in flight toward them (the gun is not in these sources), and a Cube.
		for (int i = 1; i <= 9; i++) {
			Make("target" + i).tag = "Gun";
			Add<ProjectileScript>("shell" + i).explosion = explosion;
		}
		Make("Cube");
	}

	static void Inventory () {
		GameObject assets = Make("assets", null, false);
		InvDatabase database = Add<InvDatabase>("database");
		database.items.Add(new InvBaseItem { id = 1, name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 1, maxItemLevel = 10, attachment = Make("swordModel", assets) });
		database.items.Add(new InvBaseItem { id = 2, name = "Shield", slot = InvBaseItem.Slot.Shield, minItemLevel = 5, maxItemLevel = 15, attachment = Make("shieldModel", assets) });
		database.items.Add(new InvBaseItem { id = 3, name = "Helmet", slot = InvBaseItem.Slot.Head, minItemLevel = 10, maxItemLevel = 20, attachment = Make("helmetModel", assets) });

		GameObject character = Make("character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new int[] { 1, 2, 99 };
		Point("rightHand", character, InvBaseItem.Slot.Weapon, new Vector3(1, 1, 0));
		Point("leftHand", character, InvBaseItem.Slot.Shield, new Vector3(-1, 1, 0));
		Point("head", character, InvBaseItem.Slot.Head, new Vector3(0, 2, 0));
		Add<EquipRandomItem>("randomItem").equipment = equipment;

		foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Head }) {
			UIEquipmentSlot equipmentSlot = Add<UIEquipmentSlot>(slot.ToString().ToLower() + "Slot");
			equipmentSlot.equipment = equipment;
			equipmentSlot.slot = slot;
			equipmentSlot.label = equipmentSlot.gameObject.AddComponent<UILabel>();
		}
		UIItemStorage storage = Add<UIItemStorage>("storage");
		for (int i = 0; i < 2; i++) {
			UIStorageSlot storageSlot = Add<UIStorageSlot>("storage" + i, storage.gameObject);
			storageSlot.storage = storage;
			storageSlot.slot = i;
			storageSlot.label = storageSlot.gameObject.AddComponent<UILabel>();
		}
	}

	static void Point (string name, GameObject parent, InvBaseItem.Slot slot, Vector3 position) {
		InvAttachmentPoint point = Add<InvAttachmentPoint>(name, parent);
		point.slot = slot;
		point.transform.localPosition = position;
	}
}
