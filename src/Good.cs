/*
 * Holds a static table of nine GItem entries, each built from three strings stored as name, p and
 * pId. The last entry uses string.Empty for all three fields.
 */
using UnityEngine;

public class Good : MonoBehaviour {

    public static GItem[] haveGitem = new[]{
		
        new GItem("500乖币","2","0102105003" ),
        new GItem("2000乖币","6","0106105003" ),
        new GItem("5000乖币","12","0112105003" ),
        new GItem("8000乖币","18","0118105003" ),
        new GItem("5砖","3","0103105003" ),
        new GItem("10砖","6","0106105003" ),
        new GItem("20砖","10","0110105003" ),
        new GItem("45砖","20","0120105003" ),
        new GItem(string.Empty,string.Empty,string.Empty),

    };

}
public class GItem
{
	public string name = string.Empty;
	public string p = string.Empty;
	public string pId = string.Empty;
	/// <summary>
	/// Copies the three arguments in order into name, p and pId.
	/// </summary>
	public GItem(string PName, string P, string PID)
	{
		name = PName;
		p = P;
		pId = PID;
	}
}
