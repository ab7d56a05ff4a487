/*
 * Briefly shows a localized label and, on levels 0, 4 and 14, a card picture that spins for one
 * second before the whole panel hides again. StartShowCard activates the object first, because a
 * coroutine cannot be started on an inactive GameObject.
 */
using UnityEngine;
using System.Collections;

public class ShowCard : MonoBehaviour
{
	[System.Serializable]
	public class CardTexture
	{
		public Texture2D[] showTexture;
	}
	//卡片渲染
	public MeshRenderer cardMeshRenderer;
	public Texture2D[] cardShow;
	//本地化文字
	public UILabel showLabel;
	//---------------------------//
	void Start()
	{
	}
	void Update()
	{
	}
	public void StartShowCard()
	{
		gameObject.SetActiveRecursively(true);
		StartCoroutine("ShowCardTime");
	}
		IEnumerator ShowCardTime()
		{
			// Waits one frame after activation before touching the label.
			yield return null;
			// 本地化初始化
			showLabel.gameObject.SetActiveRecursively(true);
			showLabel.text = ShowText.GetCardLabelShow((int)ZGameClass.gameLanguage);
			// 默认卡片
			int nowIndext = -1;
			// Only these three levels map to a card texture index; any other level leaves -1 and
			// goes straight to the two-second wait.
			switch (ZGameClass.level)
			{
				case 0:
					nowIndext = 0;
					break;
				case 4:
					nowIndext = 1;
					break;
				case 14:
					nowIndext = 2;
					break;
			}

			if (nowIndext != -1)
			{
				//如果变化卡片生效的话
				cardMeshRenderer.material.mainTexture = cardShow[nowIndext];
				cardMeshRenderer.gameObject.SetActiveRecursively(true);

				//卡片动感动画
				ZRotation nowRotation = cardMeshRenderer.gameObject.AddComponent(typeof(ZRotation)) as ZRotation;
				nowRotation.speed = 360;
				nowRotation.y = true;

				yield return new WaitForSeconds(1f);
				nowRotation.y = false;
			}
			yield return new WaitForSeconds(2f);
			gameObject.SetActiveRecursively(false);
			showLabel.gameObject.SetActiveRecursively(false);
		}
}
