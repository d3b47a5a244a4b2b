/*
 * Serializable enum with two cases: exception and disconnect.
 */
using System;
using UnityEngine;

[Serializable]
public enum DisType
{
	Exception,
	Disconnect,
}
