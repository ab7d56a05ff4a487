/*
 * Scrolls the material's main texture by changing its offset each frame. It moves either at a
 * fixed speed in a chosen direction or in step with the object's horizontal movement. Start sets
 * the tiling from x and y on axes that move. If sameTextureMove is set, its canMove flag is copied
 * every frame. Listeners on textureScaleEvent receive each new offset.
 */
using UnityEngine;

public class ZTextureMove : MonoBehaviour
{
	public enum MoveX 
	{
		None,
		Left,
		Right,
	}

	public enum MoveY
	{
		None,
		Up,
		Down,
	}

	public bool canMove;
	public bool isAnimation;
	public float animationSpeed;

	public float x;
	public float y;

	public MoveX moveX;
	public float moveXSpeed;

	public MoveY moveY;
	public float moveYSpeed;

	protected Material changeMaterial;

	protected float tillingX;
	protected float tillingY;

	protected float offsetX;
	protected float offsetY;

	public delegate void TextureScaleDelegate( Vector2 State );
	public event TextureScaleDelegate textureScaleEvent;


	public ZTextureMove sameTextureMove;

	public bool changeFormPosition;

	public Vector3 perviousPosition;

	// Use this for initialization
	public void Start ()
	{
		// Uses the renderer's material instance, so changes made here affect only this object.
		changeMaterial = GetComponent<MeshRenderer>().material;

		tillingX = changeMaterial.mainTextureScale.x;
		tillingY = changeMaterial.mainTextureScale.y;

		// Tiling becomes 1/x on a moving axis: x = 4 gives 0.25, so a quarter of the texture is
		// shown.
		if( moveX != MoveX.None )
		{
			tillingX = 1f / x;
		}

		if( moveY != MoveY.None )
		{
			tillingY = 1f / y;
		}

		changeMaterial.mainTextureScale = new Vector2( tillingX, tillingY );

		offsetX = changeMaterial.mainTextureOffset.x;
		offsetY = changeMaterial.mainTextureOffset.y;
	}
	public void Update ()
	{
		if( sameTextureMove != null )
			canMove = sameTextureMove.canMove;

		if( canMove )
		{
			Move();
		}
	}

	void Move()
	{
		if( changeFormPosition )
		{
			// The x distance moved since the last frame, positive when the object moves toward -x.
			// Scrolling follows movement rather than time. On the first frame the change is
			// measured from the inspector's perviousPosition value.
			float value = ( perviousPosition - transform.position ).x;

			perviousPosition = transform.position;

			offsetX -= Time.deltaTime * moveXSpeed * value;
		}
		else
		{
			if( moveX == MoveX.Left )
			{
				offsetX -= Time.deltaTime * moveXSpeed;
			}
			else if( moveX == MoveX.Right )
			{
				offsetX += Time.deltaTime * moveXSpeed;
			}
		}

		// Up lowers offsetY and Down raises it.
		if( moveY == MoveY.Up )
		{
			offsetY -= Time.deltaTime * moveYSpeed;
		}
		else if( moveY == MoveY.Down )
		{
			offsetY += Time.deltaTime * moveYSpeed;
		}

		// Wraps without keeping the overshoot: 1.02 jumps to 0 and -0.01 jumps to 1.
		if( offsetX > 1f )
			offsetX = 0f;
		if( offsetX < 0f )
			offsetX = 1f;
		if( offsetY > 1f )
			offsetY = 0f;
		if( offsetY < 0f )
			offsetY = 1f;

		changeMaterial.mainTextureOffset = new Vector2( offsetX, offsetY );

		// Listeners receive the offset just applied, not the tiling scale.
		if( textureScaleEvent != null )
			textureScaleEvent( new Vector2( offsetX, offsetY ) );
	
	}

	public void SetCanMove( bool State )
	{
		canMove  = State;
	}
}
