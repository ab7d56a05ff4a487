using UnityEngine;

/// <summary>The level content beyond LevelScene's basis, per level type: the buildings, props, foes and hazards whose
/// scripts act in a level (Level_N), and the Game scene's pieces for the end screen, the Defend dressing and the chase.
/// Field values only; the game's scripts do the rest.</summary>
public static class LevelContent
{
	// ---- Level_N ----

	/// <summary>Every level: a notice board at the start that reads out the level's lines (BulletinBoard, StartShow).</summary>
	public static void Board(float x)
	{
		BulletinBoard board = Go("Board", new Vector3(x, 1, 0)).AddComponent<BulletinBoard>();
		board.bulletinBoardType = BulletinBoardType.StartShow;
		board.showTime = 2;
		board.ani = board.gameObject.AddComponent<Animation>();
	}

	/// <summary>Siege levels and level 1: level 1's scouts run off (BackNpc), 13 has a trap (SceneProp) and a puzzle stone
	/// (Eliminate), 16 a pillar whose fall lowers a gate (FloorProp), 22 three guns (Gun), the third on the castle.</summary>
	public static void Siege(int level, BuildingProperty castle)
	{
		switch (level)
		{
			case 1:
				BackNpc back = Trigger("BackNpc", new Vector3(26, 1, 0), new Vector3(1.6f, 3, 20)).AddComponent<BackNpc>();
				back.moveSpeed = 0.1f;
				back.backNpc = new PositionMove[] { Enemy(28), Enemy(29.2f) };
				break;
			case 13:
				SceneProp trap = Trigger("Trap", new Vector3(5.5f, 1, 0), new Vector3(2, 2, 20)).AddComponent<SceneProp>();
				trap.collider = trap.GetComponent<BoxCollider>();
				trap.ani = trap.gameObject.AddComponent<Animation>();
				trap.showParticle = trap.gameObject.AddComponent<ParticleSystem>();
				trap.showTime = 0.5f;
				trap.isRepeat = true;
				trap.force = 10;
				trap.attackFrequency = 0.5f;
				trap.isFly = true;
				trap.power = 2;
				Go("Stone", new Vector3(6, 1, 5)).AddComponent<Eliminate>().randomNumber = 5;
				break;
			case 16:
				PlayersProperty pillar = Target("Pillar", new Vector3(20, 1.5f, 0), new Vector3(1, 3, 2), 60);
				GameObject gate = Go("Gate", new Vector3(24, 2, 0));
				gate.AddComponent<BoxCollider>().size = new Vector3(1, 4, 20);
				FloorProp prop = Go("Bridge", new Vector3(24, 0, 0)).AddComponent<FloorProp>();
				prop.playerProperty = pillar;
				prop.floorPropType = FloorPropType.Die;
				prop.positionType = PositionType.Public;
				prop.floorObject = gate;
				prop.objectState = new ObjectState[] { State(new Vector3(24, 2, 0)), State(new Vector3(24, -6, 0)) };
				prop.speed = 4;
				break;
			case 22:
				Gun(LevelScene.Building("Tower0", new Vector3(22, 1.5f, 0), -1, 120), 0);
				Gun(LevelScene.Building("Tower1", new Vector3(26, 1.5f, 0), -1, 120), 1);
				Gun(castle, 2);
				break;
		}
	}

