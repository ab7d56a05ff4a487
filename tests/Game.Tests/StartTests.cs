/*
 * Loads Logo and Menu as a launch would, then checks the first save, the chosen language, the
 * level choice passing through ToNull, and the LockDate expiry. MenuWithEndDate changes the end
 * date after the load but before the first step, so that step checks the new date.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The start: Logo's first run, the level choice through ToNull, and the expiry check.</summary>
public class StartTests
{
	[Fact]
	public void Logo_writes_the_first_save_picks_the_language_and_goes_to_the_menu()
	{
		Run.Fresh();
		// With no lock, the system's language decides; here that comes out as English.
		ZGameClass.LockLanguage = GameLanguage.Null;
		Engine.LoadSceneNow("Logo");
		Engine.Step();
		Assert.Equal(GameLanguage.EN, ZGameClass.gameLanguage);
		// Twenty-five levels with only the first unlocked, and no fever levels unlocked.
		Assert.Equal("1" + new string('0', 24), PlayerPrefs.GetString("LevelUnlock"));
		Assert.Equal(new string('0', 25), PlayerPrefs.GetString("FerverUnlock"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("BgState"));
		Assert.Equal(1, PlayerPrefs.GetInt("FxState"));
		Assert.True(File.Exists(Path.Combine(Engine.PersistentDataPath, "300_450.png")));
		// Logo is still showing at 0.06 s and has moved on to Menu by 0.12 s.
		Engine.Run(0.06f);
		Assert.Equal("Logo", Application.loadedLevelName);
		Engine.Run(0.06f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.NotNull(Object.FindObjectOfType(typeof(ZPurchase)));
		Assert.NotNull(Object.FindObjectOfType(typeof(Share)));

		// A later start keeps the save; the language lock wins over the system's language.
		ZGameClass.LockLanguage = GameLanguage.Ch_S;
		ZGameClass.SetGold(77);
		Engine.LoadSceneNow("Logo");
		Engine.Step();
		Assert.Equal(77, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(GameLanguage.CN, ZGameClass.gameLanguage);
	}

	[Fact]
	public void Menu_opens_only_an_unlocked_level_and_goes_through_ToNull_to_the_shop()
	{
		Run.Fresh();
		Engine.LoadSceneNow("Logo");
		Engine.Run(0.2f);
		Commands.Run("send Menu SelectLevel 1");
		Engine.Run(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
		// Level 1 is still locked, so the menu stays put and no level is set.
		Assert.Equal(-1, ZGameClass.level);

		Commands.Run("send Menu SelectLevel 0");
		// Level 0 loads ToNull at once; one step later ToNull goes on to Shop.
		Assert.Equal("ToNull", Application.loadedLevelName);
		Engine.Step();
		Assert.Equal("Shop", Application.loadedLevelName);
		Assert.Equal(0, ZGameClass.level);
	}

	[Fact]
	public void Expiry_loads_Try_once_today_is_past_the_end_date()
	{
		Run.Fresh();
		DateTime today = DateTime.Today;
		// Yesterday as the end date loads Try; today and any later date keep Menu.
		Assert.Equal("Try", MenuWithEndDate(today.AddDays(-1)));
		Assert.Equal("Menu", MenuWithEndDate(today));
		Assert.Equal("Menu", MenuWithEndDate(new DateTime(today.Year + 1, 1, 1)));
	}

	static string MenuWithEndDate(DateTime end)
	{
		Engine.LoadSceneNow("Menu");
		LockDate lockDate = Object.FindObjectOfType(typeof(LockDate)) as LockDate;
		// Set before the first step so LockDate reads this date when it checks.
		lockDate.endDate = new int[] { end.Year, end.Month, end.Day };
		Engine.Step();
		return Application.loadedLevelName;
	}
}
