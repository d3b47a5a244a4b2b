/*
 * Exposes NetworkManager's connect and send methods to Lua through tolua. Register binds each Lua
 * name to a static callback. Each callback checks the argument count, reads the manager from stack
 * slot 1 and the remaining arguments from the following slots, calls the C# method, and returns
 * how many values it pushed. Lua calls these with colon syntax, so every count includes the
 * manager itself. Any C# exception is turned into a Lua error by toluaL_exception instead of
 * escaping into native code.
 */
using System;
using LuaInterface;

public class LuaFramework_NetworkManagerWrap
{
	public static void Register(LuaState L)
	{
		// Manager is given as the base type. Only the names registered between BeginClass and
		// EndClass are added for NetworkManager, and a method not listed here is not reachable
		// from Lua under that name.
		L.BeginClass(typeof(LuaFramework.NetworkManager), typeof(Manager), null);
		L.RegFunction("InitTimeoutDeal", InitTimeoutDeal);
		L.RegFunction("SendConnect", SendConnect);
		L.RegFunction("SendConnectBattleServer", SendConnectBattleServer);
		L.RegFunction("Disconnect", Disconnect);
		L.RegFunction("SendMessage", SendMessage);
		L.RegFunction("CalcAccountId", CalcAccountId);
		L.RegFunction("AddStageToServer", AddStageToServer);
		L.RegFunction("UpdateStageToServer", UpdateStageToServer);
		L.RegFunction("OnNcStoryShopBattle", OnNcStoryShopBattle);
		L.RegFunction("OnNcAddStageToLabel", OnNcAddStageToLabel);
		L.RegFunction("AddMotifToServer", AddMotifToServer);
		L.RegFunction("UpdateMotifToServer", UpdateMotifToServer);
		L.RegFunction("UpFileMotifToServer", UpFileMotifToServer);
		L.RegFunction("OnNcUpdateMotifGroup", OnNcUpdateMotifGroup);
		L.RegFunction("NcSaveStory", NcSaveStory);
		L.RegFunction("NcSubmitPKStoryToServer", NcSubmitPKStoryToServer);
		L.RegFunction("NcSubmitStoryToServer", NcSubmitStoryToServer);
		L.RegFunction("OnNcSaveStoryRecord", OnNcSaveStoryRecord);
		L.RegFunction("OnNcInitMyStageConditionLimit", OnNcInitMyStageConditionLimit);
		L.RegFunction("OnNcInitMyStageLabelConditionLimit", OnNcInitMyStageLabelConditionLimit);
		// __tostring lets Lua's tostring() on a NetworkManager go through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback so native Lua code can call the static method on
	/// ahead-of-time platforms. Returning 0 means the call leaves no results for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitTimeoutDeal(IntPtr L)
	{
		try
		{
			// There are three slots: the manager, then two strings. A wrong count raises a Lua
			// error before InitTimeoutDeal runs.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.InitTimeoutDeal(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendConnect(IntPtr L)
	{
		try
		{
			// Only the manager itself is passed, so network:SendConnect() in Lua gives a count of
			// 1.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			obj.SendConnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendConnectBattleServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			string arg0 = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 3.7 becomes
			// 3 and -3.7 becomes -3. A value Lua can't read as a number raises a Lua error.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SendConnectBattleServer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Disconnect(IntPtr L)
	{
		try
		{
			// Like SendConnect, this takes nothing beyond the manager.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			obj.Disconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		try
		{
			// Two SendMessage overloads share one Lua name, so the count is read with lua_gettop
			// and the types are checked by hand instead of calling CheckArgsCount.
			int count = LuaDLL.lua_gettop(L);

			// The int-and-ByteBuffer form is tested first, so a call that fits it never reaches
			// the string-and-object form. Both forms need exactly three slots, counting the
			// manager.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(LuaFramework.NetworkManager), typeof(int), typeof(LuaFramework.ByteBuffer)))
			{
				LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				LuaFramework.ByteBuffer arg1 = (LuaFramework.ByteBuffer)ToLua.CheckObject(L, 3, typeof(LuaFramework.ByteBuffer));
				obj.SendMessage(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(LuaFramework.NetworkManager), typeof(string), typeof(object)))
			{
				LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
				string arg0 = ToLua.CheckString(L, 2);
				object arg1 = (object)ToLua.CheckObject(L, 3, typeof(object));
				obj.SendMessage(arg0, arg1);
				return 0;
			}
			else
			{
				// A count other than three, or types that fit neither form, end here with a Lua
				// error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.NetworkManager.SendMessage");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcAccountId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			string arg0 = ToLua.CheckString(L, 2);
			int o = obj.CalcAccountId(arg0);
			// The int from CalcAccountId is pushed as a Lua integer, and returning 1 tells Lua
			// there is one result.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStageToServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			// CheckObject stops with a Lua error when slot 2 holds an object of another type.
			// AddStageToServer and UpdateStageToServer each take this same single TG_Stage.
			Core.Objects.TG_Stage arg0 = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Stage));
			obj.AddStageToServer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateStageToServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_Stage arg0 = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Stage));
			obj.UpdateStageToServer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnNcStoryShopBattle(IntPtr L)
	{
		try
		{
			// There are eight slots in this order: the manager, a TG_Stage, an int, a string,
			// three ints, and a C# List<PbPropData> object. The values reach OnNcStoryShopBattle
			// in the same order, each number truncated by the int cast.
			ToLua.CheckArgsCount(L, 8);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_Stage arg0 = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Stage));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			System.Collections.Generic.List<Msg.PbPropData> arg6 = (System.Collections.Generic.List<Msg.PbPropData>)ToLua.CheckObject(L, 8, typeof(System.Collections.Generic.List<Msg.PbPropData>));
			obj.OnNcStoryShopBattle(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnNcAddStageToLabel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 is taken as a LuaTable reference to the Lua table itself and handed to
			// OnNcAddStageToLabel without conversion.
			LuaInterface.LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
			obj.OnNcAddStageToLabel(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMotifToServer(IntPtr L)
	{
		try
		{
			// The three motif callbacks share this shape: the manager plus one TG_Motif. They
			// differ only in the NetworkManager method they call.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_Motif arg0 = (Core.Objects.TG_Motif)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Motif));
			obj.AddMotifToServer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMotifToServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_Motif arg0 = (Core.Objects.TG_Motif)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Motif));
			obj.UpdateMotifToServer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpFileMotifToServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_Motif arg0 = (Core.Objects.TG_Motif)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Motif));
			obj.UpFileMotifToServer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnNcUpdateMotifGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			// This has the same shape, with a TG_MotifGroup in slot 2.
			Core.Objects.TG_MotifGroup arg0 = (Core.Objects.TG_MotifGroup)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_MotifGroup));
			obj.OnNcUpdateMotifGroup(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NcSaveStory(IntPtr L)
	{
		try
		{
			// NcSaveStory, NcSubmitPKStoryToServer, NcSubmitStoryToServer and OnNcSaveStoryRecord
			// each take the manager plus one TG_StageStory.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_StageStory arg0 = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_StageStory));
			obj.NcSaveStory(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NcSubmitPKStoryToServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_StageStory arg0 = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_StageStory));
			obj.NcSubmitPKStoryToServer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NcSubmitStoryToServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_StageStory arg0 = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_StageStory));
			obj.NcSubmitStoryToServer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnNcSaveStoryRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			Core.Objects.TG_StageStory arg0 = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_StageStory));
			obj.OnNcSaveStoryRecord(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnNcInitMyStageConditionLimit(IntPtr L)
	{
		try
		{
			// There are eight slots: the manager, five ints, the TG_StageStory in slot 7 and a
			// last int in slot 8. The slot order must match the parameter order of
			// OnNcInitMyStageConditionLimit, or values land in the wrong parameters.
			ToLua.CheckArgsCount(L, 8);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			Core.Objects.TG_StageStory arg5 = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 7, typeof(Core.Objects.TG_StageStory));
			int arg6 = (int)LuaDLL.luaL_checknumber(L, 8);
			obj.OnNcInitMyStageConditionLimit(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnNcInitMyStageLabelConditionLimit(IntPtr L)
	{
		try
		{
			// There are six slots: the manager, three ints, the TG_StageStory in slot 5 and an int
			// in slot 6. Each number is truncated toward zero by its int cast.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.NetworkManager obj = (LuaFramework.NetworkManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.NetworkManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			Core.Objects.TG_StageStory arg3 = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 5, typeof(Core.Objects.TG_StageStory));
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			obj.OnNcInitMyStageLabelConditionLimit(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
