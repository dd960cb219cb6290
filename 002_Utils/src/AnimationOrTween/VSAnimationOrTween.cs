using UnityEngine;


namespace AnimationOrTween
{
	/// <summary>
	/// Determines whether the tween will be disabled upon completion.
	/// </summary>
	
	public enum DisableCondition
	{
		/// <summary>
		/// The values mirror Direction, so -1 disables after a reverse play, 1 after a forward one,
		/// and 0 never disables.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable        = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Determines what will happen if the tween happens in the opposite direction.
	/// </summary>
	
	public enum Direction
	{
		/// <summary>
		/// Negative, zero and positive values give reverse, toggle and forward, matching
		/// DisableCondition.
		/// </summary>
		Reverse = -1,
		Toggle  = 0,
		Forward = 1,
	}

	/// <summary>
	/// Determines what happens if the tween is disabled but is asked to play in the forward direction.
	/// Note: Tween group functionality is only guaranteed to work if you always use "EnableThenPlay".
	/// </summary>
	
	public enum EnableCondition
	{
		DoNothing           = 0,
		EnableThenPlay      = 1,
		IgnoreDisabledState = 2,
	}

    public enum Trigger
    {
        /// <summary>
        /// Members are numbered from 0 in declared order, so inserting or reordering shifts every
        /// later stored value.
        /// </summary>
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
	}
}
