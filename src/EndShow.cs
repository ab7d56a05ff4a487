/*
 * Plays the end-of-level show. On a win (GameState.End), showObject is moved from one stored pose
 * toward the next. When it arrives, ToNextTime plays the win animation, then reveals the win
 * objects and, if the level bonus is unlocked, the bonus text and gold icons. On state 4, the
 * alpha of lostMaterial fades in, and from 0.4 a sequence plays the lost animation, scales
 * lostStateShow and calls endPrompt.ShowEnd. isChange keeps each stage's coroutine from starting
 * more than once. Show(true) must be called first to reset the pose and start the motion.
 */
using UnityEngine;
using System.Collections;

public class EndShow : MonoBehaviour
{
    public GameObject showObject;
    public EndPrompt endPrompt;
    public ObjectState[] showState;
    public int indext = 0;
    public float speed;
    protected bool isShow;
    protected float addIndext = 0;
    public int showIndext = 0;
    protected bool isChange;
    public Animation winShow;
    public ObjectStateShow bgShow;
    protected float bgIndext;
    public GUICamera guiCamera;
    public Animation lostShowAni;
    public Material lostMaterial;
    protected float addMaterialIndext;
    public ObjectStateShow lostStateShow;
    public GameObject winObject;
    public GameObject lostObject;
    public GameObject winText;
    protected bool isShowCard = false;

    /// <summary>
    /// 全局加成
    /// </summary>
    public GameObject allFerverObject;
    /// <summary>
    /// 全局加成BG
    /// </summary>
    public GameObject allFerverBg;
    public UILabel allFerverText;

    public GameObject oath_bg;

    public Collider bgCollider;

    public GameObject[] ShowGold;
    public GameObject toGold;

    /// <summary>
    /// Editor context-menu helpers: GetState stores showObject's current transform in
    /// showState[indext], and SetState applies it, with rotation stored as a Vector4.
    /// </summary>
    [ContextMenu("GetState")]
    public void GetState()
    {
        showState[indext].position = showObject.transform.position;
        showState[indext].rotaiton = ZGameClass.QuaternionToVector4(showObject.transform.rotation);
        showState[indext].scale = showObject.transform.localScale;
    }

    [ContextMenu("SetState")]
    public void SetState()
    {
        showObject.transform.position = showState[indext].position;
        showObject.transform.rotation = ZGameClass.Vector4ToQuaternion(showState[indext].rotaiton);
        showObject.transform.localScale = showState[indext].scale;
    }

    // Use this for initialization
    void Start()
    {
        // Sets alpha to addMaterialIndext, which is 0 at start, so the lost overlay begins
        // invisible.
        lostMaterial.SetColor("_Color", new Color(lostMaterial.color.r, lostMaterial.color.g, lostMaterial.color.b, addMaterialIndext));
    }

