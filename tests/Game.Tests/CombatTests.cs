using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Combat, level content and the end of a level in the Game scene as the program builds it (GameScene, LevelScene,
/// LevelContent, Prefabs), played as the `play` command does.</summary>
public class CombatTests
{
	static SceneStart Play(string level, float wait = 3.2f)
	{
		Run.Fresh();
		PlayerPrefs.SetInt("BgState", 1);
		PlayerPrefs.SetInt("FxState", 1);
		Commands.Run("play " + level);
		Engine.Run(wait);
		return Find<SceneStart>();
	}

	static T Find<T>() where T : Component
	{
		return Object.FindObjectOfType(typeof(T)) as T;
	}

	static T[] All<T>() where T : Component
	{
		return Engine.Objects.Select(g => g.GetComponent<T>()).Where(c => c != null).ToArray();
	}

	static void Command(string keys)
	{
		foreach (char key in keys)
		{
			Engine.PressKey(key == 'A' ? KeyCode.A : KeyCode.D);
			Engine.Run(0.5f);
		}
		Engine.Run(1.5f);
	}

	static void Put(Component unit, float x)
	{
		unit.transform.position = new Vector3(x, 0, 0);
	}

	static bool Said(SceneStart start, string line)
	{
		return start.showSay.showSayList.Any(s => s.isShow && s.showLabel.text == line);
	}

	static int Lang { get { return (int)ZGameClass.gameLanguage; } }

	[Fact]
	public void Combat_UnitsAndFoesTradeBlowsFoesFallAndDropGoldTheArmyPicksUp()
	{
		SceneStart start = Play("2 0 1 2");
		PlayersProperty[] units = start.havePlayerProperty, foes = All<EnemyControl>().Select(e => e.playerProperty).ToArray();
		float[] hp = units.Select(u => u.hp).ToArray();
		for (int i = 0; i < 5; i++)
			Command("AAAD");
		for (int i = 0; i < 10 && !foes[0].isDie; i++)
			Command("DDAD");

		// the nearest foe falls to the army's blows; the foes' blows take their force (5) less the unit's defence (shield 2)
		Assert.True(foes[0].isDie && !foes[0].collider[0].enabled);
		Assert.True(units.Any(u => u.hp < hp[System.Array.IndexOf(units, u)]));
		for (int i = 0; i < units.Length; i++)
			Assert.Equal(0, (hp[i] - units[i].hp) % (5 - units[i].defense));

		// its coin lies where it fell until a unit walks over it, and MainCamera adds it
		GameObject coin = foes[0].haveGolds.Single();
		Assert.Equal(foes[0].transform.position.x, coin.transform.position.x);
		for (int i = 0; i < 3 && coin.active; i++)
			Command("AAAD");
		Assert.False(coin.active);
		Assert.True(start.playerControl.mainCamera.GetGold() >= 30);
		Assert.Equal(ZGameClass.GetGold(), start.playerControl.mainCamera.GetGold());
	}

	[Fact]
	public void SiegeProps_BoardGunsTrapStoneFloorAndScoutsActAsTheirScriptsSay()
	{
		// every level: the notice board reads out the level's lines
		SceneStart start = Play("22 0", 0.5f);
		Assert.True(Said(start, ShowText.GetBulletinBoardStartText(22, Lang)[0]));

		// 22: the guns fire from the start; gun 2 (on the castle) greets the army with its own lines (GAPS 3.8)
		Engine.Run(0.6f);
		Gun[] guns = All<Gun>();
		Assert.Contains(guns, g => g.bullet.isShow);
		Put(start.havePlayrObject[0].transform, 15.5f);
		Engine.Step();
		Assert.Contains(start.showSay.enemySayLabel.text, ShowText.GunShow2_En.Concat(ShowText.GunShow2_Ch));
		guns[0].buildingProperty.Harm(1000);
		Assert.False(guns[0].gameObject.active);
		// a foot soldier struck into flight before his Start has found the SceneStart
		PositionMove fresh = ((GameObject)Object.Instantiate(Prefabs.Enemy(0))).GetComponent<PositionMove>();
		fresh.RetreatFly(3);
		Assert.True(fresh.isFly);

		// 13: the trap strikes who stands on it and throws him up; the stone's grid settles with no three in a row
		start = Play("13 0");
		PositionMove flag = start.playerControl.positionMove[0];
		Put(flag, 5.5f);
		for (int i = 0; i < 120 && flag.playerProperty.hp == 200; i++)
			Engine.Step();
		Assert.Equal(190, flag.playerProperty.hp);
		Assert.True(flag.isFly && flag.moveVelocity.y > 0);
		// the trap bobs back up to where it started; one whose collider is left unassigned takes its own box at Start
		Transform trap = Engine.Find("Trap").transform;
		float top = 0;
		for (int i = 0; i < 10; i++, Engine.Step())
			top = System.Math.Max(top, trap.position.y);
		Assert.True(top > 0.99f);
		BoxCollider bare = new GameObject("Bare").AddComponent<BoxCollider>();
		bare.transform.position = new Vector3(-100, 50, 0);
		bare.size = new Vector3(1, 2, 3);
		SceneProp unassigned = bare.gameObject.AddComponent<SceneProp>();
		Engine.Step();
		Assert.Equal(bare.size, unassigned.startSize);
		int[][] grid = Find<Eliminate>().lattice;
		Assert.Equal(new[] { 6, 8 }, new[] { grid.Length, grid[0].Length });
		for (int i = 0; i < 6; i++)
			for (int j = 0; j < 8; j++)
				Assert.False(i < 4 && grid[i][j] == grid[i + 1][j] && grid[i][j] == grid[i + 2][j] || j < 6 && grid[i][j] == grid[i][j + 1] && grid[i][j] == grid[i][j + 2]);

		// 16: the pillar's fall lowers the gate (FloorProp, Die)
		Play("16 0");
		GameObject gate = Engine.Find("Gate");
		// and moves a child by its local position (Die, Local), and a state floor its other object to the next state (State)
		PlayersProperty pillar = Engine.Find("Pillar").GetComponent<PlayersProperty>();
		GameObject inner = new GameObject("Inner"), moved = new GameObject("Moved");
		inner.transform.parent = gate.transform;
		inner.transform.localPosition = Vector3.zero;
		moved.transform.position = new Vector3(30, 0, 0);
		FloorProp[] floors = { new GameObject("Sink").AddComponent<FloorProp>(), new GameObject("Lift").AddComponent<FloorProp>() };
		floors[0].floorPropType = FloorPropType.Die;
		floors[0].positionType = PositionType.Local;
		floors[0].floorObject = inner;
		floors[1].floorPropType = FloorPropType.State;
		floors[1].floorObject = moved;
		foreach (FloorProp floor in floors)
		{
			floor.playerProperty = pillar;
			floor.speed = 4;
			Vector3 from = floor.floorObject.transform.localPosition;
			floor.objectState = new[] { new ObjectState(from, new Quaternion(0, 0, 0, 1), new Vector3(1, 1, 1)),
				new ObjectState(from + new Vector3(0, 2, 0), new Quaternion(0, 0, 0, 1), new Vector3(1, 1, 1)) };
		}
		Engine.Step();
		pillar.Harm(1000);
		Engine.Run(3);
		Assert.True(gate.transform.position.y < -5.9f);
		Assert.Equal(new Vector3(0, 2, 0), inner.transform.localPosition);
		Assert.Equal(new Vector3(30, 2, 0), moved.transform.position);

		// 1: scouts stepping up to the army see it, speak and run off (BackNpc)
		start = Play("1 0", 3.5f);
		BackNpc back = Find<BackNpc>();
		float scout = back.backNpc[0].transform.position.x;
		Put(start.havePlayrObject[0].transform, 25.3f);
		Engine.Run(1.5f);
		Assert.True(Said(start, ShowText.GetLevelOneText(Lang, 0)));
		Assert.True(start.cameraMove.isShowBoss);
		Engine.Run(4);
		Assert.True(back.isBackMove);
		Assert.True(back.backNpc[0].transform.position.x > scout + 1);
	}

	[Fact]
	public void HuntAndEscapeProps_HideCrateGiftBoarLightningSpikesAndFire()
	{
		// 6: the sunflower speaks when found and falls at the third blow; the crate's first break gives a diamond, the gift box
		// five coins, both flying to the flag bearer
		SceneStart start = Play("6 0");
		Hide hide = Find<Hide>();
		for (int i = 0; i < 3; i++)
		{
			hide.Harm(10);
			Engine.Run(2.1f);
			if (i == 1)
				Assert.Contains(start.showSay.showSayList, s => s.showLabel.text == ShowText.Sunflower[Lang]);
		}
		Assert.True(hide.isDie && !hide.collider.enabled);
		int money = ZGameClass.GetMoney(), gold = ZGameClass.GetGold();
		Article crate = Find<Article>();
		crate.playerProperty.Harm(100);
		Find<Gift>().property.Harm(100);
		Engine.Run(6);
		Assert.True(crate.ani.PlayingAnim == "Boom" && !crate.gameObject.active);
		Assert.Equal(1, PlayerPrefs.GetInt("HaveRandomDiamond"));
		Assert.Equal(money + 1, ZGameClass.GetMoney());
		Assert.Equal(gold + 25, ZGameClass.GetGold());

		// the boar butts a unit that stays at its head, runs when hurt, and every third blow sheds gold (a diamond first)
		PositionMoveElite boar = Find<PositionMoveElite>();
		PositionMove flag = start.playerControl.positionMove[0];
		Put(flag, boar.transform.position.x - 1.2f);
		Engine.Run(1.2f);
		Assert.True(flag.isFly);
		float x = boar.transform.position.x;
		for (int i = 0; i < 3; i++)
			boar.playersProterty.Harm(10);
		Engine.Run(2);
		Assert.True(boar.isMove && boar.transform.position.x > x + 1);
		Assert.Equal(1, PlayerPrefs.GetInt("eliteHaveDiamond"));
		Assert.Equal(money + 2, ZGameClass.GetMoney());

		// 5: the storm strikes a unit under it and throws him up, the spikes rise under another, the ground fire burns a third
		start = Play("5 0 0 1", 3);
		PlayersProperty[] units = start.havePlayerProperty;
		float[] hp = units.Select(u => u.hp).ToArray();
		Put(units[0], 29);
		Put(units[1], 24.5f);
		Put(units[2], 33);
		for (int i = 0; i < 160 && units[0].hp == hp[0]; i++)
			Engine.Step();
		Assert.Equal(hp[0] - 4.5f, units[0].hp);
		Assert.True(units[0].positionMove.isFly);
		Engine.Run(3.2f);
		Assert.True(units[1].hp <= hp[1] - 20);
		Assert.True(units[2].hp <= hp[2] - 5);
	}

	[Fact]
	public void Boss_TheArmyWakesTheBossWhoEntersWithItsBarAndSpeechFightsAndFalls()
	{
		SceneStart start = Play("4 0");
		PositionMoveBoss boss = Find<PositionMoveBoss>();
		GUICamera gui = start.guiCamera;
		Assert.False(boss.enabled || gui.bossShowBar.gameObject.active);
		Command("AAAD");
		Put(start.havePlayrObject[0].transform, 10.8f);
		Engine.Run(0.5f);
		Assert.True(start.cameraMove.isShowBoss && start.cameraMove.bossShowObject == boss.gameObject);
		Assert.True(gui.bossShowBar.gameObject.active);
		Assert.Equal(ShowText.GetHpShowText(Lang, 1), gui.bossShowText.text);
		Assert.True(Said(start, ShowText.GetBossShowText(0).start[Lang][0]));
		Engine.Run(2.5f);
		Assert.True(boss.enabled);

		for (int i = 0; i < 10 && boss.playerProperty.hp == boss.playerProperty.maxHp; i++)
			Command("DDAD");
		Assert.Equal(boss.playerProperty.hp / boss.playerProperty.maxHp, gui.bossShowBar.scrollValue);
		boss.playerProperty.Harm(1000);
		Engine.Run(2.5f);
		Assert.False(gui.bossShowBar.gameObject.active || boss.controller.enabled);
	}

	[Fact]
	public void Winning_TheGoalAlpha3AndTryWinWinUnlockTheNextLevelPayAndShowTheEnd()
	{
		// the flag bearer reaching the goal wins (level 8): the next level opens, the level's gold (times the swap rate) is
		// paid, fireworks go off, the end board shows the win and the army's parade, and Next goes to the Shop for level 9
		SceneStart start = Play("8 0 0");
		GUICamera gui = start.guiCamera;
		MainCamera main = start.playerControl.mainCamera;
		Put(start.havePlayrObject[0].transform, 37.5f);
		Command("AAAD");
		Assert.Equal(3, ZGameClass.GameState);
		Assert.Equal(new[] { 1, 1 }, new[] { ZGameClass.GetLevelUnlock(8), ZGameClass.GetLevelUnlock(9) });
		Assert.Equal(main.GetGold() + (int)(LevelOptation.LevelGold[8] * ZGameClass.GetSwapRate()), ZGameClass.GetGold());
		Engine.Run(1);
		RandomShowFireworks fireworks = Find<RandomShowFireworks>();
		Assert.True(fireworks.endShowTime > Time.time && fireworks.showParticle.isPlaying);
		Engine.Run(5);
		EndShow end = gui.endShow;
		Assert.True(end.winObject.active && end.winText.active && gui.endShowNext.active && !gui.endShowRestart.active && !gui.gamePanel.active);
		EndPlayerPlay[] parade = All<EndPlayerPlay>();
		Assert.Equal(3, parade.Length);
		Assert.Contains(parade, p => p.ani.isPlaying);
		gui.gameObject.SendMessage("NextLevelButton");
		Engine.Run(0.1f);
		Assert.Equal("Shop", Application.loadedLevelName);
		Assert.Equal(9, ZGameClass.level);

		// Alpha3 after a fever: the level's gold plus the fever bonus, and the end board says so
		start = Play("2 0");
		for (int i = 0; i < 4; i++)
			Command("DDAD");
		Assert.True(start.playerControl.isFerver);
		Engine.PressKey(KeyCode.Alpha3);
		Engine.Step();
		Assert.Equal(start.playerControl.mainCamera.GetGold() + (int)(LevelOptation.LevelGold[2] * ZGameClass.GetSwapRate()) + (int)(100 * ZGameClass.GetSwapRate()), ZGameClass.GetGold());
		Engine.Run(6);
		Assert.True(start.guiCamera.endShow.allFerverObject.active);

		// TryWin
		start = Play("7 0");
		start.guiCamera.gameObject.SendMessage("TryWin");
		Assert.Equal(3, ZGameClass.GameState);
	}

	[Fact]
	public void Losing_FlagBearerUnitsHouseTimerAndKeysLoseTheLostUnitsLeaveTheCountsAndRepeatedLossesOfferAnUpgrade()
	{
		// a unit falls: its icon shows; the flag bearer falls: lost, and the fallen unit leaves the owned count
		SceneStart start = Play("7 0 0");
		ZGameClass.SetHavePlayerCount(0, 3);
		start.havePlayerProperty[1].Harm(1000);
		Assert.Single(start.guiCamera.dieShow.allObject);
		Assert.Equal(1, ZGameClass.GameState);
		start.havePlayerProperty[0].Harm(1000);
		Assert.Equal(4, ZGameClass.GameState);
		Assert.Equal(2, ZGameClass.GetHavePlayerCount(0));
		Engine.Run(6);
		Assert.True(start.guiCamera.endShow.lostObject.active && start.guiCamera.endShowRestart.active && !start.guiCamera.endShowNext.active);

		// all other units down, the defended house lost, the timer out
		start = Play("7 0");
		start.havePlayerProperty[1].Harm(1000);
		Assert.Equal(4, ZGameClass.GameState);
		Engine.Step();
		Assert.True(start.havePlayerProperty[0].isDie);
		Play("3 0");
		Engine.Find("Home0").GetComponent<BuildingProperty>().Harm(1000);
		Assert.Equal(4, ZGameClass.GameState);
		Play("8 0");
		Engine.Run(118);
		Assert.Equal(1, ZGameClass.GameState);
		Engine.Run(3);
		Assert.Equal(4, ZGameClass.GameState);

		// Alpha4, TryLost, Alpha4 on one level: the third loss slides in the upgrade prompt; Cancel takes it back, Update
		// replays (through the Shop)
		for (int i = 0; i < 3; i++)
		{
			Commands.Run("play 7 0 0");
			Engine.Run(3.2f);
			if (i == 1)
				Find<GUICamera>().gameObject.SendMessage("TryLost");
			else
				Commands.Run("key Alpha4");
			Assert.Equal(4, ZGameClass.GameState);
			Engine.Run(6);
			Assert.Equal(i == 2, Find<EndPrompt>().canToAdd);
		}
		EndPrompt prompt = Find<EndPrompt>();
		Assert.True(EndPrompt.toUpdatePlayer >= 0);
		Assert.Equal(prompt.endPrompt.to, prompt.endPrompt.transform.localPosition);
		prompt.gameObject.SendMessage("ButtonCanel");
		Engine.Run(0.5f);
		Assert.Equal(-1, EndPrompt.toUpdatePlayer);
		Assert.Equal(prompt.endPrompt.from, prompt.endPrompt.transform.localPosition);
		prompt.gameObject.SendMessage("ButtonUpdate");
		Engine.Run(0.1f);
		Assert.Equal("Shop", Application.loadedLevelName);

		// knives only, at the top level: no other type is offered
		ZGameClass.SetPlayerLevel(0, 3);
		Commands.Run("play 7 0 0");
		Engine.Run(3.2f);
		Commands.Run("key Alpha4");
		Engine.Run(6);
		Assert.Equal(-1, EndPrompt.toUpdatePlayer);
	}

	[Fact]
	public void LevelTypes_DefendWavesChaseFlagBattleCameraAndTheDefendFloor()
	{
		// Defend (3): the floor is dressed; waves come and AllEnemyControl leads them; the march heals; the last wave cleared wins
		SceneStart start = Play("3 0");
		GUICamera gui = start.guiCamera;
		DefendLevel defend = Find<DefendLevel>();
		Assert.Equal("DefendFloor", gui.floorMaterial.mainTexture.name);
		Assert.Equal(ShowText.GetWave(Lang) + "1/3", gui.defendIndext.text);
		PlayersProperty flag = start.havePlayerProperty[0];
		float hp = flag.hp;
		Command("AAAD");
		Assert.Equal(hp + 10, flag.hp);
		AllEnemyControl enemies = Find<AllEnemyControl>();
		Assert.Contains(enemies.haveList, e => !e.GetComponent<EnemyControl>().enabled);
		while (defend.indext < 3)
			Engine.Run(1);
		Engine.Run(1);
		foreach (PlayersProperty enemy in enemies.haveList.ToArray())
			enemy.Harm(1000);
		Engine.Run(12);
		Assert.Equal(3, ZGameClass.GameState);

		// chase (5): the camera shows the chaser, which closes in while the warning flashes faster, and its touch kills an
		// idle army
		start = Play("5 0", 2.5f);
		EnemyLevelControl chase = Find<EnemyLevelControl>();
		Assert.True(start.cameraMove.isShowBoss && start.cameraMove.bossShowObject == chase.followObject);
		Engine.Run(17);
		Assert.False(start.cameraMove.isShowBoss);
		Engine.Run(30);
		Assert.InRange(chase.followObject.transform.position.x, -30, -25);
		Assert.True(chase.showSprite[0].frequency > 1);
		Assert.Equal(4f, ZMathf.FloatToFloat(0, 10, 5, 0, 2));
		Engine.Run(16);
		Assert.Contains(start.havePlayerProperty, u => u.isDie);
		Assert.Equal(4, ZGameClass.GameState);

		// an army drumming on the beat, attacking what blocks its way and marching otherwise, reaches the goal first
		start = Play("20 0 1 2");
		while (ZGameClass.GameState == 1 && Time.time < 120)
		{
			float front = start.havePlayerProperty.Where(u => !u.isDie).Max(u => u.transform.position.x);
			Command(All<EnemyControl>().Any(e => !e.playerProperty.isDie && e.transform.position.x < front + 5) ? "DDAD" : "AAAD");
		}
		Assert.Equal(3, ZGameClass.GameState);

		// flag battle (4): the camera keeps 5 ahead of the flag bearer; elsewhere none, and no Defend floor
		start = Play("4 0", 0.1f);
		Assert.Equal(new Vector3(5, 0, 0), start.cameraMove.offset);
		Assert.Same(start.playerControl.positionMove[0], start.cameraMove.flogPlayer);
		start = Play("2 0", 0.1f);
		Assert.Equal(Vector3.zero, start.cameraMove.offset);
		Assert.NotEqual("DefendFloor", start.guiCamera.floorMaterial.mainTexture == null ? null : start.guiCamera.floorMaterial.mainTexture.name);
	}

	[Fact]
	public void EndRules_FoesDoNotWinTheGoalEndedLevelsStayEndedFeverBonusOnceUnlockCapsAndTheTutorialKnifeIsFree()
	{
		// a foe walking into the goal wins nothing; a won level ignores Alpha4
		Play("8 0");
		Put(All<EnemyControl>()[0], 40);
		Engine.Run(0.2f);
		Assert.Equal(1, ZGameClass.GameState);
		Commands.Run("key Alpha3");
		Commands.Run("key Alpha4");
		Assert.Equal(3, ZGameClass.GameState);

		// each win raises the level's digit up to 3; the fever bonus is paid the first time only
		for (int i = 0; i < 4; i++)
		{
			Commands.Run("play 2 0");
			Engine.Run(3.2f);
			if (i < 2)
				for (int c = 0; c < 4; c++)
					Command("DDAD");
			int gold = ZGameClass.GetGold() + (int)(LevelOptation.LevelGold[2] * ZGameClass.GetSwapRate());
			Commands.Run("key Alpha3");
			Assert.Equal(gold + (i == 0 ? (int)(100 * ZGameClass.GetSwapRate()) : 0), ZGameClass.GetGold());
			Assert.Equal(System.Math.Min(i + 1, 3), ZGameClass.GetLevelUnlock(2));
		}

		// the tutorial's free knife lost does not leave the owned knives at -1 (GAPS 3.9), and Replay there plays it again
		SceneStart start = Play("0");
		start.havePlayerProperty[1].Harm(1000);
		Assert.Equal(4, ZGameClass.GameState);
		Assert.Equal(0, ZGameClass.GetHavePlayerCount(0));
		start.guiCamera.gameObject.SendMessage("RePlayButton");
		Engine.Run(0.1f);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.NotSame(start, Find<SceneStart>());
	}
}
