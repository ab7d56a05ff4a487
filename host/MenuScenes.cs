/*
 * Creates the objects of each non-game scene from code. Each static builder makes bare
 * GameObjects, adds the scripts that scene runs, and fills their public fields with child objects,
 * labels and numbers. All the helpers at the end go through Go, so every object is named and
 * placed under a parent when one is given. Logo and Shop call Persistent first, which adds
 * ZPurchase and Share only when none exists yet. Menu and Shop each make a new ZSound, and Try
 * builds nothing.
 */
using UnityEngine;

/// <summary>Builds the scenes around the game: Logo, Menu, ToNull, Shop and Try, with blank placeholders for art and UI.</summary>
public static class MenuScenes
{
	public static void Logo()
	{
		Persistent();
		// 24 matches the 24 Level_N scenes that HostScenes registers and the 24 entries in each
		// LevelOptation table.
		Go("Logo").AddComponent<LogoTo>().allLevelCount = 24;
	}

	public static void Menu()
	{
		Sound();
		ZMenu menu = Go("Menu").AddComponent<ZMenu>();
		// Gos names the two children Panel0 and Panel1, both under the menu object.
		menu.showPanel = Gos("Panel", 2, menu.transform);
		menu.showMessageLabel = Label("Message", menu.transform);
		Go("LockDate").AddComponent<LockDate>().endDate = new int[] { 2027, 12, 18 };
	}

	public static void ToNull()
	{
		Go("ToNull").AddComponent<NullToNull>();
	}

	public static void Try()
	{
	}

	public static void Shop()
	{
		Persistent();
		Sound();
		MainShop shop = Go("MainShop").AddComponent<MainShop>();
		Transform ui = Go("ShopUI").transform;
		shop.showSceneTitle = Label("SceneTitle", ui);
		shop.goldLabel = Label("Gold", ui);
		shop.moneyLabel = Label("Money", ui);
		shop.showHavePlayerNumber = Label("HavePlayerNumber", ui);
		shop.receiveText = Label("ReceiveText", ui);
		shop.addMaxButton = Sprite("AddMax", ui);
		shop.startButton = new UISprite[] { Sprite("Start", ui) };
		// Three entries, matching the three slots that the loop below fills in each per-slot
		// array.
		shop.playerPay = new int[] { 30, 40, 50 };
		shop.showPlayerMesh = new MeshRenderer[3];
		shop.havePlayerCount = new UILabel[3];
		shop.showLevel = new UpdateLevel[3];
		shop.buyShow = new ZRotation[3];
		shop.showBg = new ZRotation[3];
		shop.showInformation = new ShowInformation[3];
		// Slot i gets its own mesh, count label, UpdateLevel with Level and Count labels, two
		// ZRotation objects, and a ShowInformation whose showIndext is i, so slot 2 reads index 2.
		for (int i = 0; i < 3; i++)
		{
			shop.showPlayerMesh[i] = Go("PlayerMesh" + i, ui).AddComponent<MeshRenderer>();
			shop.havePlayerCount[i] = Label("HavePlayerCount" + i, ui);
			UpdateLevel update = Go("UpdateLevel" + i, ui).AddComponent<UpdateLevel>();
			update.showLevel = Label("Level", update.transform);
			update.showCount = Label("Count", update.transform);
			shop.showLevel[i] = update;
			shop.buyShow[i] = Go("BuyShow" + i, ui).AddComponent<ZRotation>();
			shop.showBg[i] = Go("ShowBg" + i, ui).AddComponent<ZRotation>();
			// Only the slot backgrounds start inactive; the BuyShow rotations stay active.
			shop.showBg[i].gameObject.SetActiveRecursively(false);
			ShowInformation information = Go("Information" + i, ui).AddComponent<ShowInformation>();
			information.showIndext = i;
			information.showInf = Label("Text", information.transform);
			shop.showInformation[i] = information;
		}
		shop.showIcon = Gos("Icon", 5, ui);
		shop.shopForm = Gos("ShopForm", 8, ui);
		shop.showShopSceBg = Gos("ShopSceBg", 8, ui);
		shop.showGold = Gos("FlyGold", 2, ui);
		shop.showMoney = Gos("FlyMoney", 2, ui);
		// The flying gold and money objects and the eight scene backgrounds also start hidden.
		foreach (GameObject fly in shop.showGold)
			fly.SetActiveRecursively(false);
		foreach (GameObject fly in shop.showMoney)
			fly.SetActiveRecursively(false);
		foreach (GameObject bg in shop.showShopSceBg)
			bg.SetActiveRecursively(false);
		shop.goldObject = Go("GoldObject", ui);
		shop.moneyObject = Go("MoneyObject", ui);
		shop.waitCollider = Go("WaitCollider", ui);
		shop.showMessage = Message("ShowMessage", ui);
		shop.shopMessage = Message("ShopMessage", ui);
		// Both panels start 640 units off the origin, one below and one above, because Tween
		// places each at its from position; the tween then moves it to the origin.
		shop.shopTweenPosition = Tween("ShopPanel", ui, new Vector3(0, -640, 0), Vector3.zero);
		shop.panelReceive = Tween("PanelReceive", ui, new Vector3(0, 640, 0), Vector3.zero);

		ShowGoldChange goldChange = Go("ShowGoldChange", ui).AddComponent<ShowGoldChange>();
		// Two rows, Change0 and Change1, each at speed 1, are appended to the component's
		// showList.
		for (int i = 0; i < 2; i++)
		{
			ChangeShowType row = new ChangeShowType();
			row.showLabel = Label("Change" + i, goldChange.transform);
			row.speed = 1;
			goldChange.showList.Add(row);
		}
		shop.showGoldChange = goldChange;

		ShowAni ani = Go("ShowAni", ui).AddComponent<ShowAni>();
		ani.meshRenderer = Go("AniMesh", ani.transform).AddComponent<MeshRenderer>();
		ani.showTexture = new Texture2D[] { new Texture2D(4, 4) };
		ani.speed = 2;
		ani.showState = Go("AniState", ani.transform).AddComponent<ZState>();
		// The two states share rotation and scale and differ only in height: the origin, then 100
		// units down.
		ani.showState.haveState = new ObjectState[] { State(Vector3.zero), State(new Vector3(0, -100, 0)) };
		ani.showBuyLabel = Label("BuyLabel", ani.transform);
		shop.showAni = ani;
	}

