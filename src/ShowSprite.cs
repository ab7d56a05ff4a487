/*
 * Pulses a UISprite's alpha frequency times per second: each pulse jumps to 1 and fades linearly
 * toward 0 over 1/frequency seconds, so 2 Hz gives a half-second fade.
 */
using UnityEngine;

public class ShowSprite : MonoBehaviour
{
	public ShowSpriteType showSpriteType;
	public float frequency;
	public UISprite sprite;

	protected float indext;
	protected float nextShowTime;
	//---------------------------//
	void Start()
	{
		if (sprite == null) 
		{
			sprite = GetComponent<UISprite>();
		}
	}
	void Update()
	{
		if (frequency == 0) 
		{
			return;
		}
		if (Time.time > nextShowTime)
		{
			indext = 1f;
			nextShowTime = Time.time + 1f / frequency;
		}
		if (indext > 0)
		{
			indext -= Time.deltaTime * frequency;
		}

		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, indext);
	}
	public void SetFrequency(float Frequency)
	{
		frequency = Frequency;
		// A zero frequency makes Update return early, so the sprite is hidden here instead.
		if (frequency == 0)
		{
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 0);
		}
	}
}
