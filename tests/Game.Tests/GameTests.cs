using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The Game scene as the program builds it (GameScene, LevelScene, Prefabs): level start, drums, in-game buttons.</summary>
public class GameTests
{
	/// <summary>As `play` does after Menu and Shop (and Logo's first-run sound settings): the level, the army, then Game.</summary>
	static SceneStart Play(int level, params int[] army)
	{
		Run.Fresh();
		PlayerPrefs.SetInt("BgState", 1);
		PlayerPrefs.SetInt("FxState", 1);
		ZGameClass.SetLevel(level);
		ZGameClass.haveSelectPlayerList.Clear();
		ZGameClass.haveSelectPlayerList.AddRange(army);
		Engine.LoadSceneNow("Game");
		return Object.FindObjectOfType(typeof(SceneStart)) as SceneStart;
	}

	static bool Playing(string clip)
	{
		return ZSound.zSound.haveBgSource.Any(s => s.isPlaying && s.clip.name == clip);
	}

	/// <summary>Four drum hits on the beat (0.5 s apart), then the four beats of rest the army acts in.</summary>
	static void Command(string keys)
	{
		foreach (char key in keys)
		{
			Engine.PressKey(key == 'A' ? KeyCode.A : KeyCode.D);
			Engine.Run(0.5f);
		}
		Engine.Run(1.5f);
	}

	[Fact]
	public void LevelStart_SpawnsTheArmyShowsTheLevelAndPlaysAfterThreeSeconds()
	{
		SceneStart start = Play(5, 0, 1, 2, 2);
		GUICamera gui = start.guiCamera;
		Engine.Run(0.1f);
		Assert.Equal(new[] { PlayerType.Player, PlayerType.Watch, PlayerType.Archer, PlayerType.Archer }, start.havePlayerProperty.Select(p => p.playerType));
		Assert.Equal(ShowText.GetSceneShowText(5, (int)ZGameClass.gameLanguage), gui.sceneShowText.text);
		Assert.Equal(new[] { "1", "1", "2", "" }, gui.showCount.Select(l => l.text));
		Assert.False(gui.showObject[3].active);
		Assert.Equal(0, ZGameClass.GameState);
		Engine.Run(3);
		Assert.Equal(1, ZGameClass.GameState);
		Assert.Equal("", gui.sceneShowText.text);
		Assert.True(Playing("Bg0_loop"));

		// on each half second the beat display pulses: the background's flash back to full, the marks to their second
		// state, the fever mark's colour back to its first
		PlayerControl control = start.playerControl;
		float alpha = 0, scale = 0, tint = 0;
		for (int i = 0; i < 25; i++)
		{
			Engine.Step();
			alpha = System.Math.Max(alpha, control.musicShow.meshRender.material.color.a);
			scale = System.Math.Max(scale, control.pata.transform.localScale.x);
			tint = System.Math.Max(tint, control.ferverColor.showMesh.material.GetColor("_TintColor").r);
		}
		Assert.InRange(alpha, 0.95f, 1);
		Assert.InRange(scale, 1.25f, 1.3f);
		Assert.InRange(tint, 0.97f, 1);

		// the tutorials' intro movie ends at once: the game runs and the training music plays
		foreach (int level in new[] { 0, 1 })
		{
			start = Play(level, 0, 1);
			Engine.Run(3.2f);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(1, ZGameClass.GameState);
			Assert.Equal(2, start.havePlayrObject.Length);
			Assert.True(Playing("trainBGM"));
		}

		// a timed level counts down on its bar once the level plays
		gui = Play(8, 0, 1).guiCamera;
		Engine.Run(5.1f);
		Assert.Equal("01:57", gui.showEndTime.text);
		Assert.True(gui.bossShowBar.gameObject.active);
		Assert.InRange(gui.bossShowBar.scrollValue, 0.98f, 0.99f);
	}

