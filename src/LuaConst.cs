/*
 * Static paths and flags for Lua loading, built once from Unity's data and persistent-data paths.
 */
using System;
using UnityEngine;

public static class LuaConst
{
	public static System.String luaDir = Application.dataPath + "/LuaFramework/Lua";
	public static System.String toluaDir = Application.dataPath + "/LuaFramework/ToLua/Lua";
	public static System.String osDir = "Android";
	/// <summary>
	/// Static fields initialize in textual order, so osDir must stay declared above this and
	/// luaResDir above zbsDir.
	/// </summary>
	public static System.String luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);
	public static System.String zbsDir = luaResDir + "/mobdebug/";
	public static System.Boolean openLuaSocket = true;
	public static System.Boolean openZbsDebugger = false;
}
