/// <summary>
/// Holds five jagged string tables, start, skill0, skill1, normal and die, each stored as the
/// constructor receives it.
/// </summary>
public class BossShowText
{
	public string[][] start;
	public string[][] skill0;
	public string[][] skill1;
	public string[][] normal;
	public string[][] die;

	public BossShowText(string[][] Start, string[][] Skill0, string[][] Skill1, string[][] Normal, string[][] LowHp, string[][] Die)
	{
		start = Start;
		skill0 = Skill0;
		skill1 = Skill1;
		normal = Normal;
		die = Die;
	}
}
