using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Tween disable condition.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches the playback Direction after which the tweener is disabled.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
