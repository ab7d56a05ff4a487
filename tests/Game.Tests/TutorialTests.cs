using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The tutorial levels 0-2 (PlayTeaching and its prompts, hint voices, the oath) and the speech (ShowSay, ShowPataText).</summary>
public class TutorialTests
{
	/// <summary>As `play LEVEL SLOT...` does, with the sound on (Logo's first run) and English chosen.</summary>
	static PlayTeaching Play(string levelAndArmy)
	{
		Run.Fresh();
		PlayerPrefs.SetInt("BgState", 1);
		PlayerPrefs.SetInt("FxState", 1);
		ZGameClass.gameLanguage = GameLanguage.EN;
		Commands.Run("play " + levelAndArmy);
		return Object.FindObjectOfType(typeof(PlayTeaching)) as PlayTeaching;
	}

	/// <summary>Drum hits 0.5 s apart (A = PATA, D = PON), then a rest.</summary>
	static void Hits(string keys, float rest)
	{
		foreach (char key in keys)
		{
			Engine.PressKey(key == 'A' ? KeyCode.A : KeyCode.D);
			Engine.Run(0.5f);
		}
		Engine.Run(rest);
	}

	static bool Played(string clip)
	{
		return ZSound.zSound.haveClip.Cast<ZGameClass.AudioValue>().Any(v => v.name == clip);
	}

	static string Text0(int i) { return ShowText.GetPlayerTeachingText_0(i, 0); }
	static string Text1(int i) { return ShowText.GetPlayerTeachingText_1(i, 0); }

	[Fact]
	public void Level0_PromptsFollowTheHitsTheVoiceHintsAndTheNewUnitSpeaks()
	{
		PlayTeaching teach = Play("0");
		UILabel prompt = teach.changeState.showLabel;
		Engine.Run(3.5f);
		Assert.Equal(Text0(0), prompt.text);
		Hits("D", 0.5f);
		Assert.Equal(Text0(0), prompt.text);
		Hits("A", 0.5f);
		Assert.Equal(Text0(1), prompt.text);
		Hits("D", 7);
		Assert.True(Played("train_patapatapatapon"));
		Assert.Equal(Text0(2) + "PATA   PATA   PATA   PON", prompt.text);

		// the march as typed: a right beat turns green, a wrong one red, a hit too soon asks to slow down
		Hits("AA", 0);
		Assert.Equal(Text0(2) + "[12ff00]PATA[-]   [12ff00]PATA[-]   PATA[-]   PON[-]   ", prompt.text);
		Engine.Run(1);
		Engine.PressKey(KeyCode.D);
		Engine.Run(0.1f);
		Assert.Equal(Text0(2) + "[ff0000]PATA[-]   PATA[-]   PATA[-]   PON[-]   ", prompt.text);
		Engine.PressKey(KeyCode.A);
		Engine.Run(0.1f);
		Assert.Equal(Text0(30), prompt.text);
		Engine.Run(3);
		Hits("AAAD", 0);
		Assert.Equal(Text0(6), prompt.text);
		Hits("A", 0.1f);
		Assert.Equal(Text0(32), prompt.text);

		// marching on, the army comes near the knife thrower: its lines, the card, and it joins
		Engine.Run(3);
		HashSet<string> said = new HashSet<string>(), knife = new HashSet<string>(ShowText.GetKnifeText(0));
		while (!knife.IsSubsetOf(said) && Time.time < 150)
		{
			foreach (char key in "AAAD....")
			{
				if (key != '.')
					Engine.PressKey(key == 'A' ? KeyCode.A : KeyCode.D);
				for (int i = 0; i < 25; i++)
				{
					Engine.Step();
					said.UnionWith(teach.showSay.showSayList.Where(s => s.isShow).Select(s => s.showLabel.text));
				}
			}
		}
		Assert.Subset(said, knife);
		Assert.Equal(ShowText.GetCardLabelShow(0), teach.showCard.showLabel.text);
		Assert.True(teach.ponPosition.enabled);
	}

	[Fact]
	public void Levels1And2_MarchAndAttackLessonsCorrectionsAndTheOath()
	{
		PlayTeaching teach = Play("1 0");
		UILabel prompt = teach.changeState.showLabel;
		// the intro movie's end (MovieEndEvent) starts the march hint voice
		Engine.Run(9.5f);
		Assert.True(Played("train_patapatapatapon"));
		Assert.Equal(Text1(0) + "PATA   PATA   PATA   PON", prompt.text);
		Hits("AAAD", 2);
		Assert.Equal(Text1(1) + "PATA   PATA   PATA   PON", prompt.text);
		Hits("AAAD", 1.5f);
		Hits("AAAD", 1.5f);
		Assert.Equal(Text1(2) + "PON   PON   PATA   PON", prompt.text);
		Hits("DDAD", 1.5f);
		Hits("DDAD", 0);
		Assert.Contains(prompt.text, new[] { Text1(20), Text1(21) });

		// too soon after a command, or a beat too soon
		Hits("A", 0.1f);
		Assert.Equal(Text0(32), prompt.text);
		Engine.Run(2.5f);
		Engine.PressKey(KeyCode.A);
		Engine.Run(0.1f);
		Engine.PressKey(KeyCode.A);
		Engine.Run(0.1f);
		Assert.Equal(Text0(30), prompt.text);

		// won: the next-level button brings the oath, a hit on it goes on to level 2's shop
		Engine.PressKey(KeyCode.Alpha3);
		Engine.Run(5);
		Commands.Run("send GUICamera NextLevelButton");
		Assert.True(teach.oathObject.active && teach.collider.enabled);
		Assert.StartsWith("God of contract", ShowText.GetOath(0));
		Assert.Equal("Game", Application.loadedLevelName);
		Commands.Run("send PlayTeaching HitOath");
		Engine.Run(1.5f);
		Assert.Equal("Shop", Application.loadedLevelName);
		Assert.Equal(2, ZGameClass.level);

		// level 2 shows march or attack by the enemy's distance; HitTimeSlow hears a late command (its text needs the
		// correction state, which the drums only reach with the combo already broken: set here)
		teach = Play("2 0");
		Engine.Run(3.5f);
		Assert.Equal(Text1(20), teach.changeState.showLabel.text);
		Hits("AAAD", 2.6f);
		teach.showIndext = 7;
		Engine.Run(0.3f);
		Assert.Equal(31, teach.showTextIndext);
	}

	[Fact]
	public void Speech_TheArmyAndTheEnemiesSpeakInTheChosenLanguageAndTheChantFollowsTheDrums()
	{
		PlayTeaching teach = Play("2 0");
		ShowSay say = teach.showSay;
		UILabel chant = (Object.FindObjectOfType(typeof(ShowPataText)) as ShowPataText).showLabel;
		Engine.Run(1);
		Assert.Contains(say.enemySayLabel.text, ShowText.NpcLevelText((int)LevelOptation.LevelTypes[2], 0));
		Engine.Run(4.5f);
		Assert.Equal(ShowText.GetShowPaText(0, 0) + "\n" + ShowText.GetShowPonText(0, 0), chant.text);
		Hits("AA", 0);
		Assert.Equal(ShowText.GetShowPaText(0, 2) + "\n" + ShowText.GetShowPonText(0, 0), chant.text);
		Hits("AD", 0.2f);
		Assert.Equal(ShowText.GetShowPaText(0, 4) + "\n" + ShowText.GetShowPonText(0, 0), chant.text);
		Assert.Contains(say.showSayLabel.text, ShowText.PlayerMoveText_En);
	}
}
