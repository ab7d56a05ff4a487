/*
 * Menu controller: registers with any Share object, activates only the panel at
 * ZGameClass.menuShowPanel, and opens the Shop scene for an unlocked level.
 */
using UnityEngine;

public class ZMenu : MonoBehaviour {

	public GameObject[] showPanel;
	public UILabel showMessageLabel;

	void Start(){
		Share share=FindObjectOfType(typeof(Share)) as Share;
		if(share!=null){
			share.zMenu=this;
		}
		for(int i=0;i<showPanel.Length;i++){
			showPanel[i].SetActiveRecursively(i==ZGameClass.menuShowPanel);
		}
	}

	public void ShowMessage(string Mes,Color State){
		showMessageLabel.text=Mes;
		showMessageLabel.color=State;
	}

	public void SelectLevel(string Level){
		// int.Parse throws on text that is not a whole number.
		int level=int.Parse(Level);
		if(ZGameClass.GetLevelUnlock(level)>=1){
			ZGameClass.SetLevel(level);
			ZGameClass.shopShowPanel=0;
			ZGameClass.LoadScene("Shop");
		}
	}
}
