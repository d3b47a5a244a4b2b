/*
 * Exposes GameManager to Lua scripts through ToLua. Register builds a class table with Manager as
 * its base and binds two instance methods, equality and tostring. Each callback reads its
 * arguments from the Lua stack, returns how many results it pushed, and turns any exception into a
 * Lua error.
 */
using System;

public class LuaFramework_GameManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.GameManager), typeof(Manager), null);
		L.RegFunction("CheckBundleResource", CheckBundleResource);
		L.RegFunction("OnResourceInited", OnResourceInited);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckBundleResource(IntPtr L)
	{
		try
		{
			// Lua passes the instance as argument 1, so a call to a parameterless method expects
			// exactly one stack value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameManager obj = (LuaFramework.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			obj.CheckBundleResource();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnResourceInited(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameManager obj = (LuaFramework.GameManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.GameManager));
			obj.OnResourceInited();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both sides are cast to UnityEngine.Object, so the comparison uses that type's
			// equality operator.
			UnityEngine.Object obj1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = obj1 == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// The return value tells Lua that one result, the boolean, was pushed.
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
