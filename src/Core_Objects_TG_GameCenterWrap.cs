/*
 * Exposes TG_GameCenter's static CreateGame to Lua through tolua, registering only that function
 * and string conversion.
 */
using System;
using LuaInterface;

public class Core_Objects_TG_GameCenterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Core.Objects.TG_GameCenter), typeof(System.Object), null);
		L.RegFunction("CreateGame", CreateGame);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateGame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			Core.Objects.TG_Stage arg0 = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			long arg1 = LuaDLL.tolua_checkint64(L, 2);
			long arg2 = LuaDLL.tolua_checkint64(L, 3);
			// Both numbers are cast from Lua's double to int, which drops any fraction: 2.9
			// becomes 2.
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
			Core.Objects.TG_Game o = Core.Objects.TG_GameCenter.CreateGame(arg0, arg1, arg2, arg3, arg4);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
