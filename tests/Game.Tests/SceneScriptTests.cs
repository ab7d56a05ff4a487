/*
 * Each test builds a scratch scene in code: it registers a builder that places game scripts on new
 * GameObjects and sets their fields as the editor would, loads the scene, advances the engine
 * clock and then asserts on what the scripts changed. Run.Fresh resets the engine, the save folder
 * and the game's statics first, so nothing carries over from an earlier test or pass. The builders
 * fill outer locals by closure, and those locals stay null until LoadSceneNow runs the builder, so
 * every assertion has to come after the load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Scripts no game scene holds: each placed on objects with its fields set, as the editor would, and the scene run.</summary>
public class SceneScriptTests
{
	/// <summary>
	/// Gives each component its own new GameObject named after its role, so the active flags,
	/// transforms and renderers checked later belong to that one script alone.
	/// </summary>
	static T Put<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	[Fact]
	public void LanguageScripts_ShowTheItemOfTheGameLanguage()
	{
		// Two passes, English then Chinese, each from Run.Fresh so the second pass sees no objects
		// or statics from the first; gameLanguage is set before the load so the scripts read it
		// when they start.
		foreach (GameLanguage language in new[] { GameLanguage.EN, GameLanguage.CN })
		{
			Run.Fresh();
			ZGameClass.gameLanguage = language;
			bool english = language == GameLanguage.EN;
			UILabel text = null, element = null;
			MeshRenderer textured = null;
			// Two distinct textures, index 0 for English and 1 for Chinese, so Assert.Same can
			// tell which one the renderer was given.
			Texture2D[] textures = { new Texture2D(4, 4), new Texture2D(4, 4) };
			GameObject chineseOnly = null, scaled = null;
			GameObject[] perLanguage = null;
			UISprite[] logoEN = null, logoCN = null;
			Engine.RegisterScene("Scratch", () =>
			{
				LangungeText langungeText = Put<LangungeText>("LangungeText");
				langungeText.showText = text = Put<UILabel>("Label");
				// The entries run English first, then Chinese, the same order the expected texts
				// use below.
				langungeText.text = new[] { "Start", "开始" };
				LangungeTexture langungeTexture = Put<LangungeTexture>("LangungeTexture");
				langungeTexture.meshRenderer = textured = langungeTexture.gameObject.AddComponent<MeshRenderer>();
				langungeTexture.showTexture = textures;
				chineseOnly = Put<LangungeShow>("LangungeShow").gameObject;
				// Even with isStartShow set, the assertion below expects this object active in
				// Chinese and inactive in English.
				chineseOnly.GetComponent<LangungeShow>().isStartShow = true;
				scaled = Put<LangungeScale>("LangungeScale").gameObject;
				// The scale of 2 is expected only in English; in Chinese localScale.x stays 1.
				scaled.GetComponent<LangungeScale>().scale = 2;
				// The objects run EN then CN, and only the one for the current language is
				// expected active afterwards.
				Put<ShowLanguage>("ShowLanguage").showObject = perLanguage = new[] { new GameObject("EN"), new GameObject("CN") };
				GameLanguageShow gameLanguageShow = Put<GameLanguageShow>("GameLanguageShow");
				gameLanguageShow.showLabel = element = gameLanguageShow.gameObject.AddComponent<UILabel>();
				gameLanguageShow.elementName = GameElementName.NewGame;
				LogoShowText logo = Put<LogoShowText>("LogoShowText");
				// The 0.8 s run below is longer than this 0.5 s delay; by then the first sprite of
				// the chosen language has an alpha above zero, while every sprite of the other
				// language stays at 0.
				logo.yildTime = 0.5f;
				logo.show_EN = logoEN = new[] { Put<UISprite>("EN0"), Put<UISprite>("EN1") };
				logo.show_CN = logoCN = new[] { Put<UISprite>("CN0"), Put<UISprite>("CN1") };
			});
			Engine.LoadSceneNow("Scratch");
			Engine.Run(0.8f);
			Assert.Equal(english ? "Start" : "开始", text.text);
			Assert.Same(textures[english ? 0 : 1], textured.material.mainTexture);
			Assert.Equal(!english, chineseOnly.active);
			Assert.Equal(english ? 2f : 1f, scaled.transform.localScale.x);
			Assert.Equal(new[] { english, !english }, perLanguage.Select(o => o.active));
			Assert.Equal(english ? "NewGame" : "新游戏", element.text);
			Assert.True((english ? logoEN : logoCN)[0].alpha > 0);
			Assert.All(english ? logoCN : logoEN, sprite => Assert.Equal(0f, sprite.alpha));
		}
	}

	[Fact]
	public void ScreenAndCameraScripts_FitTheScreenAndSetTheCameras()
	{
		Run.Fresh();
		Screen.autorotateToPortraitUpsideDown = false;
		GameObject wide = null;
		Camera fitted = null, changed = null, offCenter = null, unset = null;
		ChangeMainCamera change = null;
		Engine.RegisterScene("Scratch", () =>
		{
			// Made for 1136x640; the screen is 960x640.
			wide = Put<ZObjectAdaptation>("ZObjectAdaptation").gameObject;
			wide.GetComponent<ZObjectAdaptation>().normalSize = new Vector2(1136, 640);
			fitted = Put<Camera>("ZCameraAdaptation");
			fitted.orthographicSize = 8;
			fitted.gameObject.AddComponent<ZCameraAdaptation>().normalSize = new Vector2(1136, 640);
			changed = Put<Camera>("ChangeMainCamera");
			changed.gameObject.AddComponent<AudioListener>();
			change = changed.gameObject.AddComponent<ChangeMainCamera>();
			change.camera = changed;
			change.isChange = true;
			unset = Put<Camera>("Unset");
			unset.gameObject.AddComponent<ChangeMainCamera>();
			Put<ChangeScreen>("ChangeScreen");
			offCenter = Put<Camera>("TryCamera");
			offCenter.nearClipPlane = 0.3f;
			offCenter.farClipPlane = 1000;
			offCenter.gameObject.AddComponent<TryCamera>();
		});
		Engine.LoadSceneNow("Scratch");
		// Checked straight after the load, before any step: both ChangeMainCamera cameras already
		// have depth -100 and are disabled, including the one whose camera field was never set.
		Assert.Equal(-100f, changed.depth);
		Assert.False(changed.enabled);
		Assert.Equal(new object[] { -100f, false }, new object[] { unset.depth, unset.enabled });
		Engine.Run(0.1f);
		// For example, k = 1136 / 960 ≈ 1.1833, so the object's x scale becomes about 0.845 and
		// the camera's orthographic size of 8 grows to about 9.467.
		float k = 1136f / 960f;
		Assert.Equal(1f / k, wide.transform.localScale.x, 4);
		Assert.Equal(8f * k, fitted.orthographicSize, 4);
		// After the run the switched camera is orthographic, has size 10, sits at (0, 1, -10), has
		// lost its AudioListener and has cleared isChange.
		Assert.True(changed.orthographic);
		Assert.Equal(10f, changed.orthographicSize);
		Assert.Equal(new Vector3(0, 1, -10), changed.transform.position);
		Assert.True(changed.GetComponent<AudioListener>() == null);
		Assert.False(change.isChange);
		Assert.True(Screen.autorotateToPortraitUpsideDown);
		// In a perspective projection m[0,0] = 2·near / (right − left); with near 0.3 the expected
		// 1.5 means a view 0.4 wide at the near plane. The -1 in m[3,2] is the perspective divide
		// row.
		Assert.Equal(2f * 0.3f / 0.4f, offCenter.projectionMatrix[0, 0], 4);
		Assert.Equal(-1f, offCenter.projectionMatrix[3, 2]);
	}

	[Fact]
	public void InputScripts_AnswerTapsKeysAndMove()
	{
		Run.Fresh();
		ParticleSystem burst = null;
		GameObject pressMark = null;
		AudioSource loop = null;
		Controller walker = null;
		Engine.RegisterScene("Scratch", () =>
		{
			// CameraRay: a perspective camera at z -10 looking at a 2x2x2 box at the origin.
			Camera eye = Put<Camera>("Eye");
			eye.transform.position = new Vector3(0, 0, -10);
			Put<BoxCollider>("Box").size = new Vector3(2, 2, 2);
			eye.gameObject.AddComponent<CameraRay>().moveObject = burst = Put<ParticleSystem>("Burst");
			// PressDown: an orthographic camera of size 5 at the origin; the mark shrinks after a press.
			Camera flat = Put<Camera>("Flat");
			flat.orthographic = true;
			flat.orthographicSize = 5;
			PressDown press = flat.gameObject.AddComponent<PressDown>();
			press.rayCamera = flat;
			press.meshRender = pressMark = new GameObject("PressMark");
			press.isChangeScale = true;
			// TrySounds: F plays, releasing it stops.
			TrySounds sounds = Put<TrySounds>("TrySounds");
			sounds.audioSource = loop = sounds.gameObject.AddComponent<AudioSource>();
			loop.clip = (AudioClip)Resources.Load("Sound/Pata_0");
			// Controller: walks at 1 along x and falls on a floor far from the camera's ray.
			walker = Put<Controller>("Walker");
			walker.gameObject.AddComponent<CharacterController>();
			walker.transform.position = new Vector3(50, 3, 0);
			walker.usGravity = true;
			GameObject floor = new GameObject("Floor");
			floor.tag = "Floor";
			floor.transform.position = new Vector3(50, 0, 0);
			floor.AddComponent<BoxCollider>().size = new Vector3(20, 1, 20);
		});
		Engine.LoadSceneNow("Scratch");
		// Only the x part is expected to take effect. Over about two seconds of steps the walker
		// goes from x 50 to between 52 and 52.1, and its y comes down to between 0.5 and 2 on the
		// floor instead of climbing.
		walker.SetVelocity(new Vector3(1, 9, 9), Controller.VelocityType.X);
		// The centre of the 960x640 screen. The eye's ray along +z from z -10 meets the 2x2x2
		// box's front face at z -1, so the burst moves to (0, 0, -1) and plays.
		Engine.Tap(480, 320);
		Engine.PressKey(KeyCode.F);
		Engine.Step();
		ToolsTests.Near(new Vector3(0, 0, -1), burst.transform.position);
		Assert.True(burst.isPlaying);
		Assert.True(loop.isPlaying);
		// F is held only for the step in which it was pressed, so on the next step the loop stops.
		Engine.Step();
		Assert.False(loop.isPlaying);

		// With orthographic size 5, 320 pixels cover 5 units, so 64 pixels right of centre is 1
		// unit and the mark lands at (1, 0, 0).
		Engine.Tap(480 + 64, 320, 1);
		Engine.Step();
		ToolsTests.Near(new Vector3(1, 0, 0), pressMark.transform.position);
		Engine.Run(1f);
		// Within the following second the pressed mark shrinks all the way to zero scale.
		Assert.Equal(Vector3.zero, pressMark.transform.localScale);

		Engine.Run(1f);
		Assert.InRange(walker.transform.position.x, 52f, 52.1f);
		Assert.True(walker.controller.isGrounded);
		Assert.InRange(walker.transform.position.y, 0.5f, 2f);
	}

	[Fact]
	public void ShowingAndTryScripts_ShowWhatTheyWorkOut()
	{
		Run.Fresh();
		List<string> log = new List<string>();
		// Script output is collected so the log checks below can read it; the handler is removed
		// again before the weather part.
		Engine.Log += log.Add;
		UILabel fps = null;
		ShowBox box = null;
		TryF turner = null, orbiter = null;
		GameObject target = null;
		TryNumber number = null;
		Engine.RegisterScene("Scratch", () =>
		{
			fps = Put<UILabel>("ShowFPS");
			fps.gameObject.AddComponent<ShowFPS>();
			box = Put<ShowBox>("ShowBox");
			box.transform.localPosition = new Vector3(1, 0, 0);
			box.range = 5;
			box.count = 5;
			Put<LoadTexture>("LoadTexture");
			Put<ChangeScript>("ChangeScript");
			target = new GameObject("Target");
			target.transform.position = new Vector3(5, 5, 0);
			turner = Put<TryF>("TryF turn");
			turner.ToObject = target;
			turner.isTurn = true;
			turner.speed = 90;
			orbiter = Put<TryF>("TryF around");
			orbiter.ToObject = new GameObject("Pivot");
			orbiter.transform.position = new Vector3(2, 0, 0);
			orbiter.isAround = true;
			orbiter.speed = 90;
			number = Put<TryNumber>("TryNumber");
			number.Number = 250;
			Put<TryCode>("TryCode");
			Put<TryThread>("TryThread");
		});
		Engine.LoadSceneNow("Scratch");
		Engine.Run(1f);
		// After the one-second run the label reads 50, the number of frames the script counted in
		// that second.
		Assert.Equal("Fps:50", fps.text);
		// TryF turns until its up axis points at the target, and orbits a quarter turn in a second.
		Assert.True(Vector3.Angle(turner.transform.TransformDirection(Vector3.up), target.transform.position) < 2);
		Assert.True((new Vector3(0, 2, 0) - orbiter.transform.position).magnitude < 0.1f);
		// Only needs some script in the scene to have logged 4 at some point; its position in the
		// log is not checked.
		Assert.Contains("4", log);
		// Number 250 has three digits, so the Print item logs Length:3.
		ToolsTests.Menu(number, "Print");
		Assert.Equal("Length:3", log.Last());
		ToolsTests.Menu(orbiter, "TryToSuccess");
		Assert.Equal("254", log.Last());
		// ShowBox draws in the editor only: its corners are range from its local position.
		typeof(ShowBox).GetMethod("OnDrawGizmos", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, null);
		Assert.Equal(new[] { new Vector3(-4, 5, 0), new Vector3(6, 5, 0), new Vector3(6, -5, 0), new Vector3(-4, -5, 0) }, box.point);
		// No line logged during the scene may mention an exception.
		Assert.DoesNotContain(log, line => line.Contains("Exception"));
		Engine.Log -= log.Add;

		// WeatherShow shows rain (0), snow (1) or nothing, at random, each time the scene starts.
		HashSet<int> shown = new HashSet<int>();
		ParticleSystem[] weather = null;
		Engine.RegisterScene("Weather", () => Put<WeatherShow>("WeatherShow").showSystem = weather = new[] { Put<ParticleSystem>("Rain"), Put<ParticleSystem>("Snow") });
		// Forty fresh loads, one step each: an active system must also be playing, at most one is
		// active, and FindIndex gives -1 when neither is. Seeing at least two different outcomes
		// shows the choice is not fixed.
		for (int i = 0; i < 40; i++)
		{
			Engine.LoadSceneNow("Weather");
			Engine.Step();
			Assert.All(weather, system => Assert.Equal(system.gameObject.active, system.isPlaying));
			Assert.True(weather.Count(system => system.gameObject.active) <= 1);
			shown.Add(Array.FindIndex(weather, system => system.gameObject.active));
		}
		Assert.True(shown.Count >= 2);
	}

	[Fact]
	public void GameAdditions_ShowLightBlinksAndPlayerShowSpeaksOrLeavesForMenu()
	{
		Run.Fresh();
		// Level 7 with army slot 0. One second of running lets SceneStart place the army before
		// its first unit is taken.
		Commands.Run("play 7 0");
		Engine.Run(1f);
		GameObject flag = ((SceneStart)UnityEngine.Object.FindObjectOfType(typeof(SceneStart))).havePlayrObject[0];
		// ShowLight on the flag bearer: a lightning strike (PositionMove.LightShow) blinks its light for lightTime, then puts it out.
		ShowLight light = flag.AddComponent<ShowLight>();
		light.positionMove = flag.GetComponent<PositionMove>();
		light.meshRenderer = Put<MeshRenderer>("Light");
		// One step lets ShowLight start before the strike is triggered.
		Engine.Step();
		light.positionMove.LightShow(1f);
		HashSet<bool> blinks = new HashSet<bool>();
		// Twenty steps sample the light's enabled flag; seeing both true and false shows that it
		// blinked.
		for (int i = 0; i < 20; i++, Engine.Step())
			blinks.Add(light.meshRenderer.enabled);
		Assert.Equal(2, blinks.Count);
		Engine.Run(0.3f);
		Assert.False(light.meshRenderer.enabled);
		Assert.False(light.isShow);

		// PlayerShow where the flag bearer stands: it speaks its lines through the scene's ShowSay; with index -1 it goes to Menu.
		BoxCollider zone = Put<BoxCollider>("PlayerShow");
		zone.isTrigger = true;
		zone.size = new Vector3(4, 4, 4);
		zone.transform.position = flag.transform.position;
		PlayerShow talker = zone.gameObject.AddComponent<PlayerShow>();
		Engine.Run(0.1f);
		// The first line of end show 0 in the language in use, which the bubble from the zone must
		// show.
		string first = ShowText.GetEndPlayerShow(0, (int)ZGameClass.gameLanguage)[0];
		Assert.Contains(talker.showSay.showSayList, bubble => bubble.isShow && bubble.formObject == zone.gameObject && bubble.showLabel.text == first);
		// The zone is moved out of the bearer's reach and brought back one step later, so it is
		// entered afresh with showIndext already set to -1.
		zone.transform.position += new Vector3(0, 100, 0);
		talker.showIndext = -1;
		Engine.Step();
		zone.transform.position = flag.transform.position;
		Engine.Run(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TrySound_PlaysThePadTouchedAndShowsTheLoadingOfGame()
	{
		Run.Fresh();
		// Level 7 and army slots 0 and 1 are set because the tap ends in loading Game.
		ZGameClass.SetLevel(7);
		ZGameClass.haveSelectPlayerList.AddRange(new[] { 0, 1 });
		AudioSource pata = null, pon = null;
		UISlider bar = null;
		Engine.RegisterScene("Scratch", () =>
		{
			Camera eye = Put<Camera>("TrySound");
			eye.transform.position = new Vector3(0, 0, -10);
			eye.orthographic = true;
			eye.orthographicSize = 5;
			TrySound loader = eye.gameObject.AddComponent<TrySound>();
			loader.s1 = pata = Put<AudioSource>("Pata");
			loader.s2 = pon = Put<AudioSource>("Pon");
			pata.clip = pon.clip = (AudioClip)Resources.Load("Sound/Pata_0");
			loader.sl = bar = Put<UISlider>("Bar");
			bar.sliderValue = 0;
			Put<BoxCollider>("Left").transform.position = new Vector3(-2, 0, 0);
			Put<BoxCollider>("Right").transform.position = new Vector3(2, 0, 0);
		});
		Engine.LoadSceneNow("Scratch");
		// With orthographic size 5, 64 pixels are 1 unit, so 128 pixels left of centre hits the
		// Left pad at (-2, 0, 0): Pata plays and Pon stays silent.
		Engine.Tap(480 - 2 * 64, 320);
		Engine.Step();
		Assert.True(pata.isPlaying);
		Assert.False(pon.isPlaying);
		Engine.Run(0.1f);
		// Within 0.1 s the slider stands at 0.9 and the Game level is loaded.
		Assert.Equal(0.9f, bar.sliderValue);
		Assert.Equal("Game", Application.loadedLevelName);
	}
}
