/*
 * Exposes TG_StageHelper's stage and motif builders to Lua; Register must run on the LuaState
 * before scripts call them. CreateStage chooses its overload by argument count, CreateTGMotif
 * needs exactly one table, and each pushes a single result.
 */
using System;
using LuaInterface;

public class TG_StageHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TG_StageHelper), typeof(System.Object), null);
		L.RegFunction("CreateStage", CreateStage);
		L.RegFunction("CreateTGMotif", CreateTGMotif);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateStage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With one argument it builds from a Lua table; with two it takes a number and a byte
			// buffer.
			if (count == 1)
			{
				LuaInterface.LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
				Core.Objects.TG_Stage o = TG_StageHelper.CreateStage(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				// The number is cast to int, so a fractional value is truncated. For example, 3.7
				// becomes 3.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				LuaInterface.LuaByteBuffer arg1 = new LuaByteBuffer(ToLua.CheckByteBuffer(L, 2));
				Core.Objects.TG_Stage o = TG_StageHelper.CreateStage(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count, zero included, raises a Lua error that names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TG_StageHelper.CreateStage");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTGMotif(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaInterface.LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			Core.Objects.TG_Motif o = TG_StageHelper.CreateTGMotif(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
