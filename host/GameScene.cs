/*
 * Creates the "Game" scene in code: each camera, controller and UI object is a new named object
 * whose fields Build wires to the others. Teaching, Defend and LevelContent add the extras that
 * depend on the level. Build reads the level once, creates the pieces, assigns their
 * cross-references and adds GameLoad after the rest. Only then does it hide the objects the game
 * shows later. All UI hangs under one Panel in front of the GUI camera, whose position and size
 * Button and ButtonPoint share so that tap colliders sit where screen taps land; Go is where every
 * object is created and parented.
 */
using UnityEngine;

/// <summary>Builds the "Game" scene: cameras, the army's start, the drum control, the in-game UI (blank placeholders),
/// and GameLoad, which loads the level's content ("Level_N", LevelScene) additively.</summary>
public static class GameScene
{
	/// <summary>The GUI camera's place and view (orthographic, 1 unit = half the screen height); taps hit the drum buttons here.</summary>
	public static readonly Vector3 GuiPosition = new Vector3(0, 100, 0);
	/// <summary>
	/// With orthographic size 1, the GUI camera sees 2 units vertically and 2 × aspect
	/// horizontally, centred on GuiPosition; Button depends on this when it turns screen fractions
	/// into world offsets.
	/// </summary>
	public const float GuiSize = 1;

