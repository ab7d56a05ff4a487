/*
 * Fills a label with the GameNormalText entry for elementName in the current game language. It
 * also runs in the editor, where Update picks up a missing label from this object.
 */
using UnityEngine;
[ExecuteInEditMode]
public class GameLanguageShow : MonoBehaviour {
    public UILabel showLabel;
    public GameElementName elementName;
    // Use this for initialization
    void Start()
    {
        
        if(elementName != GameElementName.Null)
        {
           // Indexed by element, then language. The Null element leaves the label unchanged.
           showLabel.text = ShowText.GameNormalText[(int)elementName, (int)ZGameClass.gameLanguage];
           
        }
    }
	
	// Update is called once per frame
	void Update () {
        if(showLabel == null)
        {
            showLabel = GetComponent<UILabel>();
        }
	
	}
}