    // Update is called once per frame
    void Update()
    {
        if (ZGameClass.GameState == GameState.End)
        {
            if (isShow)
            {
                // addIndext is the blend fraction and grows by speed per second; Lerp clamps it at
                // 1, so with speed 0.5 the object arrives after 2 seconds and then stays there.
                showObject.transform.position = Vector3.Lerp(showState[showIndext].position, showState[showIndext + 1].position, addIndext);
                addIndext += Time.deltaTime * speed;
            }
            // Runs every End frame even while isShow is false, so showState must have at least
            // showIndext + 2 entries.
            float thisMagnitude = (showObject.transform.position - showState[showIndext + 1].position).magnitude;
            if (thisMagnitude < 0.1f && !isChange)
            {
                isChange = true;
                StartCoroutine("ToNextTime");
            }

            // The background grows only in stage 0 after arrival; bgIndext is reset to 0 when the
            // coroutine resumes a frame later.
            if (showIndext == 0 && isChange)
            {
                bgShow.showObject.transform.localScale = Vector3.Lerp(bgShow.showState[0].scale, bgShow.showState[1].scale, bgIndext);
                bgIndext += Time.deltaTime;
            }
        }
        else if (ZGameClass.GameState == 4)
        {
            if (isShow)
            {
                if (indext == 0)
                {
                    // Alpha rises by deltaTime, reaching 1 after about one second.
                    if (addMaterialIndext < 1f)
                    {
                        addMaterialIndext += Time.deltaTime;
                        lostMaterial.SetColor("_Color", new Color(lostMaterial.color.r, lostMaterial.color.g, lostMaterial.color.b, addMaterialIndext));
                    }
                }
                if (addMaterialIndext >= 0.4f && !isChange)
                {
                    isChange = true;
                    StartCoroutine("ToNextTime");
                }
                float scaleMagnitude = (lostStateShow.showState[0].scale - lostStateShow.showState[1].scale).magnitude;
                // bgIndext rises at speed, which Show sets to 0 on a loss; scaling stays frozen
                // until the coroutine sets speed to 2 after three seconds.
                if (scaleMagnitude > 0.1f && isChange)
                {
                    lostStateShow.showObject.transform.localScale = Vector3.Lerp(lostStateShow.showState[0].scale, lostStateShow.showState[1].scale, bgIndext);
                    bgIndext += Time.deltaTime * speed;
                }
            }
        }

        foreach (var item in ShowGold)
        {
            // Each visible gold icon moves 0.5 units per second toward toGold and is hidden once
            // within 0.1.
            if (item.active)
            {
                Vector3 addPosition = toGold.transform.position - item.transform.position;
                item.transform.position += addPosition.normalized * Time.deltaTime * 0.5f;
                if (addPosition.magnitude < 0.1f)
                    item.SetActiveRecursively(false);
            }
        }
    }

    IEnumerator ToNextTime()
    {
        // Waits one frame before acting on the stage.
        yield return null;
        if (ZGameClass.GameState == GameState.End)
        {
            switch (showIndext)
            {
                case 0:
                    isChange = true;
                    bgIndext = 0;
                    winShow.Play("Win");
                    yield return new WaitForSeconds(2.0f);
                    // Moving to stage 1 blends showState[1] toward showState[2]; clearing isChange
                    // lets arrival start the coroutine again, where stages 1 and 2 do nothing.
                    showIndext = 1;
                    speed = 1;
                    addIndext = 0;
                    isChange = false;
                    yield return new WaitForSeconds(2.0f);
                    winObject.SetActiveRecursively(true);
                    winText.SetActiveRecursively(true);
                    if (ZGameClass.levelFerverUnlock == 1)
                    {
						allFerverObject.SetActiveRecursively(true);
						allFerverBg.SetActiveRecursively(true);
						// 0 means no gold bonus, 1 a gold bonus, and 2 a gold bonus with a swap
						// rate of 0.5; this value and the language pick the bonus text.
						int nowIndext = (MainCamera.isFerverAddGold == true ? 1 : 0);
						if (nowIndext == 1)
						{
							foreach (var item in ShowGold)
							{
								item.SetActiveRecursively(true);
							}
						}
						if (nowIndext == 1 && ZGameClass.GetSwapRate() == 0.5f)
						{
							nowIndext = 2;
						}
						allFerverText.text = ShowText.GetAllFerverText((int)ZGameClass.gameLanguage, nowIndext);
					}
                    break;
                case 1:
                    break;
                case 2:
                    break;
            }
        }
        else if (ZGameClass.GameState == 4)
        {
            switch (showIndext)
            {
                case 0:
                    isChange = true;
                    lostShowAni.gameObject.SetActiveRecursively(true);
                    lostShowAni.Play("Lost");
                    yield return new WaitForSeconds(3.0f);
                    lostStateShow.gameObject.SetActiveRecursively(true);
                    speed = 2;
                    yield return new WaitForSeconds(2.0f);
                    endPrompt.ShowEnd();
                    lostObject.SetActiveRecursively(true);
                    break;
                case 1:
                    break;
            }
        }
    }

    public void Show(bool StateShow)
    {
        // The collider is only ever switched on here, never off.
        if (StateShow)
			bgCollider.enabled=true;
        isShow = StateShow;
        print(ZGameClass.GameState);
        if (StateShow)
        {
            // Resets to pose 0 and restarts the blend from its start.
            indext = 0;
            SetState();
            addIndext = 0;
            guiCamera.gamePanel.SetActiveRecursively(false);
        }
        if (ZGameClass.GameState == 4)
        {
            speed = 0;
        }
    }
}