	/// <summary>Boss levels (4, 9, 14, 19, 23 are bosses 0..4): the boss (PositionMoveBoss, its skills and storm), its
	/// entrance (BossStartShow) and the trigger that starts it when the army comes (BossCheckPlayer).</summary>
	public static void Boss(int level)
	{
		PositionMoveBoss boss = Prefabs.Unit<PositionMoveBoss>("Boss", "Boss", PlayerType.Boss, -1, 300, ForwardPosition.Left);
		boss.transform.position = new Vector3(22, 0, 0);
		boss.playerProperty.power = 12;
		boss.playerProperty.isShowGUIBar = true;
		boss.bossIndext = level == 23 ? 4 : level / 5;
		boss.attackIntervalTime = 5;
		boss.attackDistance = 10;
		boss.moveSpeed = 1;
		ColliderEnter hit = Prefabs.Attack(boss, -1.5f);
		boss.attackColldier = new ColliderEnter[] { hit };
		ColliderEnter around = Prefabs.Trigger("Around", boss.transform, Vector3.zero, new Vector3(30, 4, 2));
		around.Name = "Collider_AttackAround";
		around.SctiptToMethod = boss;
		around.isShow = true;
		ParticleSystem emit = Go("BossEmit", boss.transform, Vector3.zero).AddComponent<ParticleSystem>();
		boss.bossSkill = new PositionMoveBoss.BossSkill[] {
			Skill(PositionMoveBoss.BossSkillTypes.BossSkillAdvance, "Advance", hit, emit, 0, 0),
			Skill(PositionMoveBoss.BossSkillTypes.Lightning, "Skill", null, null, 0, 0),
			Skill(PositionMoveBoss.BossSkillTypes.Default, "Attack", hit, emit, 0.3f, 0.8f) };
		boss.bossSkill[0].showEmitTime = 0;
		boss.haveSkill = new int[] { 0, 1, 2 };
		boss.lightning = Go("Storm", boss.transform, new Vector3(-8, 4, 0)).AddComponent<Lightning>();
		boss.lightning.lightningCount = 3;
		boss.lightning.range = 6;
		boss.lightning.lightningPrefab = Prefabs.Mesh("LightningPanel");

		BossStartShow show = boss.gameObject.AddComponent<BossStartShow>();
		show.positionBoss = boss;
		show.cameraFollowBoss = boss.gameObject;
		show.startWaitTime = 0.5f;
		show.showTime = 2;
		show.showEmit = emit;
		show.isShowShake = true;
		show.startSound = "horn";
		show.endSound = "bombexplode";
		Trigger("BossCheck", new Vector3(12, 2, 0), new Vector3(2, 6, 20)).AddComponent<BossCheckPlayer>().bossStartShow = show;
	}

	/// <summary>Escape levels, past the foot soldiers: two storms that strike the ground (lightning), spikes that rise in turn
	/// (StabMove with DieCollider) and ground fire (SceneProp). The chaser itself is in the Game scene (Chaser).</summary>
	public static void Chase(int level)
	{
		Storm(new Vector3(29, 1, 0));
		Storm(new Vector3(37, 1, 0));
		GameObject spikes = Trigger("Spikes", new Vector3(24.5f, 0.5f, 0), new Vector3(1.5f, 1, 20));
		DieCollider stab = spikes.AddComponent<DieCollider>();
		stab.team = -1;
		stab.force = 20;
		StabMove move = spikes.AddComponent<StabMove>();
		move.moveInterval = 3;
		move.moveSpeed = 3;
		SceneProp fire = Trigger("Fire", new Vector3(33, 1, 0), new Vector3(2, 2, 20)).AddComponent<SceneProp>();
		fire.collider = fire.GetComponent<BoxCollider>();
		fire.showParticle = fire.gameObject.AddComponent<ParticleSystem>();
		fire.showTime = 0.5f;
		fire.isRepeat = true;
		fire.isFire = true;
		fire.force = 5;
		fire.attackFrequency = 1;
	}

