// Stand-in for ZDK, the game's native device SDK facade (billing, share, movie player, pause/quit). There are no
// device SDKs here: billing answers unpaid, the movie player has no video, share posts nowhere. Answers go back
// as a native plugin's would, by message to a named object (Engine.SendMessageTo), at once.
using UnityEngine;

public static class ZDK
{
	// Only tests set this: when true, purchases report success instead of failure.
	public static bool Paid;

	// --- billing: every call answers through the "ZPurchase" object ---
	public static void StartPurchaseMM() { }

	public static void Init91SDK() { }

	public static void Purchase(string code) { Answer(); }

	public static void PurchaseMM(string code) { Answer(); }

	public static void PurchaseThree(string name, string price, string pId, int index) { Answer(); }

	public static void PurchaseWo(int index) { Answer(); }

	public static void PurchaseGfan(int index) { Answer(); }

	public static void PurchaseBaidu(int index) { Answer(); }

	public static void Get91PaySerial(int index) { Answer(); }

	public static void Check91PaySuccess(string serial)
	{
		Engine.SendMessageTo("ZPurchase", "Check91PaySuccess", Paid ? "true" : "false");
	}

	static void Answer()
	{
		Engine.SendMessageTo("ZPurchase", Paid ? "PurchaseSuccess" : "PurchaseFailed", "");
	}

	// --- movie player: no video ---
	// Mode "0" (the intro movies) ends on the next frame, after the scene's Starts (a played movie ends later than the
	// scene's start), on the "Movies" object; mode "1" (the help movie) shows nothing and must not end the intro's ShowMovies.
	public static void MoviePlay(string name, string mode)
	{
		if (mode == "0") Engine.nextFrame.Add(() => Engine.SendMessageTo("Movies", "MovieEnd", ""));
	}

	// --- share: posts nowhere and reports the post as sent to the "Share" object ---
	public static void StartSinaWeibo(string appKey, string appSecret, string redirectUrl, string text, string imagePath)
	{
		Engine.SendMessageTo("Share", "UpdateSinaMessage", "true");
	}

	public static void StartTwitter() { Engine.SendMessageTo("Share", "UpdateSinaMessage", "true"); }

	public static void ShareFaceBook() { Engine.SendMessageTo("Share", "UpdateSinaMessage", "true"); }

	// --- pause / quit ---
	public static void Nd_Pause() { }

	public static void Nd_QuitGame() { Application.Quit(); }
}