	public static void Build()
	{
		// The level indexes LevelOptation.LevelTypes, and for Defend levels EnemyLists, further
		// down. A level outside those tables throws before GameLoad is added.
		int level = ZGameClass.GetLevel();
		MenuScenes.Persistent();

		// A: the scene's sound
		ZSound sound = Go("ZSound").AddComponent<ZSound>();
		sound.haveAudioSource = Go("AudioSource", sound.transform).AddComponent<AudioSource>();

		// D: first of the objects whose Start order matters, so that its Start (Main) spawns the army before the others start
		SceneStart sceneStart = Go("SceneStart", null, new Vector3(0, 0.6f, 0)).AddComponent<SceneStart>();
		sceneStart.tag = "SceneStart";

		// B: main camera, C: GUI camera
		GameObject mainObject = Go("MainCamera", null, new Vector3(0, 3, -10));
		mainObject.tag = "MainCamera";
		Camera camera = mainObject.AddComponent<Camera>();
		camera.orthographic = true;
		// The start size 8 equals the minSize given to CameraMove below; its maxSize is 10.
		camera.orthographicSize = 8;
		MainCamera mainCamera = mainObject.AddComponent<MainCamera>();
		CameraMove cameraMove = mainObject.AddComponent<CameraMove>();

		GameObject guiObject = Go("GUICamera", null, GuiPosition);
		guiObject.tag = "GUICamera";
		Camera guiCamera = guiObject.AddComponent<Camera>();
		guiCamera.orthographic = true;
		guiCamera.orthographicSize = GuiSize;
		GUICamera gui = guiObject.AddComponent<GUICamera>();
		// Every UI object is parented to this Panel, one unit in front of the GUI camera, so the
		// Blocker boxes sit at z 1 while the drum buttons sit at z 5.
		Transform ui = Go("Panel", guiObject.transform, new Vector3(0, 0, 1)).transform;

		PlayerControl control = Go("PlayerControl").AddComponent<PlayerControl>();
		PadaSound pada = control.gameObject.AddComponent<PadaSound>();
		ShowSay showSay = Go("ShowSay").AddComponent<ShowSay>();
		showSay.tag = "ShowSay";
		DieShow dieShow = Go("DieShow").AddComponent<DieShow>();
		ShowGUIText showGUIText = Go("ShowGUIText").AddComponent<ShowGUIText>();
		ShowNumber showNumber = Go("ShowNumber", ui).AddComponent<ShowNumber>();
		ZScrollBar bossBar = Go("BossBar", ui).AddComponent<ZScrollBar>();
		ShowGoldChange goldChange = Go("GoldChange", ui).AddComponent<ShowGoldChange>();
		ShowMovies movies = Go("Movies").AddComponent<ShowMovies>();

		mainCamera.guiCamera = gui;
		mainCamera.zsound = sound;
		mainCamera.dieShow = dieShow;
		mainCamera.showGoldChange = goldChange;
		mainCamera.showMovies = movies;
		mainCamera.playerControl = control;
		mainCamera.ani = Go("CameraAni", mainObject.transform).AddComponent<Animation>();
		cameraMove.camera = camera;
		cameraMove.movesSpeed = 2;
		cameraMove.maxSize = 10;
		cameraMove.minSize = 8;
		cameraMove.changeSpeed = 1;
		cameraMove.toBossSpeed = 1;

		sceneStart.guiCamera = gui;
		sceneStart.playerControl = control;
		sceneStart.cameraMove = cameraMove;
		sceneStart.showSay = showSay;
		sceneStart.showGUIText = showGUIText;
		sceneStart.attackParticle = Go("AttackParticle").AddComponent<ParticleSystem>();
		sceneStart.playerPrefabs = Prefabs.Players();

		// the GUI camera's placeholders, each on its own object
		gui.sceneStart = sceneStart;
		gui.zSound = sound;
		gui.showSay = showSay;
		gui.dieShow = dieShow;
		gui.showGUIText = showGUIText;
		gui.showNumber = showNumber;
		gui.bossShowBar = bossBar;
		gui.showBatterCount = Label("BatterCount", ui);
		gui.showFerverCount = Label("FerverCount", ui);
		gui.showScale = Label("Scale", ui);
		gui.showEndTime = Label("EndTime", ui);
		gui.showLevel = Label("Level", ui);
		gui.showTime = Label("Time", ui);
		gui.showCoins = Label("Coins", ui);
		gui.showMaxFerverCount = Label("MaxFerverCount", ui);
		gui.showGoldText = Label("GoldText", ui);
		gui.sceneShowText = Label("SceneShowText", ui);
		gui.helpText = Label("HelpText", ui);
		gui.bossShowText = Label("BossShowText", ui);
		gui.gameState = Label("GameState", ui);
		gui.showPataPon = Label("PataPon", ui);
		gui.showMessageLabel = Label("Message", ui);
		gui.defendLevelShow = Label("DefendLevel", ui);
		gui.defendIndext = Label("DefendIndext", ui);
		gui.isBatter = Go("IsBatter", ui).AddComponent<UICheckbox>();
		gui.isFerver = Go("IsFerver", ui).AddComponent<UICheckbox>();
		gui.showDiamond = Go("ShareDiamond", ui).AddComponent<UISprite>();
		gui.showGold = Go("ShareGold", ui).AddComponent<UISprite>();
		gui.sceneShow = Go("SceneShow", ui);
		gui.stopShowBg = Go("StopShowBg", ui);
		gui.endShowNext = Go("EndShowNext", ui);
		gui.endShowRestart = Go("EndShowRestart", ui);
		gui.showTimeObject = Go("ShowTime", ui);
		gui.helpObject = Go("Help", ui);
		gui.gamePanel = Go("GamePanel", ui);
		gui.lastShow = Go("LastShow", ui);
		gui.uiObject = ui.gameObject;
		gui.stopObject = Go("Stop", ui);
		gui.stopPlane_0 = Go("StopPlane0", ui).AddComponent<TweenScale>();
		gui.stopPalne_1 = Go("StopPlane1", ui).AddComponent<TweenRotation>();
		gui.panel_Share = Go("PanelShare", ui).AddComponent<TweenScale>();
		gui.endPanel_0 = Go("EndPanel", ui).AddComponent<TweenPosition>();
		GameObject backGround = Go("Bg", null, new Vector3(0, 3, 20));
		gui.bgMeshRender = backGround.AddComponent<MeshRenderer>();
		gui.bg0MeshRender = Go("Bg0", null, new Vector3(0, 3, 25)).AddComponent<MeshRenderer>();
		gui.endWrite = Go("EndWrite", ui).AddComponent<MeshRenderer>();
		gui.tableMeshRender = Go("Table", null, new Vector3(0, -0.5f, 0)).AddComponent<MeshRenderer>();
		// The table renderer's material becomes the floor material, which LevelContent.Access
		// later hands to LoadAccess.
		gui.floorMaterial = gui.tableMeshRender.material;
		gui.showObject = new GameObject[4];
		gui.showCount = new UILabel[4];
		gui.showPlayerSlider = new UISlider[4];
		// Four unit slots in a row at y 0.85 and x = -1.2 + 0.3 i, that is -1.2, -0.9, -0.6 and
		// -0.3; each has a count label and an hp slider as children.
		for (int i = 0; i < 4; i++)
		{
			gui.showObject[i] = Go("PlayerShow" + i, ui, new Vector3(-1.2f + 0.3f * i, 0.85f, 0));
			gui.showCount[i] = Label("Count", gui.showObject[i].transform);
			gui.showPlayerSlider[i] = Go("Hp", gui.showObject[i].transform).AddComponent<UISlider>();
		}
		// Gos names the objects with an index suffix, e.g. "LevelType0" to "LevelType6".
		gui.bgState = Gos("BgState", 2, ui);
		gui.fxState = Gos("FxState", 2, ui);
		gui.showLevelType = Gos("LevelType", 7, ui);

		// E: the drums
		control.zSound = sound;
		control.padaSound = pada;
		control.sceneStart = sceneStart;
		control.guiCamera = gui;
		control.mainCamera = mainCamera;
		control.intervalTime = 0.5f;
		control.freeTime = 0.2f;
		control.havePaTaCount = 3;
		control.combSpeed = 4;
		control.playerInterval = 2;
		// The end trigger starts disabled, 50 units below the stage.
		BoxCollider endCollider = Go("WinCollider", null, new Vector3(0, -50, 0)).AddComponent<BoxCollider>();
		endCollider.isTrigger = true;
		endCollider.enabled = false;
		control.boxCollider = endCollider;
		// Comb and Ferver share one spot under the main camera, so both move with it.
		GameObject comb = Go("Comb", mainObject.transform, new Vector3(-6, 4, 10));
		control.combAni = comb.AddComponent<Animation>();
		control.combMeshRender = comb.AddComponent<SkinnedMeshRenderer>();
		GameObject ferver = Go("Ferver", mainObject.transform, new Vector3(-6, 4, 10));
		control.ferverAni = ferver.AddComponent<Animation>();
		control.ferverMeshRender = ferver.AddComponent<SkinnedMeshRenderer>();
		control.combTexture = new Texture2D[3];
		// Taken from the main camera's position when Build runs, (0, 3, -10). This gives three
		// points at x -6, -4 and -2, with y 7 and z 0.
		control.combValue = CombValue(mainObject.transform.position);
		control.showFerverCount = Label("ComboCount", ui);
		ZTextureMove bgMove = backGround.AddComponent<ZTextureMove>();
		bgMove.moveX = ZTextureMove.MoveX.Right;
		bgMove.x = 1;
		bgMove.y = 1;
		bgMove.moveXSpeed = 0.05f;
		control.bgMove = bgMove;
		pada.zSound = sound;
		pada.soundSource = new AudioSource[4];
		// Four drum sources, children of PlayerControl's object, one for each sound index 0..3 of
		// soundPa and soundPon.
		for (int i = 0; i < 4; i++)
			pada.soundSource[i] = Go("DrumSource" + i, pada.transform).AddComponent<AudioSource>();
		pada.soundPa = new AudioClip[4];
		pada.soundPon = new AudioClip[4];
		for (int i = 0; i < 4; i++)
		{
			// Resources.Load yields null for a missing path and "as" yields null for a non-clip,
			// so a missing sound leaves a null slot instead of an error.
			pada.soundPa[i] = Resources.Load("Sound/Pata_" + i) as AudioClip;
			pada.soundPon[i] = Resources.Load("Sound/Pon_" + i) as AudioClip;
		}

		// F: speech bubbles
		showSay.sceneStart = sceneStart;
		showSay.playerControl = control;
		showSay.fromMainCamera = camera;
		showSay.toGUICamera = guiCamera;
		showSay.meshBg = Go("SayBg", ui);
		// The bubble texts are children of their backgrounds, so deactivating a background
		// recursively deactivates its text too.
		showSay.showSayLabel = Label("SayText", showSay.meshBg.transform);
		showSay.enemyShow = Go("EnemySay", ui);
		showSay.enemySayLabel = Label("EnemySayText", showSay.enemyShow.transform);
		showSay.showSayBgPerfabs = Prefabs.Mesh("SayBubbleBg");
		showSay.showSayLabelPrefabs = Prefabs.Label("SayBubble", true);
		showSay.intervalTime = 5;
		// the chant as it is drummed (ShowPataText shows it from level 2 on)
		ShowPataText pataText = Go("ShowPataText", ui).AddComponent<ShowPataText>();
		pataText.playerControl = control;
		pataText.showLabel = Label("PataText", pataText.transform);

		// G..K
		dieShow.showPrefab = Prefabs.Mesh("DieIcon");
		dieShow.showTexture = new Texture2D[4];
		dieShow.showPoint = new GameObject[] { Go("DiePoint", ui, new Vector3(0, -0.8f, 0)) };
		dieShow.distance = 0.5f;
		showGUIText.showLabelPrefabes = Prefabs.Label("HurtText", false);
		showGUIText.showTime = 1;
		showGUIText.upSpeed = 1;
		showGUIText.randomRange = 0.5f;
		showNumber.showMesh = new MeshRenderer[0];
		showNumber.numberTex = new Texture2D[10];
		bossBar.foreGround = Go("Fore", bossBar.transform).AddComponent<UIFilledSprite>();
		bossBar.backGtoudn = Go("Back", bossBar.transform).AddComponent<UIFilledSprite>();
		bossBar.allColor = new Color[] { Color.black, Color.red };
		bossBar.colorCount = 1;
		ChangeShowType goldRow = new ChangeShowType();
		goldRow.showLabel = Label("Change", goldChange.transform);
		goldRow.speed = 1;
		goldChange.showList.Add(goldRow);

		// L: the intro movie's input blocker
		movies.stopAll = Blocker("StopAll", ui);

		// M, N: the PATA and PON marks
		gui.pada = Mark("Pada", ui, new Vector3(-0.8f, 0.3f, 0));
		gui.pon = Mark("Pon", ui, new Vector3(0.8f, 0.3f, 0));

		// the beat display, pulsed every half second by PlayerControl: the background's flash, the fever and drum marks, the
		// fever count and the fever mark's colour
		control.musicShow = MusicBg("MusicShow", ui);
		// Pulses the ComboCount label's own object, the one showFerverCount points at.
		control.ferverCountShow = Pulse(control.showFerverCount.gameObject);
		control.pata = Pulse(Go("PataShow", ui, new Vector3(-0.8f, 0.3f, 0)));
		control.pon = Pulse(Go("PonShow", ui, new Vector3(0.8f, 0.3f, 0)));
		control.feverShow = Pulse(ferver);
		control.ferverColor = ferver.AddComponent<ChangeColor>();
		control.ferverColor.showMesh = control.ferverMeshRender;
		control.ferverColor.showColor = new Color[] { Color.white, Color.gray };

		// the end of a level
		EndPrompt endPrompt = Go("EndPrompt", ui).AddComponent<EndPrompt>();
		endPrompt.guiCamera = gui;
		endPrompt.endPrompt = Go("Prompt", endPrompt.transform).AddComponent<TweenPosition>();
		endPrompt.showPlayer = Gos("PromptPlayer", 4, endPrompt.transform);
		EndShow endShow = Go("EndShow", ui).AddComponent<EndShow>();
		gui.endShow = endShow;
		endShow.guiCamera = gui;
		endShow.endPrompt = endPrompt;
		endShow.speed = 1;
		endShow.showObject = Go("EndBoard", endShow.transform);
		// The end board's three states sit 2 above the centre, then 0.2, then 0.
		endShow.showState = new ObjectState[] { State(new Vector3(0, 2, 0)), State(new Vector3(0, 0.2f, 0)), State(new Vector3(0, 0, 0)) };
		endShow.winShow = Go("Win", endShow.transform).AddComponent<Animation>();
		endShow.lostShowAni = Go("Lost", endShow.transform).AddComponent<Animation>();
		endShow.lostMaterial = Go("LostBg", endShow.transform).AddComponent<MeshRenderer>().material;
		endShow.bgShow = StateShow("EndBg", endShow.transform);
		endShow.lostStateShow = StateShow("LostShow", endShow.transform);
		endShow.winObject = Go("WinObject", endShow.transform);
		endShow.lostObject = Go("LostObject", endShow.transform);
		endShow.winText = Go("WinText", endShow.transform);
		endShow.allFerverObject = Go("AllFerver", endShow.transform);
		endShow.allFerverBg = Go("AllFerverBg", endShow.transform);
		endShow.allFerverText = Label("AllFerverText", endShow.transform);
		endShow.bgCollider = Blocker("EndCollider", endShow.transform);
		endShow.toGold = Go("ToGold", endShow.transform);
		endShow.ShowGold = new GameObject[0];
		// EndScreen reads endShow.endPrompt.endPrompt and endShow.showObject, so it must come
		// after those are set above; Access needs the floor material taken from the table.
		LevelContent.EndScreen(gui, sceneStart, endShow);
		LevelContent.Access(gui.floorMaterial);

		// taps on the drum buttons (keys A and D do the same through PlayerControl)
		ZInputTouch touch = Go("ZInputTouch").AddComponent<ZInputTouch>();
		touch.rayCamera = guiCamera;
		touch.playerControl = control;
		// The buttons are children of GamePanel, so their colliders take taps only while GamePanel
		// is active. Button sets a world position, so the Panel's offset does not move them.
		Button("Button_Left", gui.gamePanel.transform, -1);
		Button("Button_Right", gui.gamePanel.transform, 1);

		// ComboGold: gold every tenth combo, from beside the camera's view of the army
		ComboGold comboGold = Go("ComboGold", mainObject.transform, new Vector3(0, -1, 10)).AddComponent<ComboGold>();
		comboGold.playerControl = control;
		Gold coin = Prefabs.Coin();
		// The same coin prefab fills both slots.
		comboGold.goldPre = new Gold[] { coin, coin };

		// Teaching is built only for levels 0, 1 and 2; for any other level, playTeaching is not
		// set here.
		if (level >= 0 && level <= 2)
			control.playTeaching = Teaching(control, gui, showSay, sceneStart, cameraMove, movies, ui);
		// LevelTypes is looked up for every level, even one that turns out to be neither Defend
		// nor LevelThree.
		if (LevelOptation.LevelTypes[level] == LevelType.Defend)
			Defend(level, control, gui, sceneStart, cameraMove, coin);
		if (LevelOptation.LevelTypes[level] == LevelType.LevelThree)
			LevelContent.Chaser(sceneStart, cameraMove, ui);

		// O: loads Level_N additively
		Go("GameLoad").AddComponent<GameLoad>();

		// hidden until the game shows them
		foreach (GameObject hidden in new GameObject[] { bossBar.gameObject, gui.showTimeObject, gui.helpObject, gui.lastShow, gui.stopShowBg,
			gui.endShowNext, gui.endShowRestart, endShow.winObject, endShow.lostObject, endShow.winText, endShow.allFerverObject,
			endShow.allFerverBg, endShow.lostStateShow.gameObject, endShow.lostShowAni.gameObject })
			hidden.SetActiveRecursively(false);
	}