	/// <summary>Hunting levels: a sunflower hiding gold (Hide), a crate (Article), a gift box (Gift) and a boar that runs
	/// when the army comes near or hurts it, butts a unit that stays at its head, and sheds gold when hit (PositionMoveElite,
	/// PlayersProperty EverHurt). Its lookout lies ahead of it, clear of its own body.</summary>
	public static void Hunt(int level)
	{
		GameObject grass = Go("Sunflower", new Vector3(14, 1, 0));
		grass.tag = "Hide";
		BoxCollider box = grass.AddComponent<BoxCollider>();
		box.size = new Vector3(1, 2, 2);
		Hide hide = grass.AddComponent<Hide>();
		hide.team = -1;
		hide.maxHp = 100;
		hide.ani = grass.AddComponent<Animation>();
		hide.collider = box;
		hide.meshRender = grass.AddComponent<SkinnedMeshRenderer>();
		hide.haveGold = Prefabs.Coin().gameObject;
		hide.harmNumber = 1;
		hide.ShowPosition = new Vector3(0, 1, 0);

		Article crate = Target("Crate", new Vector3(18, 0.5f, 0), new Vector3(1, 1, 2), 30).gameObject.AddComponent<Article>();
		crate.playerProperty = crate.GetComponent<PlayersProperty>();
		crate.ani = crate.gameObject.AddComponent<PackedSprite>();
		crate.isAddDrumond = true;
		crate.articleChance = new ArticleChance[] { Chance(ArticleType.Gold, 0.6f, 3, Prefabs.Coin()), Chance(ArticleType.Npc, 0.2f, 0, null),
			Chance(ArticleType.Harm, 0.1f, 0, null), Chance(ArticleType.Null, 0.1f, 0, null), Chance(ArticleType.Gold, 0, 1, Prefabs.Diamond()) };

		Gift gift = Target("GiftBox", new Vector3(22, 0.5f, 0), new Vector3(1, 1, 2), 20).gameObject.AddComponent<Gift>();
		gift.property = gift.GetComponent<PlayersProperty>();
		gift.showObject = Prefabs.Coin().gameObject;
		gift.count = 5;
		gift.number = 5;

		GameObject boar = Go("Boar", new Vector3(27, 0, 0));
		boar.tag = "Npc";
		CharacterController controller = boar.AddComponent<CharacterController>();
		controller.center = new Vector3(0, 1, 0);
		GameObject model = Go("Model", boar.transform, Vector3.zero);
		PlayersProperty property = boar.AddComponent<PlayersProperty>();
		property.playerType = PlayerType.Fighter;
		property.team = -1;
		property.maxHp = 150;
		property.goldType = PlayersProperty.GoldType.EverHurt;
		property.haveGold = Prefabs.Coin().gameObject;
		property.diamondPre = Prefabs.Diamond().gameObject;
		property.meshRender = model.AddComponent<SkinnedMeshRenderer>();
		property.collider = new Collider[] { controller };
		PositionMoveElite elite = boar.AddComponent<PositionMoveElite>();
		elite.playersProterty = property;
		elite.controller = controller;
		elite.ani = model.AddComponent<Animation>();
		elite.moveSpeed = 1;
		elite.moveTime = 2;
		BoxCollider butt = boar.AddComponent<BoxCollider>();
		butt.isTrigger = true;
		butt.center = new Vector3(-0.5f, 1, 0);
		butt.size = new Vector3(2.5f, 2, 2);
		elite.attackCollider = butt;
		elite.colliderEnter = Prefabs.Trigger("Around", boar.transform, new Vector3(-4.5f, 1, 0), new Vector3(5, 3, 2));
		elite.colliderEnter.Name = "Collider_AttackAround";
		elite.colliderEnter.isShow = true;
	}

	// ---- the Game scene ----

