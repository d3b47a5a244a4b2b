/*
 * Serializable enum with explicit values: none, level editor, level play.
 */
using System;
using UnityEngine;

[Serializable]
public enum EffectCreateType
{
	None = 0,
	LevelEditor = 1,
	LevelPlay = 2,
}
