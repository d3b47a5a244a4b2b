/*
 * Exposes TG_PbItemHelper's two builders to Lua. Register declares the class and binds each Lua
 * name to a static callback. Each callback checks for exactly one table argument, calls the
 * helper, and pushes its result as one return value.
 */
using System;
using LuaInterface;

public class TG_PbItemHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TG_PbItemHelper), typeof(System.Object), null);
		L.RegFunction("CreatePbItem", CreatePbItem);
		L.RegFunction("CreatePbItemList", CreatePbItemList);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePbItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaInterface.LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			Msg.PbItem o = TG_PbItemHelper.CreatePbItem(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Converts any exception into a Lua error here so that it never crosses back through
			// the native Lua call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePbItemList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaInterface.LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			System.Collections.Generic.List<Msg.PbItem> o = TG_PbItemHelper.CreatePbItemList(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
