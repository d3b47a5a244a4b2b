/*
 * Registers TG_MotifGroup with a tolua LuaState so Lua can build groups, convert them to and from
 * Msg messages, change their motifs and read or write their fields. Each callback reads its
 * arguments from the Lua stack, calls the matching C# member, and returns how many values it
 * pushed back: one for a result, zero for a void call or a setter. Any caught exception is handed
 * to toluaL_exception, so it surfaces as a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Core.Objects.TG_MotifGroup to Lua, so scripts can make a motif group to send.
/// </summary>
public class Core_Objects_TG_MotifGroupWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar between
	/// them lands on TG_MotifGroup. MotifCount gets no setter and is read-only from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Core.Objects.TG_MotifGroup), typeof(System.Object), null);
		L.RegFunction("New", _CreateCore_Objects_TG_MotifGroup);
		L.RegFunction("Create", Create);
		L.RegFunction("ToPb", ToPb);
		L.RegFunction("ToPbInfo", ToPbInfo);
		L.RegFunction("Update", Update);
		L.RegFunction("ClearMotifs", ClearMotifs);
		L.RegFunction("AddMotifs", AddMotifs);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Id", get_Id, set_Id);
		L.RegVar("CreateTick", get_CreateTick, set_CreateTick);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("Motifs", get_Motifs, set_Motifs);
		L.RegVar("MotifCount", get_MotifCount, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCore_Objects_TG_MotifGroup(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no arguments; a call such as TG_MotifGroup.New(x) reaches the luaL_throw
			// below.
			if (count == 0)
			{
				Core.Objects.TG_MotifGroup obj = new Core.Objects.TG_MotifGroup();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Objects.TG_MotifGroup.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Create is chosen by argument count. None calls the parameterless Create; one calls
			// Create(PbMotifGroup) only after TypeChecker confirms the type, which is why the
			// unchecked ToObject is enough there. Two arguments, or one of another type, fall
			// through to the throw.
			if (count == 0)
			{
				Core.Objects.TG_MotifGroup o = Core.Objects.TG_MotifGroup.Create();
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Msg.PbMotifGroup)))
			{
				Msg.PbMotifGroup arg0 = (Msg.PbMotifGroup)ToLua.ToObject(L, 1);
				Core.Objects.TG_MotifGroup o = Core.Objects.TG_MotifGroup.Create(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_MotifGroup.Create");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToPb(IntPtr L)
	{
		try
		{
			// ToPb is called as a method, so slot 1 is the group itself and the count of 1
			// includes it.
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_MotifGroup));
			Msg.PbMotifGroup o = obj.ToPb();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToPbInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_MotifGroup));
			Msg.PbMotifGroupInfo o = obj.ToPbInfo();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			// Slot 1 is the group to change and slot 2 the PbMotifGroup passed to Update. Nothing
			// is pushed, so Lua gets no result.
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_MotifGroup));
			Msg.PbMotifGroup arg0 = (Msg.PbMotifGroup)ToLua.CheckObject(L, 2, typeof(Msg.PbMotifGroup));
			obj.Update(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMotifs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_MotifGroup));
			obj.ClearMotifs();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMotifs(IntPtr L)
	{
		try
		{
			// Takes three slots: the group, a number cast to int (3.5 gives 3) and a TG_ItemMotif.
			// The number becomes the first argument of AddMotifs.
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_MotifGroup));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.TG_ItemMotif arg1 = (Core.Objects.TG_ItemMotif)ToLua.CheckObject(L, 3, typeof(Core.Objects.TG_ItemMotif));
			obj.AddMotifs(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// For nil, ToObject gives null and the field read throws, and the catch reports "attempt
		// to index Id on a nil value".
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			long ret = obj.Id;
			// Id is a long, so it is pushed as tolua's 64-bit integer rather than a Lua number,
			// which keeps values past 2^53 exact.
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CreateTick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			long ret = obj.CreateTick;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CreateTick on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Name on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Motifs(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			// Lua receives the dictionary object itself, not a table copy, so entries added from
			// Lua change the group's Motifs.
			System.Collections.Generic.Dictionary<int, Core.Objects.TG_ItemMotif> ret = obj.Motifs;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Motifs on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MotifCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			// MotifCount is an int and goes out as a plain Lua integer, unlike the long Id and
			// CreateTick.
			int ret = obj.MotifCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MotifCount on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			// Slot 2 holds the new value. Slot 1 is fetched without a type check, so a receiver of
			// another type fails at the cast and the catch reports that exception's own message.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.Id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CreateTick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.CreateTick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CreateTick on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Name on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Motifs(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_MotifGroup obj = (Core.Objects.TG_MotifGroup)o;
			System.Collections.Generic.Dictionary<int, Core.Objects.TG_ItemMotif> arg0 = (System.Collections.Generic.Dictionary<int, Core.Objects.TG_ItemMotif>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, Core.Objects.TG_ItemMotif>));
			// Replaces the whole dictionary with the one passed in. Motifs held before are no
			// longer in the group, and later changes to the passed dictionary show up in it.
			obj.Motifs = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Motifs on a nil value" : e.Message);
		}
	}
}
