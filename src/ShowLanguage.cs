/*
 * Keeps active only the showObject entry whose index matches the current game language and hides
 * the rest, rechecking in both Update and LateUpdate while isCheck is set.
 */
using UnityEngine;

public class ShowLanguage : MonoBehaviour
{
	public GameObject[] showObject;
	public bool isCheck;
	//---------------------------//
	void Start()
	{
		isCheck = true;
	}
	void Update()
	{
		CheckShow();
	}
	void LateUpdate()
	{
		CheckShow();
	}
	void CheckShow()
	{
		if (!isCheck)
		{
			return;
		}
		for (int i = 0; i < showObject.Length; i++)
		{
			if (i == (int)ZGameClass.gameLanguage)
			{
				showObject[i].SetActiveRecursively(true);
			}
			else
			{
				showObject[i].SetActiveRecursively(false);
			}
		}
	}
	void OnEnable()
	{
		isCheck = true;
	}
}
