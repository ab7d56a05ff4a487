namespace AnimationOrTween
{
	/// <summary>
	/// Direction we should play the tweens in.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do if the tweener's target game object is currently disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// If the object is disabled, nothing will happen.
		/// </summary>

		DoNothing,

		/// <summary>
		/// If the object is disabled, it will be enabled and then the animation will play.
		/// </summary>

		EnableThenPlay,
	}

	/// <summary>
	/// What to do with the target game object after the animation finishes.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Do not disable the game object.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// After the animation completes, the game object will be disabled.
		/// </summary>

		DisableAfterForward = 1,

		/// <summary>
		/// After the animation completes while playing in reverse, the game object will be disabled.
		/// </summary>

		DisableAfterReverse = -1,
	}

	/// <summary>
	/// What should cause the tween to trigger.
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
	}
}
