/*
 * C# function signature callable from Lua: takes a state pointer, returns a result count.
 */
namespace LuaInterface
{
	using System;
    public delegate int LuaCSFunction(IntPtr luaState);
}
