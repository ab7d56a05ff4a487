/*
 * Holds the game's shared state in static fields and saves most of it through PlayerPrefs. Most
 * getters load lazily: a marker value in the static field (-1, 0 or an empty string) means the
 * value is not loaded yet, so the first call reads PlayerPrefs and later calls return the cached
 * field. Setters update the field and write the key at the same time. Per-level flags are strings
 * of digit characters indexed by level, read with GetString and edited with ChangeString.
 * LoadScene stores the target name for GetToSceneName and then loads the scene named ToNull.
 */
using UnityEngine;

public static class ZGameClass
{
	/// <summary>
	/// Cached copies of the background and effect sound settings. GetBgState and GetFxState refresh
	/// them from PlayerPrefs on every call.
	/// </summary>
	public static int bgState;
	public static int fxState;
	public static string toSceneName;
	public static bool isOnce;

	/// <summary>
	/// Stays -1 until SetGameState is first called, which also sets Time.timeScale.
	/// </summary>
	public static int GameState = -1;
	//0   - 開始遊戲
	//1   - 遊戲進行
	//2   - 遊戲暫停
	//3   - 遊戲結束
	//11 - 重玩遊戲
	//12 - 進入下一關


	public static int PlayTimes = 0;
	//開始遊戲次數

	public static int level = -1;
	//選玩哪一關

	public static string levelUnlock = string.Empty;
	//用來記錄關卡是否解鎖

	public static string ferverUnlock = string.Empty;
	//用來記錄關卡是否解鎖瘋狂模式

	public static int levelFerverUnlock = -1;
	//用來記錄關卡是否解鎖瘋狂模式

	public static int gold = -1;
	//金幣

	public static int money = -1;
	//遊戲幣

	public static GameLanguage gameLanguage = GameLanguage.Ch_S;
	//遊戲的語言

	public static int maxPlayNumber = 0;
	//遊戲開始最多可以選幾個人玩家

	public static int[] playerLevel = new int[3];
	//每個人玩家的等級

	public static int[] havePlayerCount = new int[3]{ -1, -1, -1 };
	//玩家擁有的張數

	public static System.Collections.Generic.List<int> haveSelectPlayerList = new System.Collections.Generic.List<int> ();
	//遊戲開始選擇的玩家

	public static int shopShowPanel = 0;
	//0 - 商店
	//1 - 抽獎


	public static int menuShowPanel = 0;
	//進入主視呈現的元件

	public static string haveDateLevel = string.Empty;

	public static int shopFormCount = -1;
	//商店已經選購的張數

	public static int toUpdatePlayer = -1;
	//升級的指標


	public static UnlockLevelCondition[] unlockLevelCondition = new UnlockLevelCondition[9]
	{
		new UnlockLevelCondition(8, 0, 0), new UnlockLevelCondition(8, 1, 0), new UnlockLevelCondition(8, 2, 0),
		new UnlockLevelCondition(13, 0, 0), new UnlockLevelCondition(13, 1, 0), new UnlockLevelCondition(13, 2, 0),
		new UnlockLevelCondition(18, 0, 0), new UnlockLevelCondition(18, 1, 0), new UnlockLevelCondition(18, 2, 0)
	};
	//解鎖玩家角色需要滿足的條件

	public static int lostLevel = -1;
	//記錄向下滑動，前個顯示得關卡

	public static int ToIndext = 1;
	//選玩玩家(0:超人  1:蝙蝠俠  2:柯尼斯 )

	public static int Version = 1;
	//變換金幣得比例(0:1變1  1:1變2)

	public static GameLanguage LockLanguage = GameLanguage.Ch_S;

	public static bool isDebug = true;


	/// <summary>
	/// Pairs a sound name with its clip. ZSound keeps these in its clip list, so each named clip is
	/// loaded from Resources only once.
	/// </summary>
	public struct AudioValue
	{
		public string name;
		public AudioClip clip;

		public AudioValue( string StateName, AudioClip StateClip )
		{
			name = StateName;
			clip = StateClip;
		}
	}

	/// <summary>
	/// Maps Version to a rate: 0 gives 1.0, 1 gives 0.5, and any other value gives -1.
	/// </summary>
	public static float GetSwapRate()
	{
		switch (Version)
		{
		case 0:
			return 1.0f;
		case 1:
			return 0.5f;
		default:
			return -1.0f;
		}
	}