	/// <summary>ZPurchase and Share come from Logo and persist; a start past Logo makes them here.</summary>
	public static void Persistent()
	{
		// Each type check adds a copy only when none is found, so copies that Logo made and that
		// are still alive are reused.
		if (Object.FindObjectOfType(typeof(ZPurchase)) == null)
			Go("ZPurchase").AddComponent<ZPurchase>();
		if (Object.FindObjectOfType(typeof(Share)) == null)
			Go("Share").AddComponent<Share>().showTexture = new Texture2D(4, 4);
	}

	static void Sound()
	{
		ZSound sound = Go("ZSound").AddComponent<ZSound>();
		sound.haveAudioSource = Go("AudioSource", sound.transform).AddComponent<AudioSource>();
	}

	/// <summary>
	/// Without a parent the object stays at the scene root, and its position is left at the
	/// default.
	/// </summary>
	static GameObject Go(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		return go;
	}

	static GameObject[] Gos(string name, int count, Transform parent)
	{
		GameObject[] list = new GameObject[count];
		for (int i = 0; i < count; i++)
			list[i] = Go(name + i, parent);
		return list;
	}

	static UILabel Label(string name, Transform parent)
	{
		return Go(name, parent).AddComponent<UILabel>();
	}

	static UISprite Sprite(string name, Transform parent)
	{
		return Go(name, parent).AddComponent<UISprite>();
	}

	static ShowMessage Message(string name, Transform parent)
	{
		ShowMessage message = Go(name, parent).AddComponent<ShowMessage>();
		message.showText = Label("Text", message.transform);
		// Both messages built here get the same showTime of 2.
		message.showTime = 2;
		return message;
	}

	static TweenPosition Tween(string name, Transform parent, Vector3 from, Vector3 to)
	{
		TweenPosition tween = Go(name, parent).AddComponent<TweenPosition>();
		tween.from = from;
		tween.to = to;
		// Set here so the object sits at from before any tween runs.
		tween.transform.localPosition = from;
		return tween;
	}

	static ObjectState State(Vector3 position)
	{
		// Quaternion(0, 0, 0, 1) is the identity rotation, and a scale of 1 keeps the object's own
		// size.
		return new ObjectState(position, new Quaternion(0, 0, 0, 1), new Vector3(1, 1, 1));
	}
}
