/*
 * Exposes TG_ItemBird to Lua: Register declares the class and binds each method callback and
 * property accessor under its Lua name. Method callbacks first enforce an exact argument count and
 * validate each slot with ToLua.CheckObject or the luaL_check helpers. They then call the matching
 * TG_ItemBird member and push at most one result. Property accessors instead read slot 1 with
 * ToObject and a plain cast, so a nil object is reported with an "attempt to index … on a nil
 * value" message. Only StartPos and TargetPos are writable as properties; the remaining properties
 * are registered read-only.
 */
using System;
using Core.Objects;
using LuaInterface;
using Msg;

public class Core_Objects_TG_ItemBirdWrap
{
	/// <summary>
	/// Register must run on the LuaState before scripts can reach TG_ItemBird. The strings given
	/// here are the Lua-side names, so renaming one changes what scripts must call.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The RegFunction and RegVar calls below sit between BeginClass and EndClass so they
		// attach to the TG_ItemBird table.
		L.BeginClass(typeof(TG_ItemBird), typeof(object), null);
		L.RegFunction("Create", Create);
		L.RegFunction("Release", Release);
		L.RegFunction("Init", Init);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("SetInfectColor", SetInfectColor);
		L.RegFunction("SetStartIndex", SetStartIndex);
		L.RegFunction("SetStartPos", SetStartPos);
		L.RegFunction("GetStartPos", GetStartPos);
		L.RegFunction("SetTargetPos", SetTargetPos);
		L.RegFunction("GetTargetPos", GetTargetPos);
		L.RegFunction("GetStartIndex", GetStartIndex);
		L.RegFunction("SetTargetIndex", SetTargetIndex);
		L.RegFunction("GetTargetIndex", GetTargetIndex);
		L.RegFunction("GetWithEffect", GetWithEffect);
		L.RegFunction("GetEffectType", GetEffectType);
		L.RegFunction("GetInfectColor", GetInfectColor);
		L.RegFunction("StartFly", StartFly);
		L.RegFunction("BirdMoveOver", BirdMoveOver);
		// Maps Lua's __tostring metamethod to ToLua.op_ToString, so tostring and print on a bird
		// go through it.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// StartPos and TargetPos get both a getter and a setter. Every RegVar after them passes
		// null as the setter, so those properties can only be read from Lua.
		L.RegVar("StartPos", get_StartPos, set_StartPos);
		L.RegVar("TargetPos", get_TargetPos, set_TargetPos);
		L.RegVar("StartIndex", get_StartIndex, null);
		L.RegVar("TargetIndex", get_TargetIndex, null);
		L.RegVar("WithEffect", get_WithEffect, null);
		L.RegVar("EffType", get_EffType, null);
		L.RegVar("IsFlying", get_IsFlying, null);
		L.RegVar("BirdColor", get_BirdColor, null);
		L.RegVar("InfectColor", get_InfectColor, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		try
		{
			// Create takes no self: exactly five arguments are required, and any other count is
			// rejected before a slot is read.
			ToLua.CheckArgsCount(L, 5);
			TG_Game mgr = (TG_Game)ToLua.CheckObject(L, 1, typeof(TG_Game));
			// Integer arguments are truncated from Lua doubles, so a colour of 2.9 becomes 2.
			int colorBird = (int)LuaDLL.luaL_checknumber(L, 2);
			bool withEffect = LuaDLL.luaL_checkboolean(L, 3);
			// Enum arguments are unboxed through int, as elsewhere in these wrappers.
			EffectType eft = (EffectType)(int)ToLua.CheckObject(L, 4, typeof(EffectType));
			int dataKey = (int)LuaDLL.luaL_checknumber(L, 5);
			TG_ItemBird o = TG_ItemBird.Create(mgr, colorBird, withEffect, eft, dataKey);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Failures from argument checks or from the called member are forwarded without a
			// custom message.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Release(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird to = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			// Release takes the variable by ref. The wrapper pushes whatever the variable holds
			// afterwards, so Lua receives the value Release leaves there rather than necessarily
			// the object it passed in.
			TG_ItemBird.Release(ref to);
			ToLua.PushObject(L, to);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			// Init is an instance call: slot 1 is the bird itself, and slots 2 to 6 carry Create's
			// five arguments in the same order.
			ToLua.CheckArgsCount(L, 6);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			TG_Game mgr = (TG_Game)ToLua.CheckObject(L, 2, typeof(TG_Game));
			int colorBird = (int)LuaDLL.luaL_checknumber(L, 3);
			bool withEffect = LuaDLL.luaL_checkboolean(L, 4);
			EffectType eft = (EffectType)(int)ToLua.CheckObject(L, 5, typeof(EffectType));
			int dataKey = (int)LuaDLL.luaL_checknumber(L, 6);
			bool b = tG_ItemBird.Init(mgr, colorBird, withEffect, eft, dataKey);
			// Init's boolean result is the only value handed back to Lua.
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird o = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			// The wrapper does nothing to the Lua-side reference after Destroy, and it returns no
			// results.
			o.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetInfectColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			// The infect colour is truncated from a Lua number to int before SetInfectColor
			// receives it.
			int infectColor = (int)LuaDLL.luaL_checknumber(L, 2);
			tG_ItemBird.SetInfectColor(infectColor);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetStartIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			int idx = (int)LuaDLL.luaL_checknumber(L, 2);
			tG_ItemBird.SetStartIndex(idx);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetStartPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			// Slot 2 must be a Vec2; CheckObject rejects other types before SetStartPos runs.
			Vec2 pos = (Vec2)ToLua.CheckObject(L, 2, typeof(Vec2));
			tG_ItemBird.SetStartPos(pos);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStartPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			Vec2 startPos = tG_ItemBird.GetStartPos();
			// Vec2 is pushed with PushValue rather than PushObject, matching its handling as a
			// value on the C# side.
			ToLua.PushValue(L, startPos);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTargetPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			Vec2 pos = (Vec2)ToLua.CheckObject(L, 2, typeof(Vec2));
			tG_ItemBird.SetTargetPos(pos);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTargetPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			Vec2 targetPos = tG_ItemBird.GetTargetPos();
			ToLua.PushValue(L, targetPos);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStartIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			int b = tG_ItemBird.GetStartIndex();
			// Indices and colours go back to Lua as integers through lua_pushinteger.
			LuaDLL.lua_pushinteger(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTargetIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			int idx = (int)LuaDLL.luaL_checknumber(L, 2);
			tG_ItemBird.SetTargetIndex(idx);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTargetIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			int targetIndex = tG_ItemBird.GetTargetIndex();
			LuaDLL.lua_pushinteger(L, targetIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWithEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			bool b = tG_ItemBird.GetWithEffect();
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEffectType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			EffectType effectType = tG_ItemBird.GetEffectType();
			// The enum result goes out through ToLua.Push, the counterpart of reading EffectType
			// arguments with CheckObject.
			ToLua.Push(L, effectType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInfectColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			int infectColor = tG_ItemBird.GetInfectColor();
			LuaDLL.lua_pushinteger(L, infectColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartFly(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			// Only the bird is passed in, and no result goes back to Lua. BirdMoveOver below has
			// the same shape.
			tG_ItemBird.StartFly();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BirdMoveOver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)ToLua.CheckObject(L, 1, typeof(TG_ItemBird));
			tG_ItemBird.BirdMoveOver();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StartPos(IntPtr L)
	{
		// Property getters skip CheckArgsCount and the typed check on slot 1. A nil object
		// therefore ends in a NullReferenceException reported with the nil-value message, and a
		// wrong type reports the InvalidCastException message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			Vec2 startPos = tG_ItemBird.StartPos;
			ToLua.PushValue(L, startPos);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index StartPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetPos(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			Vec2 targetPos = tG_ItemBird.TargetPos;
			ToLua.PushValue(L, targetPos);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index TargetPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StartIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			int startIndex = tG_ItemBird.StartIndex;
			LuaDLL.lua_pushinteger(L, startIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index StartIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TargetIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			int targetIndex = tG_ItemBird.TargetIndex;
			LuaDLL.lua_pushinteger(L, targetIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index TargetIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WithEffect(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			bool withEffect = tG_ItemBird.WithEffect;
			LuaDLL.lua_pushboolean(L, withEffect);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index WithEffect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EffType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			EffectType effType = tG_ItemBird.EffType;
			ToLua.Push(L, effType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index EffType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsFlying(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			// IsFlying has no method counterpart in this wrapper, so this getter is the only way
			// Lua reads it.
			bool isFlying = tG_ItemBird.IsFlying;
			LuaDLL.lua_pushboolean(L, isFlying);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index IsFlying on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BirdColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			// BirdColor, like IsFlying, is readable from Lua only through this property getter.
			int birdColor = tG_ItemBird.BirdColor;
			LuaDLL.lua_pushinteger(L, birdColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index BirdColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InfectColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			int infectColor = tG_ItemBird.InfectColor;
			LuaDLL.lua_pushinteger(L, infectColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index InfectColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StartPos(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			// Unlike slot 1, the value slot is type-checked by CheckObject, so assigning a
			// non-Vec2 fails with CheckObject's error rather than the nil-value message.
			Vec2 startPos = (Vec2)ToLua.CheckObject(L, 2, typeof(Vec2));
			tG_ItemBird.StartPos = startPos;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index StartPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TargetPos(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_ItemBird tG_ItemBird = (TG_ItemBird)obj;
			// Follows the same path as set_StartPos for the target position. SetTargetPos is the
			// method route, which also checks the argument count and the type of slot 1.
			Vec2 targetPos = (Vec2)ToLua.CheckObject(L, 2, typeof(Vec2));
			tG_ItemBird.TargetPos = targetPos;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index TargetPos on a nil value");
		}
	}
}