	/// <summary>
	/// Builds the tutorial's objects on the shared Panel and returns the PlayTeaching that holds
	/// them. It reuses the GUI camera's help label, so both write to the same text.
	/// </summary>
	static PlayTeaching Teaching(PlayerControl control, GUICamera gui, ShowSay showSay, SceneStart sceneStart, CameraMove cameraMove, ShowMovies movies, Transform ui)
	{
		PlayTeaching teaching = Go("PlayTeaching").AddComponent<PlayTeaching>();
		teaching.playerControl = control;
		teaching.guiCamera = gui;
		teaching.showSay = showSay;
		teaching.sceneStart = sceneStart;
		teaching.cameraMove = cameraMove;
		teaching.showMovie = movies;
		teaching.showHit = new ChangeShow[0];
		teaching.collider = Blocker("TeachCollider", ui);
		teaching.playTeachText = Label("TeachText", ui);
		teaching.showHelpText = Label("TeachHelp", ui);
		teaching.helpText = gui.helpText;
		teaching.changeState = Go("TeachState", ui).AddComponent<ChangeState>();
		teaching.changeState.showLabel = Label("Text", teaching.changeState.transform);
		teaching.blackShowBg = Go("TeachBlack", ui).AddComponent<ChangeState>();
		teaching.blackShowBg.meshRender = teaching.blackShowBg.gameObject.AddComponent<MeshRenderer>();
		teaching.musiShowBg = MusicBg("TeachMusic", ui);
		teaching.leftShow = MusicBg("TeachLeft", ui);
		teaching.rightShow = MusicBg("TeachRight", ui);
		teaching.leftState = DrumState("TeachLeftState", ui);
		teaching.rightState = DrumState("TeachRightState", ui);
		teaching.leftButton = Go("TeachLeftButton", ui);
		teaching.rightButton = Go("TeachRightButton", ui);
		ShowCard card = Go("TeachCard", ui).AddComponent<ShowCard>();
		card.cardMeshRenderer = Go("Card", card.transform).AddComponent<MeshRenderer>();
		card.cardShow = new Texture2D[3];
		card.showLabel = Label("CardText", ui);
		teaching.showCard = card;
		teaching.oathObject = Go("Oath", ui);
		OathShow oath = Go("OathShow", teaching.oathObject.transform).AddComponent<OathShow>();
		oath.meshRender = oath.gameObject.AddComponent<MeshRenderer>();
		oath.meshR = Go("OathMark", oath.transform).AddComponent<MeshRenderer>();
		oath.showTex = new Texture2D[1];
		oath.addSpeed = 1;
		oath.playTeach = teaching;
		teaching.oathShow = oath;
		// The card and the oath start hidden; the oath's renderer and mark are inside oathObject
		// and are hidden with it.
		card.gameObject.SetActiveRecursively(false);
		teaching.oathObject.SetActiveRecursively(false);
		return teaching;
	}

