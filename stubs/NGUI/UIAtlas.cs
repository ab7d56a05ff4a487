// Stand-in for the NGUI-style UI library's sprite atlas: a material and a list of named sprite rectangles.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	[Serializable]
	public class Sprite
	{
		public string name = "";
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
	}

	public Material material;
	public List<Sprite> sprites = new List<Sprite>();

	// The sprite of that name, or null.
	public Sprite GetSprite(string name)
	{
		for (int i = 0; i < sprites.Count; i++)
		{
			if (sprites[i] != null && sprites[i].name == name) return sprites[i];
		}
		return null;
	}
}
