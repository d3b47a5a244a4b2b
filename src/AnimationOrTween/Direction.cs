using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Playback direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The signs let a direction multiply a step directly; Toggle, at zero, flips the current
		/// direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