	/// <summary>
	/// Adds the enemy spawner and the DefendLevel, with one enemy prefab for each index that the
	/// level's waves use.
	/// </summary>
	static void Defend(int level, PlayerControl control, GUICamera gui, SceneStart sceneStart, CameraMove cameraMove, Gold coin)
	{
		AllEnemyControl enemies = Go("AllEnemyControl", null, new Vector3(50, 0, 0)).AddComponent<AllEnemyControl>();
		enemies.team = -1;
		enemies.haveQueneIndext = new int[] { 0 };
		enemies.intervalTime = 2;
		enemies.voluntarily = true;
		BoxCollider area = enemies.gameObject.AddComponent<BoxCollider>();
		area.isTrigger = true;
		// A trigger 400 wide, centred at x 50, spans x -150 to 250.
		area.size = new Vector3(400, 20, 20);

		DefendLevel defend = Go("DefendLevel", null, new Vector3(30, 0.6f, 0)).AddComponent<DefendLevel>();
		defend.playerControl = control;
		defend.guiCamera = gui;
		defend.sceneStart = sceneStart;
		defend.cameraMove = cameraMove;
		defend.allEnemyControl = enemies;
		defend.goldPrefabs = coin;
		defend.goldPosition = new Vector3(5, 4, 0);
		// count is the highest enemy index in any wave plus one, and at least 1. Waves {0, 2} and
		// {1} give 3 prefabs, Prefabs.Enemy(0) to Enemy(2); waves with no indices give one.
		int count = 1;
		foreach (DefendList wave in LevelOptation.EnemyLists[level])
			foreach (int index in wave.intList)
				count = System.Math.Max(count, index + 1);
		defend.enemyObjectPrefabs = new GameObject[count];
		for (int i = 0; i < count; i++)
			defend.enemyObjectPrefabs[i] = Prefabs.Enemy(i);
	}

