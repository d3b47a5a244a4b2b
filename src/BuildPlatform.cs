/*
 * Enumerates five build target platforms, numbered zero to four by default.
 */
using UnityEngine;

public enum BuildPlatform
{
	WebPlayer,
	Standalones,
	IOS,
	Android,
	WP8,
}
