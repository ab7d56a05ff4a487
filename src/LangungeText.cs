using UnityEngine;

public class LangungeText : MonoBehaviour {
    //注意索引表
    public UILabel showText;
    public string[] text;
    // 默认传一个EN
	// Use this for initialization
	void Start () {
        ChangeShow();
    }
    void ChangeShow()
    {
        showText.text = text[(int)ZGameClass.gameLanguage];
    }
}
