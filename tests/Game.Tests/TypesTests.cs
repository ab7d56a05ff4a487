using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Rules the game's own added types carry, run through the callers that use them.</summary>
public class TypesTests
{
	/// <summary>The menu's level button opens the shop for an unlocked level and ignores a locked one.</summary>
	[Fact]
	public void ZMenu_OpensTheShopOnlyForAnUnlockedLevel()
	{
		Run.Fresh();
		Engine.LoadSceneNow("Menu");
		Commands.Run("send Menu SelectLevel 5");
		Engine.Run(0.5f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.NotEqual(5, ZGameClass.level);

		Commands.Run("send Menu SelectLevel 0");
		Engine.Run(0.5f);
		Assert.Equal("Shop", Application.loadedLevelName);
		Assert.Equal(0, ZGameClass.level);
	}

	/// <summary>The level music, played under SourceType.BGSound, is on ZSound's music channel, so the music switch (also BGSound) pauses it and saves the state.</summary>
	[Fact]
	public void LevelMusic_IsPausedAndSavedByTheMusicSwitch()
	{
		Run.Fresh();
		Engine.LoadSceneNow("Logo");
		Engine.Run(0.5f);
		Commands.Run("play 2 0");
		Engine.Run(4f);
		AudioSource music = ZSound.zSound.haveBgSource.Single(s => s.isPlaying);
		Assert.StartsWith(LevelOptation.BgName[2], music.clip.name);

		Commands.Run("send GUICamera BgStateButton");
		Engine.Run(0.1f);
		Assert.False(music.isPlaying);
		Assert.Equal(0, ZGameClass.GetBgState());
	}
}
