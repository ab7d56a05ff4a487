using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class TutorialTests
{
	readonly ITestOutputHelper o;
	public TutorialTests(ITestOutputHelper o) { this.o = o; }

	void P(PlayTeaching t, string w) { o.WriteLine(w + " t=" + Time.time + " idx " + t.showIndext + " ti " + t.showTextIndext + " pi " + t.nextPlayerTime + " hc "+ " | " + t.changeState.showLabel.text.Replace("\n"," ") + " | say:" + t.showSay.showSayLabel.text + " | enemy:" + t.showSay.enemySayLabel.text + " fx:" + string.Join(",", ZSound.zSound.haveFxSource.Where(s => s.isPlaying).Select(s => s.clip.name))); }
	void C(PlayTeaching t, string keys, float rest = 1.5f) { foreach (char k in keys) { Engine.PressKey(k == 'A' ? KeyCode.A : KeyCode.D); Engine.Run(0.5f); } Engine.Run(rest); P(t, keys); }

	[Fact]
	public void Explore()
	{
		Run.Fresh();
		PlayerPrefs.SetInt("BgState", 1);
		PlayerPrefs.SetInt("FxState", 1);
		ZGameClass.gameLanguage = GameLanguage.EN;
		Commands.Run("play 1");
		PlayTeaching t = Object.FindObjectOfType(typeof(PlayTeaching)) as PlayTeaching;
		Engine.Run(3.5f); P(t, "start");
		Engine.Run(6f); P(t, "idle");
		C(t, "AAAD"); C(t, "AAAD"); C(t, "AAAD"); C(t, "AAAD");C(t, "AAAD");
		C(t, "DDAD"); C(t, "DDAD"); C(t, "DDAD"); 
		Engine.PressKey(KeyCode.A); Engine.Run(0.1f); Engine.PressKey(KeyCode.A); Engine.Run(0.3f); P(t, "fast");
		Engine.Run(2.5f); P(t, "after");
		C(t, "AAAD", 0.5f); C(t, "AAAD", 1.5f); P(t, "hitfast");
		Engine.Run(2.5f); P(t, "after");
		for (int i = 0; i < 10; i++) C(t, "AAAD");
		Engine.PressKey(KeyCode.Alpha3); Engine.Run(5f); P(t, "won");
		Commands.Run("send GUICamera NextLevelButton");
		Engine.Run(0.1f);
		o.WriteLine("oath " + t.oathObject.active + " " + t.collider.enabled);
		Commands.Run("send PlayTeaching HitOath");
		Engine.Run(0.5f);
		o.WriteLine("oath " + t.oathObject.active + " " + Application.loadedLevelName);
		Engine.Run(1f);
		o.WriteLine("scene " + Application.loadedLevelName + " " + ZGameClass.level);
	}
}