	static ShowValue CombValue(Vector3 camera)
	{
		ShowValue value = new ShowValue();
		value.showValue = new ShowValue.Value[3];
		for (int i = 0; i < 3; i++)
		{
			value.showValue[i] = new ShowValue.Value();
			// Offsets (-6 + 2i, 4, 10) from the given camera position for i = 0..2, so the points
			// are 2 apart along x.
			value.showValue[i].Position = camera + new Vector3(-6 + 2 * i, 4, 10);
		}
		return value;
	}

	static ChangeShow Mark(string name, Transform parent, Vector3 position)
	{
		GameObject go = Go(name, parent, position);
		go.AddComponent<MeshRenderer>();
		ChangeShow show = go.AddComponent<ChangeShow>();
		// The point and the light are siblings of the mark under the same parent, at the same
		// local position, not its children.
		show.showPoint = new GameObject[] { Go(name + "Point", parent, position) };
		show.changObject = Go(name + "Light", parent, position);
		show.showEmit = show.changObject.AddComponent<ParticleSystem>();
		show.showTime = 1;
		show.reduceCount = 1;
		show.toScale = 1.2f;
		show.startShow = true;
		return show;
	}

	/// <summary>A drum button: a box the GUI camera's tap ray hits at screen x = (0.5 + side/4) of the width, low on the screen.</summary>
	static void Button(string name, Transform parent, int side)
	{
		float aspect = (float)Screen.width / Screen.height;
		// Worked for 1920 × 1080 (aspect 1.78), side 1: the x offset 0.5 × 1.78 = 0.89 is half the
		// view's half-width, so 0.75 of the screen width. The y offset -0.5 is a quarter of the
		// height up from the bottom; both match ButtonPoint. At z 5 the button is behind the
		// Panel's blockers at z 1. The aspect is read once, when Build runs.
		Vector3 world = GuiPosition + new Vector3(side * 0.5f * GuiSize * aspect, -0.5f * GuiSize, 5);
		GameObject go = Go(name, parent);
		go.transform.position = world;
		// The box is a quarter of the view wide (0.5 × aspect out of 2 × aspect) and a quarter of
		// it high (0.5 out of 2).
		go.AddComponent<BoxCollider>().size = new Vector3(0.5f * GuiSize * aspect, 0.5f * GuiSize, 1);
	}

