/*
 * Drives the shop through its button handlers, each sent as "send MainShop <method>", and reads
 * gold, money, levels and saved prefs through ZGameClass and PlayerPrefs after every step.
 * OpenShop reaches the shop the way a first run does, so each test starts from the save that Logo
 * writes. The last test plays clips through the ZSound singleton and checks that the music and
 * effects states survive a scene load.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The shop (units, army size, upgrades, leaving), its purchases, and the scene sound.</summary>
public class ShopTests
{
	/// <summary>
	/// The language index for the ShowText lookups, so each expected text matches whichever
	/// language Logo chose.
	/// </summary>
	static int Language { get { return (int)ZGameClass.gameLanguage; } }

	// A first run as the player makes it: Logo, Menu, level 0, Shop.
	static MainShop OpenShop()
	{
		Engine.LoadSceneNow("Logo");
		Engine.Run(0.2f);
		Commands.Run("send Menu SelectLevel 0");
		Engine.Run(0.5f);
		return Object.FindObjectOfType(typeof(MainShop)) as MainShop;
	}

	static void Send(string method)
	{
		Commands.Run("send MainShop " + method);
	}

	[Fact]
	public void Shop_trades_units_for_gold_raises_the_army_cap_and_upgrades_for_money()
	{
		Run.Fresh();
		MainShop shop = OpenShop();
		// The receive panel is already at its target position when the shop opens.
		Assert.Equal(shop.panelReceive.to, shop.panelReceive.transform.localPosition);
		Send("ButtonReceive");
		Assert.Equal(150, ZGameClass.GetGold());

		Send("AddPlayer0");
		Send("AddPlayer2");
		Send("ReducePlayer2");
		// Unit 0 costs 30 and unit 2 costs 50; removing unit 2 gives back 25. That leaves 150 − 30
		// − 50 + 25 = 95.
		Assert.Equal(150 - 30 - 50 + 25, ZGameClass.GetGold());
		Assert.Equal(1, PlayerPrefs.GetInt("havePlayer0Count"));
		Assert.Equal("1/6", shop.showHavePlayerNumber.text);
		Send("AddPlayer2");
		Send("AddPlayer2");
		// From 95 the first unit 2 leaves 45, and the second is refused for want of 50, which the
		// message reports.
		Assert.Equal(45, ZGameClass.GetGold());
		Assert.Equal(ShowText.GetShopText(Language, 9) + 50 + ShowText.GetShopNext(Language, 0), shop.shopMessage.showText.text);

		Send("AddMax");
		// With only 45 gold the cap stays at 6; the two raises that follow take exactly the 2500
		// gold and lift it to 12.
		Assert.Equal(6, ZGameClass.GetHavePlayerNumber());
		ZGameClass.SetGold(2500);
		Send("AddMax");
		Send("AddMax");
		Assert.Equal(12, PlayerPrefs.GetInt("maxPlayNumber"));
		Assert.Equal(0, ZGameClass.GetGold());

		Send("UpdatePlayer0");
		// With no money the upgrade is refused and shop text 3 is shown; with 5 money it costs all
		// 5, and the level shown is the stored level plus one.
		Assert.Equal(0, ZGameClass.GetPlayerLevel(0));
		Assert.Equal(ShowText.GetShopText(Language, 3), shop.shopMessage.showText.text);
		ZGameClass.SetMoney(5);
		Send("UpdatePlayer0");
		Assert.Equal(0, ZGameClass.GetMoney());
		Assert.Equal(1, PlayerPrefs.GetInt("player0Level"));
		Assert.Equal("LV.2", shop.showLevel[0].showLevel.text);

		Send("ShowInf1");
		Assert.True(shop.showInformation[1].gameObject.active);
		// Showing one unit's information panel hides the others.
		Assert.False(shop.showInformation[0].gameObject.active);
	}

	[Fact]
	public void Shop_starts_only_with_an_army_hands_it_to_the_game_and_goes_back_to_the_menu()
	{
		Run.Fresh();
		MainShop shop = OpenShop();
		Send("ButtonStart");
		Assert.Equal(ShowText.GetShopText(Language, 5), shop.showMessage.showText.text);
		Assert.Equal("Shop", Application.loadedLevelName);

		Send("ButtonReceive");
		Send("AddPlayer1");
		Send("AddPlayer1");
		Send("BackButton");
		Engine.Step();
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, ZGameClass.menuShowPanel);

		Commands.Run("send Menu SelectLevel 0");
		Engine.Run(0.1f);
		Send("ButtonStart");
		// The army bought before going back is still handed over; Start then loads ToNull with
		// Game as its target.
		Assert.Equal(new[] { 0, 1, 2, 2 }, ZGameClass.haveSelectPlayerList);
		Assert.Equal("ToNull", Application.loadedLevelName);
		Assert.Equal("Game", ZGameClass.GetToSceneName());
	}

	[Fact]
	public void Purchases_go_to_the_billing_stand_in_which_answers_unpaid()
	{
		Run.Fresh();
		PlayerPrefs.SetString("serial", "910001,0");
		MainShop shop = OpenShop();
		// The serial key is removed once the shop opens, and no gold comes of it.
		Assert.False(PlayerPrefs.HasKey("serial"));
		Assert.Equal(0, ZGameClass.GetGold());

		for (int i = 0; i < 8; i++)
			Send("Buy" + i);
		Assert.Equal(0, ZGameClass.GetGold());
		Assert.Equal(0, ZGameClass.GetMoney());
		// Every refused purchase leaves buyIndext at -1 and shows shop text 3.
		Assert.Equal(-1, ZPurchase.buyIndext);
		Assert.Equal(ShowText.GetShopText(Language, 3), shop.showMessage.showText.text);

		// Once the billing answers paid, Buy0 grants 500 gold.
		ZDK.Paid = true;
		Send("Buy0");
		Assert.Equal(500, ZGameClass.GetGold());
	}

	[Fact]
	public void Sound_plays_named_clips_and_keeps_the_music_and_effects_states()
	{
		Run.Fresh();
		Engine.LoadSceneNow("Logo");
		Engine.Run(0.2f);
		ZSound sound = ZSound.zSound;
		Assert.True(sound.PlaySound("button") > 0);
		// PlaySound returns a value above zero when a clip plays and 0 when effects are off.
		Assert.True(sound.PlaySound("trainBGM", true, SourceType.Bg) > 0);
		AudioSource music = sound.haveBgSource[0];
		Assert.True(music.isPlaying);
		sound.StopSound("trainBGM");
		sound.PlaySound("trainBGM", true, SourceType.Bg);
		// Stopping and playing the music again brings its volume back to 0.5.
		Assert.Equal(0.5f, music.volume);

		sound.SetSourceState(SourceType.Fx, 0);
		Assert.Equal(0f, sound.PlaySound("button"));
		sound.SetSourceState(SourceType.Bg, 0);
		Assert.False(music.isPlaying);

		Engine.LoadSceneNow("Menu");
		Assert.Equal(0, ZSound.zSound.GetSourceState(SourceType.Bg));
		Assert.Equal(0, ZSound.zSound.GetFxState());
		// Both states are still 0 after the Menu load, and the music state is saved as BgState.
		Assert.Equal(0, PlayerPrefs.GetInt("BgState"));
	}
}
