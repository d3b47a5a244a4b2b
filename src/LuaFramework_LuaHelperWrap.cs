/*
 * Exposes the LuaHelper getters to Lua as static functions. Each callback takes no arguments,
 * calls the matching getter and pushes the manager it returns as one result, so Lua scripts get a
 * manager object they can call methods on.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaHelper), typeof(System.Object), null);
		L.RegFunction("GetNetManager", GetNetManager);
		L.RegFunction("GetResManager", GetResManager);
		L.RegFunction("GetGameManager", GetGameManager);
		L.RegFunction("GetEntryLoader", GetEntryLoader);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetManager(IntPtr L)
	{
		try
		{
			// LuaHelper's methods are static, so Lua calls them with dot syntax and there is no
			// self slot; passing any argument makes CheckArgsCount raise a Lua error.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.NetworkManager o = LuaFramework.LuaHelper.GetNetManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// A C# exception here becomes a Lua error through toluaL_exception.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.ResourceManager o = LuaFramework.LuaHelper.GetResManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.GameManager o = LuaFramework.LuaHelper.GetGameManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEntryLoader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			EntryLoader o = LuaFramework.LuaHelper.GetEntryLoader();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