	[Fact]
	public void Drums_MarchAttackComboFeverAndComboGold()
	{
		SceneStart start = Play(5, 0, 1, 3);
		PlayerControl control = start.playerControl;
		GUICamera gui = start.guiCamera;
		PadaSound pada = control.padaSound;
		Engine.Run(3.1f);
		PositionMove hero = control.positionMove[0], knife = control.positionMove[1];

		// taps on the drum buttons and keys A/D give PATA and PON with their sounds
		Vector2 left = GameScene.ButtonPoint(-1), right = GameScene.ButtonPoint(1);
		Engine.Tap(right.x, right.y);
		Engine.Run(0.1f);
		Assert.Equal(DrumsType.Pon, control.haveHitButton[0]);
		Assert.Contains(pada.soundSource, s => s.clip == pada.soundPon[1]);
		Engine.Run(1);
		Engine.Tap(left.x, left.y);
		Engine.Run(0.1f);
		Assert.Equal(DrumsType.Pata, control.haveHitButton[0]);
		Assert.Contains(pada.soundSource, s => s.clip == pada.soundPa[1]);

		// PATA PATA PATA PON marches: the flag bearer moves, the knife keeps formation, the background scrolls
		Engine.Run(2);
		float heroX = hero.transform.position.x, knifeX = knife.transform.position.x;
		Command("AAAD");
		Assert.Equal("1", control.showFerverCount.text);
		Assert.Equal("Batter:0", gui.showBatterCount.text);
		Assert.InRange(hero.transform.position.x - heroX, 2.5f, 4.5f);
		Assert.True(knife.transform.position.x > knifeX + 1);
		Assert.NotEqual(0f, gui.bgMeshRender.material.mainTextureOffset.x);

		// PON PON PATA PON attacks; the fourth command in a row starts the fever, then attacks are fever attacks
		Command("DDAD");
		Assert.Contains(knife.playerState, new[] { PlayerState.Attack, PlayerState.Colldier_Attack });
		Command("DDAD");
		Assert.False(control.isFerver);
		Command("DDAD");
		Assert.True(control.isFerver && gui.isFerver.isChecked);
		Command("DDAD");
		Assert.Contains(knife.playerState, new[] { PlayerState.CritAttack, PlayerState.Colldier_CritAttack });

		// every tenth combo gives ComboGold's gold
		for (int i = 5; i < 9; i++)
			Command("DDAD");
		int gold = ZGameClass.GetGold();
		Command("DDAD");
		Assert.Equal("10", control.showFerverCount.text);
		Assert.Equal(gold + 10, ZGameClass.GetGold());

		// a beat off the rhythm, or a wrong pattern, ends the combo and the fever
		Engine.PressKey(KeyCode.A);
		Engine.Run(0.2f);
		Engine.PressKey(KeyCode.A);
		Engine.Run(0.1f);
		Assert.Equal("Batter:-1", gui.showBatterCount.text);
		Assert.False(control.isFerver);
		Engine.Run(1);
		Command("AAAD");
		Command("AADD");
		Assert.Equal("Batter:-1", gui.showBatterCount.text);
		Assert.Equal(DrumsType.None, control.haveHitButton[0]);
	}

	[Fact]
	public void GameButtons_PauseSoundHelpShareScaleAndMenu()
	{
		SceneStart start = Play(5, 0, 1);
		GameObject gui = start.guiCamera.gameObject;
		Engine.Run(3.5f);
		gui.SendMessage("StopButton");
		Engine.Run(1);
		Assert.Equal(2, ZGameClass.GameState);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Playing("Bg0_loop"));
		gui.SendMessage("HelpButton");
		Engine.Run(1);
		Assert.Equal(0f, Time.timeScale);
		gui.SendMessage("ContinueButton");
		Engine.Run(0.1f);
		Assert.Equal(1, ZGameClass.GameState);
		Assert.True(Playing("Bg0_loop"));

		gui.SendMessage("BgStateButton");
		gui.SendMessage("FxStateButton");
		Assert.False(Playing("Bg0_loop"));
		Assert.Equal(0, PlayerPrefs.GetInt("BgState"));
		Assert.Equal(0, PlayerPrefs.GetInt("FxState"));
		Assert.True(start.guiCamera.bgState[0].active && !start.guiCamera.bgState[1].active);
		gui.SendMessage("BgStateButton");
		Assert.True(Playing("Bg0_loop"));

		// the share pays 50 gold once per level, and 5 money on the first share ever
		gui.SendMessage("ButtonShare");
		Assert.True(start.guiCamera.panelShare);
		int gold = ZGameClass.GetGold(), money = ZGameClass.GetMoney();
		gui.SendMessage("ButtonShareSina");
		gui.SendMessage("ButtonShareSina");
		Assert.Equal(gold + 50, ZGameClass.GetGold());
		Assert.Equal(money + 5, ZGameClass.GetMoney());

		start.playerControl.gameObject.SendMessage("AddButton");
		Assert.Equal(1.1f, start.havePlayrObject[1].transform.localScale.x, 3);
		start.playerControl.gameObject.SendMessage("ReduceButton");
		Assert.Equal("0.99", start.guiCamera.showScale.text);

		gui.SendMessage("MenuButton");
		Engine.Run(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
