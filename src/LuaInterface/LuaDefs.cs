/*
 * Declares a Lua debug hook delegate and the Lua thread status codes.
 */
using System;

namespace LuaInterface
{
	public delegate void LuaHook(IntPtr L, ref Lua_Debug ar);

	public enum LuaThreadStatus
	{
		LUA_YIELD = 1,
		LUA_ERRRUN = 2,
		LUA_ERRSYNTAX = 3,
		LUA_ERRMEM = 4,
		LUA_ERRERR = 5,
	}
}
