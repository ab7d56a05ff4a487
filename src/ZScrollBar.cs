/*
 * Animates a two-layer filled bar whose shown value eases toward scrollValue, splitting 0..1 into
 * colorCount bands. The background takes the current band's colour and the foreground the next
 * band's, filled by progress within the band. allColor needs at least colorCount+1 entries, and
 * ShowColor assigns the built-in palette to it.
 */
using UnityEngine;

public class ZScrollBar : MonoBehaviour
{
	public UIFilledSprite foreGround;
	public UIFilledSprite backGtoudn;
	
	protected Color[] showColor =
		new Color[]
	{
		new Color(0, 0, 0),
		new Color(138/255f, 1/255f, 213/255f),
		new Color(0, 47/255f, 218/255f),
		new Color(1/255f, 189/255f, 5/255f),
		new Color(254/255f, 216/255f, 2/255f),
		new Color(218/255f, 1/255f, 1/255f)
	};
	
	public Color[] allColor;
	public int colorCount;
	
	public float scrollValue;
	
	public float showValue;
	
	public int colorShowCount;
	
	public float colorShowValue;
	
	protected bool isChangeValue;
	
	[ContextMenu("ShowColor")]
	public void ShowColor()
	{
		allColor = showColor;
	}
	
	// Use this for initialization
	void Start ()
	{
		StartShow();
	}
	
	public void SetColorCount(int Indext)
	{
		colorCount = Indext;
	}
	
	public void StartShow()
	{
		UpdateScrollBar();
	}
	
	public void SetScrollValue(float Value)
	{
		
		scrollValue = Value;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Mathf.Abs(scrollValue-showValue)>0.0001f)
		{
			if (scrollValue-showValue>0)
			{
				// Moves by a deltaTime fraction of the remaining gap each frame, so it slows as it
				// nears the target; within 0.0001 it snaps to the target and redraws once more.
				showValue += Mathf.Abs(scrollValue-showValue)*Time.deltaTime;
			}
			else
			{
				showValue += -Mathf.Abs(scrollValue-showValue)*Time.deltaTime;
			}
			
			UpdateScrollBar();
			isChangeValue = true;
		}
		else
		{
			showValue = scrollValue;
			if (isChangeValue)
			{
				isChangeValue = false;
				
				UpdateScrollBar();
			}
			
		}
	}
	
	
	void UpdateScrollBar()
	{
		float showStep = (1f/colorCount);
		
		colorShowCount = 0;
		
		// Scans from the top band down and stops at the first band whose lower edge showValue
		// reaches; band 0 is the default.
		for (int i = colorCount -1; i > 0;i-- )
		{
			if (showValue>=(showStep*i))
			{
				colorShowCount = i;
				break;
			}
		}
		
		backGtoudn.color = allColor[colorShowCount];
		
		foreGround.color = allColor[colorShowCount + 1];
		
		// For example, with colorCount 5 the step is 0.2, so showValue 0.5 gives band 2,
		// background allColor[2], foreground allColor[3] and fill (0.5-0.4)/0.2 = 0.5.
		colorShowValue = (showValue - showStep*colorShowCount)/showStep;
		
		foreGround.fillAmount = colorShowValue;
	}
}
