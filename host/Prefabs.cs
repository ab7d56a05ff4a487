using UnityEngine;

/// <summary>The prefabs the Game scene and its levels clone (units, enemies, gold, arrows, label templates), made as assets with Engine.MakePrefab.</summary>
public static class Prefabs
{
	/// <summary>SceneStart.playerPrefabs: 0 flag bearer, 1 knife thrower, 2 archer, 3 shield. Units face Left, which the
	/// scripts move toward +x, where the enemy is; but the archer faces Right, since its script shoots along +x only for Right
	/// (PositionMoveArche.ArcheAttack; it then steps back on an attack, as a bowman may). The knife thrower's melee closes in
	/// only facing Left, so it keeps Left, and its fever knives fly along -x as PositionMoveKnife.CritAttackTime has it.</summary>
	public static GameObject[] Players()
	{
		GameObject arrow = Arrow();

		PositionMoveFlag flag = Unit<PositionMoveFlag>("Player_0", "Player", PlayerType.Player, 1, 200, ForwardPosition.Left);
		ColliderEnter around = Trigger("Around", flag.transform, new Vector3(6, 0, 0), new Vector3(16, 4, 2));
		around.Name = "Collider_AttackAround";
		around.SctiptToMethod = flag;
		around.isShow = true;

		PositionMoveKnife knife = Unit<PositionMoveKnife>("Player_1", "Player", PlayerType.Watch, 1, 140, ForwardPosition.Left);
		knife.attackColldier = new ColliderEnter[] { Attack(knife, 0.8f) };
		knife.arrowPrefab = arrow;
		knife.arrowCount = 1;
		knife.arrowStartPoint = Go("ArrowStart", knife.transform, new Vector3(0.3f, 1.5f, 0));

		PositionMoveArche archer = Unit<PositionMoveArche>("Player_2", "Player", PlayerType.Archer, 1, 120, ForwardPosition.Right);
		archer.attackColldier = new ColliderEnter[] { Attack(archer, 0.8f) };
		archer.arrowPrefab = arrow;
		archer.arrowCount = 3;
		archer.arrowStartPoint = Go("ArrowStart", archer.transform, new Vector3(0.3f, 1.5f, 0));
		archer.attackDistance = 8;

		PositionMoveShield shield = Unit<PositionMoveShield>("Player_3", "Player", PlayerType.Shield, 1, 350, ForwardPosition.Left);
		shield.attackColldier = new ColliderEnter[] { Attack(shield, 0.8f) };
		shield.shieldShow = Go("Shield", shield.transform, new Vector3(0.5f, 1, 0));
		shield.playerProperty.shieldShow = shield.shieldShow.AddComponent<MeshRenderer>();
		shield.playerProperty.showHarmaTime = 1;
		shield.ferverSize = 1.2f;
		shield.playerProperty.defense = 2;

		GameObject[] players = new GameObject[] { flag.gameObject, knife.gameObject, archer.gameObject, shield.gameObject };
		foreach (GameObject player in players)
			Engine.MakePrefab(player);
		return players;
	}

	/// <summary>A foot soldier of the other side, who drops a coin when he falls; index is its StateIndext (the DefendLevel
	/// prefab index). Index 1 is armed: a shield (defence 2) and, in weapon state 1, +30 hp and +5 force.</summary>
	public static GameObject Enemy(int index)
	{
		PositionMove move = Unit<PositionMove>("Enemy_" + index, "Npc", PlayerType.Men, -1, 50, ForwardPosition.Right);
		move.playerProperty.power = 5;
		move.playerProperty.StateIndext = index;
		move.playerProperty.haveGold = Coin().gameObject;
		move.moveSpeed = 1;
		move.attackColldier = new ColliderEnter[] { Attack(move, -0.8f) };
		ColliderEnter around = Trigger("Around", move.transform, Vector3.zero, new Vector3(6, 3, 2));
		around.Name = "Collider_AttackAround";
		around.SctiptToMethod = move;
		around.isShow = true;
		EnemyControl control = move.gameObject.AddComponent<EnemyControl>();
		control.playerProperty = move.playerProperty;
		control.positionMove = move;
		control.attackInterval = 2;
		if (index == 1)
		{
			move.playerProperty.defense = 2;
			control.npcState = 1;
			control.showState = new GameObject[] { Go("Weapon0", move.transform, Vector3.zero), Go("Weapon1", move.transform, Vector3.zero) };
			control.eauipentValue = new EquipmentValue[] { new EquipmentValue(0, 0, 0, 0), new EquipmentValue(30, 5, 0, 0) };
		}
		Engine.MakePrefab(move.gameObject);
		return move.gameObject;
	}