	/// <summary>The end screen: the upgrade prompt's slide in from below (EndPrompt), the parade of the army (PlayerShowEnd,
	/// one EndPlayerPlay figure per unit type) on the end board, and the fireworks of a won goal (RandomShowFireworks).</summary>
	public static void EndScreen(GUICamera gui, SceneStart sceneStart, EndShow endShow)
	{
		TweenPosition prompt = endShow.endPrompt.endPrompt;
		prompt.from = prompt.transform.localPosition = new Vector3(0, -2, 0);
		PlayerShowEnd parade = Go("PlayerShowEnd", endShow.showObject.transform, Vector3.zero).AddComponent<PlayerShowEnd>();
		parade.sceneStart = sceneStart;
		parade.isShow = true;
		parade.showPoint = new GameObject[] { Go("GoldPoint", parade.transform.parent, new Vector3(-1, 0, 0)), Go("StartPoint", parade.transform.parent, new Vector3(1, 0, 0)) };
		parade.playerShowPrefab = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			EndPlayerPlay figure = Go("EndPlayer" + i, null, Vector3.zero).AddComponent<EndPlayerPlay>();
			figure.ani = figure.gameObject.AddComponent<Animation>();
			figure.ani.clip = new AnimationClip();
			figure.ani.clip.name = "Normal";
			Engine.MakePrefab(figure.gameObject);
			parade.playerShowPrefab[i] = figure.gameObject;
		}
		RandomShowFireworks fireworks = Go("Fireworks", gui.uiObject.transform, new Vector3(0, 0.5f, 0)).AddComponent<RandomShowFireworks>();
		fireworks.guiCamera = gui;
		fireworks.showParticle = Go("Firework", fireworks.transform, Vector3.zero).AddComponent<ParticleSystem>();
	}

	/// <summary>LoadAccess: the Defend levels' floor texture on the floor material.</summary>
	public static void Access(Material floor)
	{
		LoadAccess access = Go("LoadAccess", null, Vector3.zero).AddComponent<LoadAccess>();
		access.defendMaterial = floor;
		access.defendTexture = new Texture2D(4, 4);
		access.defendTexture.name = "DefendFloor";
	}

	/// <summary>Escape levels: what chases the army (EnemyLevelControl's followObject), deadly to touch (DieCollider), and the
	/// screen's warning that flashes faster as it nears (ShowSprite). It moves twice as fast as a marching army, so it starts
	/// far enough behind that an army drumming on the beat reaches the goal first, while an idle one is caught.</summary>
	public static void Chaser(SceneStart sceneStart, CameraMove cameraMove, Transform ui)
	{
		EnemyLevelControl chase = Go("EnemyLevelControl", null, Vector3.zero).AddComponent<EnemyLevelControl>();
		chase.sceneStart = sceneStart;
		chase.cameraMove = cameraMove;
		chase.followObject = Trigger("Chaser", new Vector3(-120, 1, 0), new Vector3(2, 6, 20));
		DieCollider touch = chase.followObject.AddComponent<DieCollider>();
		touch.team = -1;
		touch.force = 1000;
		ShowSprite warning = Go("ChaseWarning", ui, Vector3.zero).AddComponent<ShowSprite>();
		warning.sprite = warning.gameObject.AddComponent<UISprite>();
		chase.showSprite = new ShowSprite[] { warning };
	}

	// ---- helpers ----

	static PositionMove Enemy(float x)
	{
		return ((GameObject)Object.Instantiate(Prefabs.Enemy(0), new Vector3(x, 0, 0), new Quaternion(0, 0, 0, 1))).GetComponent<PositionMove>();
	}

	/// <summary>Something the army can break: a solid box with hp on the other side (tag Building).</summary>
	static PlayersProperty Target(string name, Vector3 position, Vector3 size, float hp)
	{
		GameObject go = Go(name, position);
		go.tag = "Building";
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		PlayersProperty property = go.AddComponent<PlayersProperty>();
		property.playerType = PlayerType.Engineer;
		property.team = -1;
		property.maxHp = hp;
		property.meshRender = go.AddComponent<SkinnedMeshRenderer>();
		property.collider = new Collider[] { box };
		return property;
	}

	static void Gun(BuildingProperty tower, int index)
	{
		Gun gun = Go("Gun" + index, tower.transform, new Vector3(-0.5f, 1, 0)).AddComponent<Gun>();
		GameObject bullet = Prefabs.Arrow();
		bullet.GetComponent<ArrowMove>().team = -1;
		gun.bullet = bullet.GetComponent<ArrowMove>();
		gun.bulletStartPosition = Go("Muzzle", gun.transform, new Vector3(-1, 0.3f, 0));
		gun.ani = gun.gameObject.AddComponent<Animation>();
		gun.attackFrequency = 0.25f;
		gun.attackTimes = 2;
		gun.attackTimesFrequency = 2;
		gun.readyTime = 1;
		gun.gunIndext = index;
		gun.buildingProperty = tower;
		tower.power = 8;
		tower.haveGun = gun.gameObject;
	}

	static void Storm(Vector3 position)
	{
		lightning storm = Go("Storm", position).AddComponent<lightning>();
		storm.team = -1;
		storm.isShow = true;
		GameObject strike = Go("Strike", storm.transform, Vector3.zero);
		strike.AddComponent<MeshRenderer>();
		BoxCollider box = strike.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(3, 10, 20);
		box.enabled = false;
		storm.showObject = new GameObject[] { strike };
	}

	static PositionMoveBoss.BossSkill Skill(PositionMoveBoss.BossSkillTypes type, string name, ColliderEnter hit, ParticleSystem emit, float check, float show)
	{
		PositionMoveBoss.BossSkill skill = new PositionMoveBoss.BossSkill();
		skill.bossSkillType = type;
		skill.attackName = name;
		skill.attackCollider = hit != null ? new ColliderEnter[] { hit } : new ColliderEnter[0];
		skill.colliderCheckTime = check;
		skill.colliderShowTime = show;
		skill.showEmit = emit;
		skill.emitTime = 0.3f;
		skill.showEmitTime = 1;
		skill.playerSound = new string[] { "horn", "bombexplode" };
		return skill;
	}

	static ArticleChance Chance(ArticleType type, float chance, int count, Gold gold)
	{
		ArticleChance article = new ArticleChance();
		article.name = type;
		article.chance = chance;
		article.count = count;
		article.haveObject = gold != null ? new GameObject[] { gold.gameObject } : new GameObject[0];
		return article;
	}

	static ObjectState State(Vector3 position)
	{
		return new ObjectState(position, new Quaternion(0, 0, 0, 1), new Vector3(1, 1, 1));
	}

	static GameObject Trigger(string name, Vector3 position, Vector3 size)
	{
		GameObject go = Go(name, position);
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = size;
		return go;
	}

	static GameObject Go(string name, Vector3 position)
	{
		return Go(name, null, position);
	}

	static GameObject Go(string name, Transform parent, Vector3 localPosition)
	{
		return Prefabs.Go(name, parent, localPosition);
	}
}
