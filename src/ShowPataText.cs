/*
 * Shows two lines of drum guidance text, one for Pa and one for Pon, on levels after Level_1.
 * Update passes the player's current hit count every frame. A hit of drum type 0 or 1 reported by
 * PlayerControl forces the Targeting text and holds it for two seconds by pushing nextHitTime
 * ahead. Any other hit type ends that hold at once.
 */
using UnityEngine;

public class ShowPataText : MonoBehaviour
{
	public PlayerControl playerControl;
	public UILabel showLabel;
	public int indext;
	
	public float nextHitTime;
	//---------------------------//
	void Start()
	{
		playerControl.HitButtonEvent += new PlayerControl.HitButtonDelegate(HitDT);
	}
	void Update()
	{
		indext = playerControl.hitDrumsCount;
		CheckShow(indext);
	}
	void CheckShow(int State)
	{
		if (ZGameClass.GetLevel() > (int)Levels.Level_1 && Time.time > nextHitTime)
		{
			string showString = string.Empty;
			
			int indextPa = 0, indextPon = 0;
			// The hit count goes to whichever drum is first in haveHitButton, and the other line
			// gets index 0.
			if (playerControl.haveHitButton[0] == DrumsType.Pa)
			{
				indextPa = State;
			}
			else if (playerControl.haveHitButton[0] == DrumsType.Pon)
			{
				indextPon = State;
			}
			if (State == (int)TargetType.Targeting)
			{
				switch (playerControl.hitDrumsType)
				{
					case 0: indextPa = (int)TargetType.Targeting; break;
					case 1: indextPon = (int)TargetType.Targeting; break;
				}
			}
			if (LevelOptation.LevelTypes[ZGameClass.GetLevel()] == LevelType.PaAndRePa)
			{
				showString += ShowText.GetShowRePaText((int)ZGameClass.gameLanguage, indextPa);
			}
			else 
			{
				showString += ShowText.GetShowPaText((int)ZGameClass.gameLanguage, indextPa);
			}
			showString += '\n';
			showString += ShowText.GetShowPonText((int)ZGameClass.gameLanguage, indextPon);
			showLabel.text = showString;

			if (State == (int)TargetType.Targeting)
			{
				nextHitTime = Time.time + 2f;
			}
		}
	}
	void HitDT(DrumsType State)
	{
		switch(playerControl.hitDrumsType)
		{
			case 0: //Pa_1
				CheckShow((int)TargetType.Targeting);
			break;
			case 1: //Pon_1
				CheckShow((int)TargetType.Targeting);
			break;
			default:
				nextHitTime = Time.time;
			break;
		}
	}
}
