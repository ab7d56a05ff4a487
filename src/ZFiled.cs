/*
 * Loads, scrambles and saves text files under Application.dataPath. The context-menu methods run
 * the static overloads of the same name on the nowS field, using readPathName, writePathName and
 * keychain.
 */
using UnityEngine;

using System.IO;

public class ZFiled : MonoBehaviour
{
	public string readPathName;
	
	public string writePathName;
	
	public string nowS;
	
	public string keychain;
	
	[ContextMenu("Read")]
	public void Read()
	{
		nowS = Read(readPathName);
	}
	
	[ContextMenu("Write")]
	public void Write()
	{
		Write(writePathName, nowS);
	}
	
	[ContextMenu("Encryption")]
	public void Encryption()
	{
		nowS = Encryption(nowS, keychain);
	}
	[ContextMenu("Decryption")]
	public void Decryption()
	{
		nowS = Decryption(nowS, keychain);
	}
	
	public static string Read(string PathName)
	{
		
		string Str = string.Empty;
		
		// PathName is appended with no separator, so it needs its own leading slash; the lines are
		// joined with their breaks dropped.
		StreamReader Sr = new StreamReader(Application.dataPath + PathName);
		while (!Sr.EndOfStream)
		{
			Str += Sr.ReadLine();
		}
		
		Sr.Close();
		
		return Str;
	}
	
	
	
	public static void Write(string PathName, string WriteBody)
	{
		// CreateText replaces any existing file, and WriteLine adds one line break at the end.
		StreamWriter Sw = File.CreateText(Application.dataPath + PathName);
	
		Sw.WriteLine(WriteBody);
	
		Sw.Close();
	}
	
	public static string Encryption(string Body, string KeyChain)
	{
		char[] ChangeS = Body.ToCharArray(); ;

		char[] ChangeD = new char[ChangeS.Length];
		int[] ChangeR = new int[ChangeS.Length];

		char[] Key = KeyChain.ToCharArray();
		{
			// Each character rises by the sum of all the key's character codes, cut back to 16
			// bits by the char cast: key "ab" adds 195, so 'A' (65) becomes 260. Decryption
			// subtracts the same sum, so the same key gives the text back.
			for (int i = 0; i < ChangeS.Length; i++)
			{
				ChangeR[i] = ChangeS[i];
				for (int j = 0; j < Key.Length; j++)
				{
					ChangeR[i] += Key[j];
				}
			}
		}

		for (int i = 0; i < ChangeS.Length; i++)
		{
			ChangeD[i] = (char)ChangeR[i];
		}

		return new string(ChangeD);
	}
	
	public static string Decryption(string Body, string KeyChain)
	{
		char[] ChangeS = Body.ToCharArray(); ;

		char[] ChangeD = new char[ChangeS.Length];
		int[] ChangeR = new int[ChangeS.Length];

		char[] Key = KeyChain.ToCharArray();
		{
			for (int i = 0; i < ChangeS.Length; i++)
			{
				ChangeR[i] = ChangeS[i];
				for (int j = 0; j < Key.Length; j++)
				{
					ChangeR[i] -= Key[j];
				}
			}
		}

		for (int i = 0; i < ChangeS.Length; i++)
		{
			ChangeD[i] = (char)ChangeR[i];
		}

		return new string(ChangeD);
	}
}
