/*
 * Keeps a row of icons for fallen players, centred on showPoint[0]. AddShowIndext creates an icon
 * with the texture for the given state and lays out all icons distance apart. It also counts the
 * state in reducePlayerNumber and returns the running total.
 */
using UnityEngine;
using System.Collections.Generic;

public class DieShow : MonoBehaviour {

	public GameObject[] showPoint;
	public List<GameObject> allObject = new List<GameObject>();
	public int maxSize;
	protected int showIndext;
	public MeshRenderer meshRenderer;
	public GameObject showPrefab;
	public Texture2D[] showTexture;
	public int[] reducePlayerNumber = new int[4];
	public float distance;
	// Use this for initialization
	void Start ()
	{
		reducePlayerNumber = new int[4];
	}
	// Update is called once per frame
	void Update ()
	{
	}
	
	public int AddShowIndext (int State)
	{
		GameObject newObject = (GameObject)Instantiate(showPrefab, showPrefab.transform.position, showPrefab.transform.rotation);
		newObject.GetComponent<MeshRenderer>().material.mainTexture = showTexture[State];
		allObject.Add(newObject);
		// The row shifts left by half its width; for example, with 3 icons and distance 2, the
		// icons sit at -2, 0 and +2 from the point.
		Vector3 startPosition = showPoint[0].transform.position - new Vector3((allObject.Count - 1) * 0.5f * distance, 0, 0);
		for (int i = 0; i < allObject.Count; i++)
		{
			allObject[i].transform.position = startPosition + new Vector3(i * distance, 0, 0);
		}
		showIndext ++;
		reducePlayerNumber[State] ++;
		
		return showIndext;
	}
}
