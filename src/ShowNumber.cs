/*
 * Shows an integer as a row of digit textures: SetNumber stores the value and redraws, giving each
 * leading mesh one digit's texture, most significant first, and hiding the meshes past showRow.
 */
using UnityEngine;

public class ShowNumber : MonoBehaviour {
    public Texture2D[] numberTex;
	public MeshRenderer[] showMesh;
	public int number;
    // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void SetNumber(int Number)
	{
		number = Number;
		ChangeShow ();
	}
    void ChangeShow()
    {
		int showRow=ZGameClass.GetIntLength(number);
		print (showRow);

		int nowNumber=number;
		int restNumber=number;
		for(int i=0;i<showMesh.Length;i++)
        {
			if(i<showRow)
			{
				// The divisor shrinks by a factor of ten each pass; with number 305 and showRow 3,
				// the passes give 3, 0, 5.
				nowNumber=(int)(restNumber/Mathf.Pow (10,showRow-i-1));
				restNumber=(int)(restNumber%Mathf.Pow (10,showRow-i-1));

				print ("NowNumber"+nowNumber+"   "+number+"  "+Mathf.Pow (10,showRow-i-1));
				// The digit indexes numberTex directly, so slot k must hold the image for digit k.
				showMesh[i].material.mainTexture=numberTex[nowNumber];
				showMesh[i].enabled=true;
			}else{
				showMesh[i].enabled=false;
			}
		}
	}

}