	/// <summary>The screen point of a drum button (side -1 left, 1 right), for taps.</summary>
	public static Vector2 ButtonPoint(int side)
	{
		// Screen coordinates start at the bottom left, so y at 0.25 of the height is in the lower
		// quarter.
		return new Vector2(Screen.width * (0.5f + side * 0.25f), Screen.height * 0.25f);
	}

	/// <summary>A screen-wide box in front of the buttons that takes the taps while it is on; off at start.</summary>
	static BoxCollider Blocker(string name, Transform parent)
	{
		BoxCollider box = Go(name, parent).AddComponent<BoxCollider>();
		// A 10 × 10 box covers the 2 × aspect by 2 view for aspects up to 5. At z 1 it is nearer
		// the GUI camera than the buttons at z 5, so while enabled a tap's ray hits it first.
		box.size = new Vector3(10, 10, 1);
		box.enabled = false;
		return box;
	}

	static MusicShowBg MusicBg(string name, Transform parent)
	{
		MusicShowBg bg = Go(name, parent).AddComponent<MusicShowBg>();
		bg.meshRender = bg.gameObject.AddComponent<MeshRenderer>();
		return bg;
	}

	/// <summary>A mark that swells to its second state on the beat and shrinks back to its first.</summary>
	static ZChangeState Pulse(GameObject go)
	{
		ZChangeState pulse = go.AddComponent<ZChangeState>();
		pulse.haveState = new ObjectState[] { State(Vector3.zero), State(Vector3.zero) };
		// Only the second state's scale changes, from 1 to 1.3; both states sit at the local
		// origin.
		pulse.haveState[1].scale = new Vector3(1.3f, 1.3f, 1.3f);
		pulse.speed = 4;
		return pulse;
	}

