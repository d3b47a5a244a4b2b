using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Play the forward or the reverse tween if the tweener is currently disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Chooses what happens when a tween is asked to play while its object is disabled.
		/// </summary>
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}
}
