using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class CombatScratch
{
	readonly ITestOutputHelper o;
	public CombatScratch(ITestOutputHelper o) { this.o = o; }
	void C(string keys) { foreach (char k in keys) { Engine.PressKey(k == 'A' ? KeyCode.A : KeyCode.D); Engine.Run(0.5f); } Engine.Run(1.5f); }
	void Dump(string tag)
	{
		string s = tag + " t=" + Time.time.ToString("0.0") + " GS=" + ZGameClass.GameState + " gold=" + ZGameClass.GetGold() + " | ";
		foreach (PlayersProperty p in Engine.Objects.Select(g => g.GetComponent<PlayersProperty>()).Where(x => x != null))
			s += p.name.Replace("(Clone)", "") + "[" + p.team + "] x=" + p.transform.position.x.ToString("0.0") + " y=" + p.transform.position.y.ToString("0.0") + " hp=" + p.hp + (p.isDie ? " D" : "") + (p.gameObject.active ? "" : " off") + "; ";
		System.IO.File.AppendAllText("/tmp/combat/out.txt", s + "\n");
	}
	[Fact]
	public void Explore()
	{
		Run.Fresh(); System.IO.File.WriteAllText("/tmp/combat/out.txt", ""); Engine.Log = x => { if (!x.StartsWith("Exit_Other") && !x.StartsWith("NowHave") && !x.StartsWith("ComboCheck")) System.IO.File.AppendAllText("/tmp/combat/out.txt", "  log: " + x + "\n"); };
		Commands.Run("play 2 0 1 2");
		Engine.Run(3.2f);
		Dump("start");
		for (int i = 0; i < 4; i++) { C("AAAD"); Dump("M"); }
		for (int i = 0; i < 10; i++) { C("DDAD"); Dump("T"); }
		for (int i = 0; i < 6; i++) { C("AAAD"); Dump("M"); }
	}
}