	/// <summary>A diamond: a Gold worth one diamond (money) and no gold.</summary>
	public static Gold Diamond()
	{
		Gold diamond = Coin();
		diamond.name = "Diamond";
		diamond.gold = 0;
		diamond.diamond = 1;
		return diamond;
	}

	public static Gold Coin()
	{
		GameObject root = Go("Gold", null, Vector3.zero);
		root.tag = "Gold";
		root.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		Gold gold = root.AddComponent<Gold>();
		gold.gold = 10;
		gold.showType = global::Gold.ShowType.Up;
		gold.startScale = new Vector3(1, 1, 1);
		gold.particles = Go("Particles", root.transform, Vector3.zero).AddComponent<ParticleSystem>();
		Engine.MakePrefab(root);
		return gold;
	}

	public static GameObject Arrow()
	{
		GameObject root = Go("Arrow", null, Vector3.zero);
		root.AddComponent<MeshRenderer>();
		BoxCollider box = root.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(0.3f, 0.3f, 0.3f);
		ArrowMove arrow = root.AddComponent<ArrowMove>();
		arrow.speed = 1;
		arrow.aroundRange = 0.5f;
		arrow.showTime = 0.1f;
		Engine.MakePrefab(root);
		return root;
	}

	/// <summary>A label template to clone; under a parent when the cloning code reads the template's parent.</summary>
	public static UILabel Label(string name, bool withParent)
	{
		GameObject root = Go(name, null, Vector3.zero);
		Transform parent = withParent ? root.transform : null;
		UILabel label = withParent ? Go("Label", parent, Vector3.zero).AddComponent<UILabel>() : root.AddComponent<UILabel>();
		Engine.MakePrefab(root);
		return label;
	}

	/// <summary>A plain GameObject with a MeshRenderer to clone (DieShow icon, say bubble background).</summary>
	public static GameObject Mesh(string name)
	{
		GameObject root = Go(name, null, Vector3.zero);
		root.AddComponent<MeshRenderer>();
		Engine.MakePrefab(root);
		return root;
	}

	internal static T Unit<T>(string name, string tag, PlayerType type, int team, float hp, ForwardPosition forward) where T : PositionMove
	{
		GameObject root = Go(name, null, Vector3.zero);
		root.tag = tag;
		CharacterController controller = root.AddComponent<CharacterController>();
		controller.center = new Vector3(0, 1, 0);
		GameObject model = Go("Model", root.transform, Vector3.zero);
		PlayersProperty property = root.AddComponent<PlayersProperty>();
		property.playerType = type;
		property.team = team;
		property.maxHp = hp;
		property.power = 10;
		property.powerToAttackForce = 1;
		property.meshRender = model.AddComponent<SkinnedMeshRenderer>();
		property.collider = new Collider[] { controller };
		T move = root.AddComponent<T>();
		move.ani = model.AddComponent<Animation>();
		move.controller = controller;
		move.playerProperty = property;
		move.AttackTime = 1;
		move.colliderTime = 0.3f;
		move.critAttackTime = 1.5f;
		move.MoveTime = 2;
		move.pedimentTime = 1;
		move.errorTime = 3;
		move.moveSpeed = 2;
		move.attackDistance = 1.5f;
		move.critAttackDistance = 1.5f;
		move.moveToPediment = 1;
		move.forwardPosition = forward;
		move.attackColldier = new ColliderEnter[0];
		return move;
	}

	/// <summary>The "Attack" child: a trigger box that stays off until an attack turns it on.</summary>
	internal static ColliderEnter Attack(PositionMove owner, float x)
	{
		ColliderEnter attack = Trigger("Attack", owner.transform, new Vector3(x, 1, 0), new Vector3(1.5f, 2, 1));
		attack.Name = "Attack";
		attack.SctiptToMethod = owner;
		attack.startNullSize = true;
		return attack;
	}

	internal static ColliderEnter Trigger(string name, Transform parent, Vector3 position, Vector3 size)
	{
		GameObject go = Go(name, parent, position);
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = size;
		ColliderEnter enter = go.AddComponent<ColliderEnter>();
		enter.boxCollider = box;
		return enter;
	}

	internal static GameObject Go(string name, Transform parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		go.transform.localPosition = localPosition;
		return go;
	}
}