	static ShowState DrumState(string name, Transform parent)
	{
		GameObject go = Go(name, parent);
		go.AddComponent<UISprite>();
		ShowState state = go.AddComponent<ShowState>();
		state.targetObject = Go(name + "Target", parent, new Vector3(0, 0.8f, 0));
		state.showTime = 0.5f;
		return state;
	}

	static ObjectStateShow StateShow(string name, Transform parent)
	{
		ObjectStateShow show = Go(name, parent).AddComponent<ObjectStateShow>();
		show.showObject = Go(name + "Object", show.transform);
		show.showState = new ObjectState[] { State(Vector3.zero), State(Vector3.zero) };
		// The second state doubles the scale.
		show.showState[1].scale = new Vector3(2, 2, 2);
		return show;
	}

	static ObjectState State(Vector3 position)
	{
		// (0, 0, 0, 1) is the identity rotation.
		return new ObjectState(position, new Quaternion(0, 0, 0, 1), new Vector3(1, 1, 1));
	}

	static UILabel Label(string name, Transform parent)
	{
		return Go(name, parent).AddComponent<UILabel>();
	}

	static GameObject[] Gos(string name, int count, Transform parent)
	{
		GameObject[] list = new GameObject[count];
		for (int i = 0; i < count; i++)
			list[i] = Go(name + i, parent);
		return list;
	}

	static GameObject Go(string name, Transform parent = null)
	{
		return Go(name, parent, Vector3.zero);
	}

	static GameObject Go(string name, Transform parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		go.transform.localPosition = localPosition;
		return go;
	}
}
