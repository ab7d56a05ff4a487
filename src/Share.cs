/*
 * Handles result callbacks from a sharing plug-in through ZDKListenInterface and reports the
 * outcome to whichever of ZMenu or GUICamera is assigned. Start keeps the object alive across
 * scene loads, writes showTexture as a PNG into persistentDataPath, and reads whether a share has
 * happened before. Only the Sina callbacks have behaviour; the Tencent, Facebook and ad callbacks
 * are empty.
 */
using UnityEngine;
using System.IO;

public class Share : MonoBehaviour, ZDKListenInterface
{
	public Texture2D showTexture;
	public int haveShare;
	public ZMenu zMenu;
	public GUICamera guiCamera;
	public int shareLevel = -1;
	//---------------------------//
	void Start()
	{
		DontDestroyOnLoad(gameObject);
		byte[] bytes = showTexture.EncodeToPNG();  
		File.WriteAllBytes(Application.persistentDataPath + "/300_450.png", bytes);
		haveShare = PlayerPrefs.GetInt("HaveShare");
	}
	void Update()
	{
	}
	public void StartSinaWeibo(string State)
	{
		if (State == "false")
		{
			print("StartSinaWeibo:" + State);
		}
	}
	public void UpdateSinaMessage(string State)
	{
		Color txtcl = Color.white;
		string getStr = string.Empty;
		// On failure a red message is shown and no reward or level flag changes.
		if (State == "false")
		{
			getStr = ShowText.ShareRes(2);
			txtcl = Color.red;
		}
		else if (State == "true")
		{
			// A level set through SetShareLevel pays 50 gold only while its share string is still
			// "0"; marking it "1" stops a second payout.
			if (shareLevel != -1)
			{
				string levelStr = ZGameClass.GetShareString(shareLevel);
				if (levelStr == "0")
				{
					ZGameClass.SetShareString(shareLevel, "1");
					ZGameClass.ChangeGold(50);		//任务加钱
				}
			}
			txtcl = Color.green;
			// The first successful share is stored in PlayerPrefs, so this branch runs once per
			// saved profile and later shares take the else branch.
			if (haveShare == 0)
			{
				haveShare = 1;
				PlayerPrefs.SetInt("HaveShare", haveShare);
				getStr = ShowText.ShareRes(1);
				ZGameClass.ChangeMoney(-5);
			}
			else
			{
				getStr = ShowText.ShareRes(0);
			}
		}
		if (zMenu != null)
		{
			zMenu.ShowMessage(getStr, txtcl);
		}
		if (guiCamera != null)
		{
			guiCamera.ShowMessage(getStr, txtcl, State == "true");
		}
	}

	public void StartTencentWeibo(string State)
	{
	}
	public void UpdateTencentMessage(string State)
	{
	}

	public void StartFaceBook(string State)
	{
	}
	public void UpdateFacebookMessage(string State)
	{
	}
	public void SetCallBackObject(string Name)//空函数
	{
	}

	public void setupAds(string State)
	{
		
	}

	public void SetShareLevel(int State)
	{
		shareLevel = State;
	}
}