	/// <summary>
	/// Returns true only when it starts the named clip; a null Animation or a missing clip returns
	/// false. When Once is true the clip restarts even if it is already playing. When Once is false
	/// a clip that is already playing is left alone, so calling this every frame does not restart
	/// it. StopSameLayer stops other clips on the same layer.
	/// </summary>
	public static bool Play(Animation State, bool Once, string StateName)
	{
		if (State == null)
			return false;
		//避免玩家角色被刪除，後座力持續觸發

		if (Once)
		{
			if (State.GetClip(StateName))
			{
				State.Play(StateName, PlayMode.StopSameLayer);

				return true;
			}
		}
		else
		{
			if (!State.IsPlaying(StateName))
			{
				if (State.GetClip(StateName))
				{
					State.Play(StateName, PlayMode.StopSameLayer);

					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// State 2 freezes time by setting timeScale to 0. Every other state sets it back to 1, so
	/// leaving pause through any other state resumes time-based motion.
	/// </summary>
	public static void SetGameState(int State)
	{
		if (State == 2)
			Time.timeScale = 0.0f;
		else
			Time.timeScale = 1.0f;
		GameState = State;
	}

	/// <summary>
	/// Reads PlayerPrefs on every call; a key that was never set reads as 0.
	/// </summary>
	public static int GetBgState()
	{
		bgState = PlayerPrefs.GetInt("BgState");

		return bgState;
	}

	public static void SetBgState(int State)
	{
		bgState = State;

		PlayerPrefs.SetInt("BgState", bgState);
	}

	public static int GetFxState()
	{
		fxState = PlayerPrefs.GetInt("FxState");

		return fxState;
	}

	public static void SetFxState(int State)
	{
		fxState = State;

		PlayerPrefs.SetInt("FxState", fxState);
	}

	public static void ChangeEmit(ParticleSystem StateSystem, bool State)
	{
		if (StateSystem != null)
		{
			if (State)
				StateSystem.Play();
			else
				StateSystem.Stop();
		}
	}

	/// <summary>
	/// The target name must be stored before ToNull is loaded, because it lives only in the static
	/// toSceneName, which survives the scene change.
	/// </summary>
	public static void LoadScene(string SceneName)
	{
		SetToSceneName(SceneName);

		Application.LoadLevel ("ToNull");
	}

	public static void SetToSceneName(string StateName)
	{
		toSceneName = StateName;
	}

	public static string GetToSceneName()
	{
		return toSceneName;
	}

	public static void SetLevel(int State)
	{
		level = State;
	}

	public static int GetLevel()
	{
		return level;
	}

	/// <summary>
	/// Returns the flag at position State as 0 or 1. The string is loaded on first use. With
	/// nothing saved, it falls back to a default whose first digit is 1 and the rest 0, so
	/// GetLevelUnlock(0) gives 1 and GetLevelUnlock(5) gives 0. This default is not written back to
	/// PlayerPrefs.
	/// </summary>
	public static int GetLevelUnlock( int State )
	{
		if( levelUnlock.Length == 0 )
			levelUnlock = GetLevelUnlock();
		if( levelUnlock.Length == 0 )
			levelUnlock = "1000000000000000000000000000000000";

		return int.Parse( GetString( levelUnlock, State ) );
	}

	public static string GetLevelUnlock()
	{
		return PlayerPrefs.GetString( "LevelUnlock" );
	}

	/// <summary>
	/// Turns State into text and returns the first position where it appears. With the default
	/// string, State 1 gives 0 and State 0 gives 1, the first locked level. Returns -1 if there is
	/// no match.
	/// </summary>
	public static int GetFirstUnlock( int State )
	{
		if( levelUnlock.Length == 0 )
			levelUnlock = GetLevelUnlock();
		if( levelUnlock.Length == 0 )
			levelUnlock = "1000000000000000000000000000000000";

		return levelUnlock.IndexOf( State + string.Empty );
	}

	public static void SetLevelUnlock( string State )
	{
		levelUnlock = State;

		PlayerPrefs.SetString( "LevelUnlock", State );
	}

	/// <summary>
	/// Same lazy load as the level flags. With nothing saved it uses an unsaved all-zero default,
	/// so every level reads as 0.
	/// </summary>
	public static int GetFerverUnlock( int Indext )
	{
		if( ferverUnlock.Length == 0 )
			ferverUnlock = PlayerPrefs.GetString( "FerverUnlock" );
		if( ferverUnlock.Length == 0 )
			ferverUnlock = "00000000000000000000000000000000";

		return int.Parse( GetString( ferverUnlock, Indext ) );
	}

	public static void SetFerverUnlock( string FerverUnlock )
	{
		ferverUnlock = FerverUnlock;

		PlayerPrefs.SetString( "FerverUnlock", ferverUnlock );
	}

	/// <summary>
	/// Replaces one digit and saves the whole string. For example, Indext 3 with value 1 turns
	/// "00000" into "00010". If the cache is empty, it first fills it through GetFerverUnlock,
	/// using the current level as the index.
	/// </summary>
	public static void SetFerverUnlock( int Indext, int LevelFerverUnlock )
	{
		if( ferverUnlock.Length == 0)
			GetFerverUnlock( level );

		ferverUnlock = ChangeString( Indext, ferverUnlock, ( LevelFerverUnlock + string.Empty ) );

		SetFerverUnlock( ferverUnlock );

	}

	/// <summary>
	/// True while the stored IsOnce is 0, including when the key was never written. It keeps
	/// reporting a first launch until SetIsOnce(true) stores 1.
	/// </summary>
	public static bool GetIsOnce()
	{
		int state = PlayerPrefs.GetInt( "IsOnce" );

		if( state == 0 )
			return true;
		else
			return false;

	}

	public static void SetIsOnce( bool State )
	{
		int state = 0;
		if( State )
			state = 1;

		PlayerPrefs.SetInt( "IsOnce", state );
	}

	public static int GetPlayerLevelCount( int Level )
	{
		return GetLevelUnlock( Level );

	}

	/// <summary>
	/// Replaces the single character at Indext with Value, which may be any length. ChangeString(1,
	/// "abc", "XY") gives "aXYc". Indext must be inside the string, or Substring throws.
	/// </summary>
	public static string ChangeString( int Indext, string State, string Value )
	{
		string Frist = State.Substring( 0, Indext );
		string Last = State.Substring( Indext + 1, State.Length - Indext - 1 );

		return Frist + Value + Last;
	}

	public static string GetString( string State, int Indext )
	{
		return State.Substring( Indext, 1 );
	}

	/// <summary>
	/// Splits seconds into minutes and seconds without zero padding and drops whole hours: 3725
	/// gives "2:5".
	/// </summary>
	public static string IntToTime( int State )
	{
		int Second = State % 60;
		int Minute = ( State / 60 ) % 60;

		return Minute + ":" + Second;
	}

	/// <summary>
	/// -1 means not loaded; a missing key reads as 0.
	/// </summary>
	public  static int GetGold()
	{
		if( gold == -1 )
			gold  = PlayerPrefs.GetInt( "Gold" );

		return gold;
	}

	/// <summary>
	/// Passing -1 keeps the cached gold and saves it again unchanged.
	/// </summary>
	public static void SetGold( int State )
	{
		if( State != -1 )
			gold = State;

		PlayerPrefs.SetInt( "Gold", gold );
	}

	/// <summary>
	/// Loads gold first, so the amount is never added to the -1 marker.
	/// </summary>
	public static void AddGold( int Gold )
	{
		GetGold();

		gold += Gold;

		SetGold( gold );
	}

	/// <summary>
	/// Applies a signed change only if the result stays at or above zero. With 50 gold, -30 leaves
	/// 20 and returns true; -60 returns false and leaves gold unchanged.
	/// </summary>
	public static bool ChangeGold( int State )
	{
		GetGold();

		int ChangeGold = gold + State;

		if( ChangeGold >= 0 )
		{
			gold = ChangeGold;

			PlayerPrefs.SetInt( "Gold", gold );

			return true;
		}

		return false;
	}

	/// <summary>
	/// Unlike gold, a missing key is created and saved with the value 0.
	/// </summary>
	public  static int GetMoney()
	{
		if( money == -1 )
		{
			if( PlayerPrefs.HasKey( "money" ) )
				money = PlayerPrefs.GetInt( "money" );
			else
			{
				money = 0;

				PlayerPrefs.SetInt( "money", money );
			}
		}

		return money;
	}

	public static void SetMoney( int StateMoney )
	{
		GetMoney();

		money = StateMoney;

		PlayerPrefs.SetInt( "money", money );
	}

	/// <summary>
	/// Subtracts PayMoney and returns the new balance, or returns -1 and changes nothing when the
	/// balance would go negative. With 100, paying 30 returns 70 and paying 130 returns -1. A
	/// negative PayMoney adds money.
	/// </summary>
	public static int ChangeMoney( int PayMoney )
	{
		int PayState = GetMoney() - PayMoney;

		if( PayState >= 0 )
		{
			money = PayState;

			SetMoney( money );
		}
		else
			return -1;

		return money;
	}



	/// <summary>
	/// Builds StyleCount two-digit base-60 fields from right to left, joined by colons. With 3725,
	/// a count of 2 gives "02:05" and a count of 3 gives "01:02:05". Larger units beyond StyleCount
	/// are dropped.
	/// </summary>
	public static string IntToTimeStyle( int StateTime, int StyleCount )
	{
		string ReturnString = string.Empty;
		int Value = StateTime;

		for( int i = 0; i < StyleCount; i++ )
		{
			int State = Value % 60;
			string StateString = string.Empty + State;
			if ( State < 10 )
				StateString = "0" + StateString;
			Value = Value / 60;


			string HaveColon = string.Empty;
			if( i > 0 )
				HaveColon = ":";

			ReturnString = StateString + HaveColon + ReturnString;
		}

		return ReturnString;
	}

	/// <summary>
	/// Pads the gold value on the left with zeros to MaxIndext characters: 42 with 5 gives "00042".
	/// Longer numbers come back unchanged.
	/// </summary>
	public static string GetGoldText( int MaxIndext )
	{
		string ReturnText = string.Empty + GetGold();

		int IndextWidth = MaxIndext - ReturnText.Length;

		for( int i = 0; i < IndextWidth; i++ )
		{
			ReturnText = "0" + ReturnText;
		}

		return ReturnText;
	}

	public static Quaternion Vector4ToQuaternion( Vector4 State )
	{
		return new Quaternion( State.x, State.y, State.z, State.w );

	}

	public static Vector4 QuaternionToVector4( Quaternion State )
	{
		return new Vector4( State.x, State.y, State.z, State.w );

	}

	/// <summary>
	/// Counts decimal digits by repeated division by 10: 305 gives 3. Zero and negative numbers
	/// give 0.
	/// </summary>
	public static int GetIntLength( int Number )
	{
		int ReturnValue = 0;
		int ToNumber = Number;

		while( ToNumber > 0 )
		{
			ToNumber /= 10;
			ReturnValue++;
		}

		return ReturnValue;

	}

	/// <summary>
	/// Scans flags 24 down to 1 and returns the highest unlocked one. Index 0 is never checked, so
	/// when only level 0 is unlocked it returns -1.
	/// </summary>
	public static int GetLastUnlockLevel()
	{
		for( int i = 24; i > 0; i-- )
		{
			int Unlock = GetLevelUnlock( i );
			if( Unlock == 1 )
				return i;
		}

		return -1;
	}

	/// <summary>
	/// 0 means not loaded. A missing or zero saved value falls back to 6, which is also saved.
	/// </summary>
	public static int GetHavePlayerNumber()
	{
		if( maxPlayNumber == 0 )
			maxPlayNumber = PlayerPrefs.GetInt( "maxPlayNumber" );
		if( maxPlayNumber == 0 )
		{
			maxPlayNumber = 6;

			SetHavePlayerNumber( maxPlayNumber );
		}

		return maxPlayNumber;
	}

	public static void SetHavePlayerNumber( int StateNumber )
	{
		maxPlayNumber = StateNumber;

		PlayerPrefs.SetInt( "maxPlayNumber", maxPlayNumber );
	}

	/// <summary>
	/// A cached 0 counts as not loaded, so a level of 0 is read from PlayerPrefs again on each
	/// call. Indext must be 0 to 2, the array's size.
	/// </summary>
	public static int GetPlayerLevel( int Indext )
	{
		if( playerLevel[Indext] == 0 )
			playerLevel[Indext] = PlayerPrefs.GetInt( "player" + Indext + "Level" );

		return playerLevel[Indext];
	}

	public static void SetPlayerLevel( int Indext, int Level )
	{
		playerLevel[Indext] = Level;

		PlayerPrefs.SetInt( "player" + Indext + "Level", Level );
	}

	/// <summary>
	/// -1 marks an entry that has not been loaded yet.
	/// </summary>
	public static int GetHavePlayerCount( int Indext )
	{
		if( havePlayerCount[Indext] == -1 )
			havePlayerCount[Indext] = PlayerPrefs.GetInt( "havePlayer" + Indext + "Count" );

		return havePlayerCount[Indext];
	}

	public static void SetHavePlayerCount( int Indext, int Level )
	{
		havePlayerCount[Indext] = Level;

		PlayerPrefs.SetInt( "havePlayer" + Indext + "Count", Level );
	}

	/// <summary>
	/// On the first call it saves today's day of month as two digits, such as "07", and returns it.
	/// </summary>
	public static string GetLastDate()
	{
		string LastDate = string.Empty;
		if( PlayerPrefs.HasKey( "LastDate" ) )
			LastDate = PlayerPrefs.GetString( "LastDate"  );
		else
		{
			LastDate = System.DateTime.Now.Date.ToString( "dd" );
			SetLastDate( LastDate );
		}

		return LastDate;
	}

	public static void SetLastDate( string StateDate )
	{
		PlayerPrefs.SetString( "LastDate", StateDate );
	}

	/// <summary>
	/// With no saved key, it builds 25 zeros (one plus 24 more) and saves them through
	/// SetHaveDateLevel, which also fills the cache.
	/// </summary>
	public static string GetHaveDateLevel()
	{
		if( haveDateLevel == string.Empty )
		{
			if( PlayerPrefs.HasKey( "haveDateLevel" ) )
				haveDateLevel = PlayerPrefs.GetString( "haveDateLevel"  );
			else
			{
				string StateString = "0";
				for( int i = 0; i < 24; i++ )
				{
					StateString += "0";
				}

				SetHaveDateLevel( StateString );
			}
		}

		return haveDateLevel;
	}

	public static void SetHaveDateLevel( string StateDate )
	{
		haveDateLevel = StateDate;

		PlayerPrefs.SetString( "haveDateLevel", StateDate );
	}

	public static string GetHaveDateLevel( int StateLevel )
	{
		GetHaveDateLevel();
		return GetString( haveDateLevel, StateLevel );
	}

	/// <summary>
	/// Loads the cache, replaces the character at Indext, saves the result and returns the updated
	/// string.
	/// </summary>
	public static string SetHaveDateLevel( int Indext, string State )
	{
		GetHaveDateLevel();

		haveDateLevel = ChangeString( Indext, haveDateLevel, State );

		PlayerPrefs.SetString( "haveDateLevel", haveDateLevel );

		return haveDateLevel;
	}

	/// <summary>
	/// -1 means not loaded. GetPlayerUnlock saves a missing key as 0.
	/// </summary>
	public static int[] playerUnlock = new int[3] { -1, -1, -1 };
	//角色解鎖

	public static int GetPlayerUnlock( int Indext )
	{
		if( playerUnlock[Indext] == -1 )
		{
			if( PlayerPrefs.HasKey( "PlayerUnlock" + Indext ) )
				playerUnlock[Indext] = PlayerPrefs.GetInt( "PlayerUnlock" + Indext );
			else
				SetPlayerUnlock( Indext, 0 );
		}

		return playerUnlock[Indext];
	}

	public static void SetPlayerUnlock( int Indext, int Value )
	{
		playerUnlock[Indext] = Value;

		PlayerPrefs.SetInt( "PlayerUnlock" + Indext, Value );
	}

	public static EquipmentValue[] playerValue = new EquipmentValue[1]
	{
		new EquipmentValue( 0f, 0f, 0.0f, 0.0f )
	};
	//玩家屬性

	public static EquipmentValue[] enemyValue = new EquipmentValue[4]
	{
		new EquipmentValue( 0f, 4f, 0.0f, 0.0f ), new EquipmentValue( 20f, 0f, 0.0f, 0.0f ),
		new EquipmentValue(10f, 0.0f, 0.0f, 0.0f ), new EquipmentValue( 0f, 2f, 0.0f, 0.0f )
	};

	public static string shareLevel = string.Empty;
	/// <summary>
	/// Loads the string on first use. If nothing is saved, a zero-filled default is saved and
	/// cached. Returns the one character at Indext.
	/// </summary>
	public static string GetShareString( int Indext )
	{
		if( shareLevel == string.Empty )
		{
			shareLevel = PlayerPrefs.GetString( "ShareLevel" );
		}

		if( shareLevel == string.Empty )
		{
			PlayerPrefs.SetString( "ShareLevel", "000000000000000000000000000000000000");
			shareLevel = "000000000000000000000000000000000000";
		}

		return shareLevel.Substring( Indext, 1 );
	}

	public static void SetShareString( int Indext, string Value )
	{
		// Called only to make sure shareLevel is loaded; its return value is ignored.
		GetShareString( 0 );

		string frist =  shareLevel.Substring( 0, Indext );
		string last = shareLevel.Substring( Indext + 1, shareLevel.Length - ( Indext + 1 ) );

		shareLevel = frist + Value + last;

		PlayerPrefs.SetString( "ShareLevel", shareLevel );
	}
}
