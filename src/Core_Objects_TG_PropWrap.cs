/*
 * Exposes Core.Objects.TG_Prop to Lua scripts through ToLua, so scripts can create, initialise,
 * query and update prop objects. Register must run against a LuaState before any script touches
 * the class; it binds each callback below to a Lua-visible name. Method callbacks check the
 * argument count and the type of self, read numbers and booleans off the Lua stack, call the
 * matching TG_Prop member, and push any result back. Property accessors read self without a type
 * check and rely on the catch block to turn a nil or wrong object into a Lua error. No state is
 * kept in this class; every value lives on the TG_Prop instance passed in from Lua.
 */
using System;
using LuaInterface;

public class Core_Objects_TG_PropWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they
	/// attach to the class table BeginClass opened; System.Object is given as the base type, so no
	/// further C# base class is linked in.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Core.Objects.TG_Prop), typeof(System.Object));
		L.RegFunction("LeftPropCount", LeftPropCount);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("Create", Create);
		L.RegFunction("Release", Release);
		L.RegFunction("Init", Init);
		L.RegFunction("ToInitPbItem", ToInitPbItem);
		L.RegFunction("InitChargePropCount", InitChargePropCount);
		L.RegFunction("UesProp", UesProp);
		L.RegFunction("BuyProp", BuyProp);
		L.RegFunction("AddLocalProp", AddLocalProp);
		L.RegFunction("CanUseProp", CanUseProp);
		// Routes Lua's tostring on a prop through ToLua.op_ToString rather than the default
		// userdata text.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("IsUsePropInBag", get_IsUsePropInBag, set_IsUsePropInBag);
		L.RegVar("ToolType", get_ToolType, set_ToolType);
		L.RegVar("UseLimit", get_UseLimit, set_UseLimit);
		L.RegVar("UsedCount", get_UsedCount, set_UsedCount);
		L.RegVar("BuyedCount", get_BuyedCount, set_BuyedCount);
		L.RegVar("InitPropCount", get_InitPropCount, set_InitPropCount);
		L.RegVar("LocalPropCount", get_LocalPropCount, set_LocalPropCount);
		// Passing null as the setter makes CanBuyPropCount, BuyPropLimit and CanUsePropCount
		// read-only from Lua, and no set_ callbacks exist for them below.
		L.RegVar("CanBuyPropCount", get_CanBuyPropCount, null);
		L.RegVar("BuyPropLimit", get_BuyPropLimit, null);
		L.RegVar("CanUsePropCount", get_CanUsePropCount, null);
		L.EndClass();
	}

    /// <summary>
    /// Each callback returns how many values it pushed onto the Lua stack, and catches every
    /// exception so it becomes a Lua error through toluaL_exception instead of escaping into native
    /// code; the attribute marks the method as a native callback, which ahead-of-time compiled
    /// platforms need for functions handed to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LeftPropCount(IntPtr L)
	{
		try
		{
			// A colon call such as prop:LeftPropCount() passes self as argument 1, so a count of 1
			// means no further arguments are accepted.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if argument 1 is not a TG_Prop, so the cast that follows
			// does not fail on a wrong type.
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			int o = obj.LeftPropCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Create is static, so all three stack slots are real arguments and no self is read.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// luaL_checknumber returns a double and the cast truncates toward zero, so 2.7 arrives
			// as 2 and -2.7 as -2; the same applies to every Int32 argument in this class.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			Core.Objects.TG_Prop o = Core.Objects.TG_Prop.Create(arg0,arg1,arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Prop arg0 = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			// Release takes its argument by ref, so the value pushed back is whatever Release left
			// in arg0, which need not be the object Lua passed in.
			Core.Objects.TG_Prop.Release(ref arg0);
			ToLua.PushObject(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Four slots: self followed by the same int, bool, int triple that Create takes, and
			// the boolean result from Init is returned to Lua.
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.Init(arg0,arg1,arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToInitPbItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			// The PbItem built by ToInitPbItem is pushed as an object reference, so Lua sees the
			// same instance C# returned.
			Msg.PbItem o = obj.ToInitPbItem();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitChargePropCount(IntPtr L)
	{
		try
		{
			// Self plus one number; the boolean from InitChargePropCount is the single value
			// returned.
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.InitChargePropCount(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UesProp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			// Returns zero values, so a Lua call of UesProp evaluates to nothing.
			obj.UesProp();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BuyProp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The count is truncated to Int32 before BuyProp sees it, so a fractional amount from
			// Lua is rounded toward zero.
			obj.BuyProp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddLocalProp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.AddLocalProp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CanUseProp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Prop));
			// The answer is pushed as a Lua boolean, so scripts can test it directly in an if
			// statement.
			bool o = obj.CanUseProp();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getters read self with ToObject and no argument-count check; a nil self leaves obj null and
    /// the property access throws, while a non-TG_Prop object fails at the cast, and both land in
    /// the catch.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsUsePropInBag(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil self, reported as an index on
		// a nil value, from any other failure, which keeps its own message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Boolean ret = obj.IsUsePropInBag;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsUsePropInBag on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ToolType(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 ret = obj.ToolType;
			// Int32 properties are pushed with lua_pushinteger, so Lua receives whole numbers
			// rather than floats.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ToolType on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UseLimit(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 ret = obj.UseLimit;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UseLimit on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UsedCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 ret = obj.UsedCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UsedCount on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BuyedCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 ret = obj.BuyedCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuyedCount on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_InitPropCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 ret = obj.InitPropCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index InitPropCount on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LocalPropCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 ret = obj.LocalPropCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LocalPropCount on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanBuyPropCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			// int and System.Int32 are the same type, so this getter behaves exactly like the
			// Int32 ones above.
			int ret = obj.CanBuyPropCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CanBuyPropCount on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BuyPropLimit(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			int ret = obj.BuyPropLimit;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuyPropLimit on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanUsePropCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			// Like the other read-only values, CanUsePropCount is only read here; scripts cannot
			// assign it because Register gave it no setter.
			int ret = obj.CanUsePropCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CanUsePropCount on a nil value" : e.Message);
		}
	}

    /// <summary>
    /// Setters take self at index 1 and the assigned value at index 2, and push nothing back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsUsePropInBag(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			// A non-boolean value makes luaL_checkboolean raise an error, which reaches the catch
			// with o already set, so the error keeps its own message.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsUsePropInBag = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsUsePropInBag on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ToolType(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			// The assigned number is truncated to Int32 before it is stored, so assigning 3.9
			// stores 3.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.ToolType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ToolType on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UseLimit(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.UseLimit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UseLimit on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UsedCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.UsedCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UsedCount on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BuyedCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.BuyedCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuyedCount on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_InitPropCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// InitPropCount can be overwritten directly from Lua here, without going through Init
			// or Create.
			obj.InitPropCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index InitPropCount on a nil value" : e.Message);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LocalPropCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Prop obj = (Core.Objects.TG_Prop)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// LocalPropCount can also be set directly; a script that assigns it bypasses any logic
			// inside AddLocalProp.
			obj.LocalPropCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LocalPropCount on a nil value" : e.Message);
		}
	}
}
