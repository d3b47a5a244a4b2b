/*
 * Exposes fields of Core.Objects.TG_Game to Lua through static getter callbacks that native Lua
 * code calls via the tolua binding. Each instance getter takes the indexed object from Lua stack
 * slot 1, casts it to TG_Game, reads one field and pushes it back. Ints go through
 * lua_pushinteger, bools through lua_pushboolean, floats through lua_pushnumber, and lists,
 * dictionaries and interface values through ToLua.PushObject. PreTick is static, so its getter
 * reads no stack slot and pushes a 64-bit integer. Every getter returns 1 on success and turns any
 * exception into a Lua error through toluaL_exception.
 */
using System;
using System.Collections.Generic;

public partial class Core_Objects_TG_GameWrap
{
	/// <summary>
	/// Reads the static PreTick and ignores any arguments Lua passed, because no receiver object is
	/// needed. tolua_pushint64 carries a 64-bit value, so a value such as 3000000000, which is
	/// outside int range, is pushed whole.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PreTick(IntPtr L)
	{
		// Declared before the try so that both the success path and the catch can assign it, and a
		// single return serves both.
		int result;
		try
		{
			LuaInterface.LuaDLL.tolua_pushint64(L, Core.Objects.TG_Game.PreTick);
			// The return value is the number of results left on the Lua stack. Returning 0 here
			// would make the Lua index expression see no value at all.
			result = 1;
		}
		catch (Exception e)
		{
			// Unlike the instance getters, no nil-receiver message is offered here, since nothing
			// is read from the stack that could be nil.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sets the pattern for every instance getter below. Slot 1 holds the object Lua indexed; it is
	/// cast to TG_Game, the logger field (an ILog) is pushed as an object, and 1 is returned for
	/// that one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_logger(IntPtr L)
	{
		// Kept outside the try so the catch can tell a nil receiver apart from a failure further
		// along.
		object obj = null;
		int result;
		try
		{
			// Slot 1 is the receiver in a Lua index such as game.logger. If this yields null, the
			// cast or the field access below throws, and the catch reports it as indexing a nil
			// value.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// A non-null object of some other type throws InvalidCastException here. Because obj
			// is then non-null, the catch passes that exception's own message instead of the nil
			// text.
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			Core.Objects.ILog logger = tG_Game.logger;
			LuaInterface.ToLua.PushObject(L, logger);
			result = 1;
		}
		catch (Exception ex)
		{
			// The message depends only on obj. A null obj gives the fixed nil text naming logger;
			// anything else uses ex.Message, whichever step threw.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index logger on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Follows the same receiver, cast, read sequence as get_logger, for the handle field typed
	/// TG_IHandle. Because the declared type is an interface, PushObject receives whatever object
	/// the field holds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_handle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			Core.Objects.TG_IHandle handle = tG_Game.handle;
			LuaInterface.ToLua.PushObject(L, handle);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index handle on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Exposes the Items list of TG_Item. No Lua table is built in this method; all conversion of
	/// the list is left to ToLua.PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Items(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Item> items = tG_Game.Items;
			// The list goes through the general object push, since it has no primitive Lua
			// counterpart the way the int and bool fields do.
			LuaInterface.ToLua.PushObject(L, items);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Items on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Buttons has the same element type as Items, List of TG_Item. Only the field read and the
	/// error text differ from get_Items.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Buttons(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Item> buttons = tG_Game.Buttons;
			LuaInterface.ToLua.PushObject(L, buttons);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Buttons on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the Ices list of TG_Item. The error string embeds the name Ices by hand, so renaming
	/// the Lua-facing field means updating this text as well, or the message will name the old
	/// field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Ices(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Item> ices = tG_Game.Ices;
			LuaInterface.ToLua.PushObject(L, ices);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Ices on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Meshs keeps that spelling both in the field read and in the nil message. It pushes a List of
	/// TG_Item.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Meshs(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Item> meshs = tG_Game.Meshs;
			LuaInterface.ToLua.PushObject(L, meshs);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Meshs on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads Clouds, a TG_Item list. An empty list takes the same success path as a full one and
	/// returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Clouds(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Item> clouds = tG_Game.Clouds;
			LuaInterface.ToLua.PushObject(L, clouds);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Clouds on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads Railings, a TG_Item list. Here, as in the others, 1 is set only after PushObject
	/// returns, so a throw inside the push also lands in the catch with obj set and reports
	/// ex.Message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Railings(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Item> railings = tG_Game.Railings;
			LuaInterface.ToLua.PushObject(L, railings);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Railings on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Markeds differs from the lists above only in its element type, TG_Marked instead of TG_Item.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Markeds(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Marked> markeds = tG_Game.Markeds;
			LuaInterface.ToLua.PushObject(L, markeds);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Markeds on a nil value");
		}
		return result;
	}

	/// <summary>
	/// GameLogics holds Msg.PbGameLogic entries, a type from the Msg namespace rather than
	/// Core.Objects, and is pushed the same way as the game-object lists.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GameLogics(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Msg.PbGameLogic> gameLogics = tG_Game.GameLogics;
			LuaInterface.ToLua.PushObject(L, gameLogics);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index GameLogics on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The first of the int getters. The value is pushed with lua_pushinteger, so Lua receives a
	/// plain integer rather than a wrapped object; an AScore of 120 arrives in Lua as 120.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AScore(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			int aScore = tG_Game.AScore;
			LuaInterface.LuaDLL.lua_pushinteger(L, aScore);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index AScore on a nil value");
		}
		return result;
	}

	/// <summary>
	/// BScore mirrors AScore for the B-prefixed field. The A/B pairs that follow each read their
	/// own field and share no state inside these getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BScore(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			int bScore = tG_Game.BScore;
			LuaInterface.LuaDLL.lua_pushinteger(L, bScore);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BScore on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the int AChuanran from the receiver and pushes it as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AChuanran(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			int aChuanran = tG_Game.AChuanran;
			LuaInterface.LuaDLL.lua_pushinteger(L, aChuanran);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index AChuanran on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The counterpart of AChuanran. A failure reports the BChuanran nil text only when slot 1
	/// yielded null; otherwise it reports the exception's message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BChuanran(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			int bChuanran = tG_Game.BChuanran;
			LuaInterface.LuaDLL.lua_pushinteger(L, bChuanran);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BChuanran on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the int AStepNum and pushes it as is, with no clamping or range check, so a negative
	/// value reaches Lua still negative.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AStepNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			int aStepNum = tG_Game.AStepNum;
			LuaInterface.LuaDLL.lua_pushinteger(L, aStepNum);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index AStepNum on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as get_AStepNum, but for the BStepNum field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BStepNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			int bStepNum = tG_Game.BStepNum;
			LuaInterface.LuaDLL.lua_pushinteger(L, bStepNum);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BStepNum on a nil value");
		}
		return result;
	}

	/// <summary>
	/// AUsedStepNum is read independently of AStepNum. No relation between the two is computed or
	/// enforced here, so Lua has to read both if it needs to combine them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AUsedStepNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			int aUsedStepNum = tG_Game.AUsedStepNum;
			LuaInterface.LuaDLL.lua_pushinteger(L, aUsedStepNum);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index AUsedStepNum on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as get_AUsedStepNum, but for the BUsedStepNum field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BUsedStepNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			int bUsedStepNum = tG_Game.BUsedStepNum;
			LuaInterface.LuaDLL.lua_pushinteger(L, bUsedStepNum);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BUsedStepNum on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The first bool getter. lua_pushboolean gives Lua a real true or false, so a Lua test on the
	/// value does not need to compare against 0 or 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AChoosedProp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			bool aChoosedProp = tG_Game.AChoosedProp;
			LuaInterface.LuaDLL.lua_pushboolean(L, aChoosedProp);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index AChoosedProp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as get_AChoosedProp, but for the BChoosedProp field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BChoosedProp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			bool bChoosedProp = tG_Game.BChoosedProp;
			LuaInterface.LuaDLL.lua_pushboolean(L, bChoosedProp);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BChoosedProp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// AProps is a Dictionary keyed by int with TG_Prop values, pushed through PushObject like the
	/// lists. Nothing here converts its keys or values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AProps(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			Dictionary<int, Core.Objects.TG_Prop> aProps = tG_Game.AProps;
			LuaInterface.ToLua.PushObject(L, aProps);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index AProps on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as get_AProps, but for the BProps dictionary.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BProps(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			Dictionary<int, Core.Objects.TG_Prop> bProps = tG_Game.BProps;
			LuaInterface.ToLua.PushObject(L, bProps);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BProps on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Unlike the A/B pairs, AsyncEffectParams has a single getter here. It pushes a List of
	/// TG_ItemEffectParam.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AsyncEffectParams(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_ItemEffectParam> asyncEffectParams = tG_Game.AsyncEffectParams;
			LuaInterface.ToLua.PushObject(L, asyncEffectParams);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index AsyncEffectParams on a nil value");
		}
		return result;
	}

	/// <summary>
	/// ATaskTargets is a List of TG_TaskTarget. This getter and the five after it all push lists of
	/// that element type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ATaskTargets(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_TaskTarget> aTaskTargets = tG_Game.ATaskTargets;
			LuaInterface.ToLua.PushObject(L, aTaskTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index ATaskTargets on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as get_ATaskTargets, but for the BTaskTargets field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BTaskTargets(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_TaskTarget> bTaskTargets = tG_Game.BTaskTargets;
			LuaInterface.ToLua.PushObject(L, bTaskTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BTaskTargets on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The local name drops the trailing 1, but the field read and the error text both keep the
	/// full name ADefeatTaskTargets1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ADefeatTaskTargets1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_TaskTarget> aDefeatTaskTargets = tG_Game.ADefeatTaskTargets1;
			LuaInterface.ToLua.PushObject(L, aDefeatTaskTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index ADefeatTaskTargets1 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as get_ADefeatTaskTargets1, but for the BDefeatTaskTargets1 field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BDefeatTaskTargets1(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_TaskTarget> bDefeatTaskTargets = tG_Game.BDefeatTaskTargets1;
			LuaInterface.ToLua.PushObject(L, bDefeatTaskTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BDefeatTaskTargets1 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Uses the same local name as the getter for the first set, which causes no clash because each
	/// local lives in its own method. The field read here is ADefeatTaskTargets2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ADefeatTaskTargets2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_TaskTarget> aDefeatTaskTargets = tG_Game.ADefeatTaskTargets2;
			LuaInterface.ToLua.PushObject(L, aDefeatTaskTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index ADefeatTaskTargets2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as get_ADefeatTaskTargets2, but for the BDefeatTaskTargets2 field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BDefeatTaskTargets2(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_TaskTarget> bDefeatTaskTargets = tG_Game.BDefeatTaskTargets2;
			LuaInterface.ToLua.PushObject(L, bDefeatTaskTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BDefeatTaskTargets2 on a nil value");
		}
		return result;
	}

	/// <summary>
	/// ARollTargets is a List of TG_RollTarget, an element type shared with BRollTargets and
	/// AutoRollTargets.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ARollTargets(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_RollTarget> aRollTargets = tG_Game.ARollTargets;
			LuaInterface.ToLua.PushObject(L, aRollTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index ARollTargets on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as get_ARollTargets, but for the BRollTargets field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BRollTargets(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_RollTarget> bRollTargets = tG_Game.BRollTargets;
			LuaInterface.ToLua.PushObject(L, bRollTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index BRollTargets on a nil value");
		}
		return result;
	}

	/// <summary>
	/// AutoRollTargets is a third TG_RollTarget list, read separately from the A and B ones.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AutoRollTargets(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_RollTarget> autoRollTargets = tG_Game.AutoRollTargets;
			LuaInterface.ToLua.PushObject(L, autoRollTargets);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index AutoRollTargets on a nil value");
		}
		return result;
	}

	/// <summary>
	/// PropChests holds Core.Objects.PropChest, a type without the TG_ prefix, and is pushed
	/// through PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PropChests(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.PropChest> propChests = tG_Game.PropChests;
			LuaInterface.ToLua.PushObject(L, propChests);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index PropChests on a nil value");
		}
		return result;
	}

	/// <summary>
	/// isChange is read on each call, so Lua sees the field's value at the moment of indexing;
	/// nothing is cached between calls.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isChange(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			bool isChange = tG_Game.isChange;
			LuaInterface.LuaDLL.lua_pushboolean(L, isChange);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isChange on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the bool isCombo and pushes it as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isCombo(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			bool isCombo = tG_Game.isCombo;
			LuaInterface.LuaDLL.lua_pushboolean(L, isCombo);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isCombo on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the bool isAFirst and pushes it as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isAFirst(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			bool isAFirst = tG_Game.isAFirst;
			LuaInterface.LuaDLL.lua_pushboolean(L, isAFirst);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isAFirst on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the bool isFinishDrop and pushes it as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isFinishDrop(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			bool isFinishDrop = tG_Game.isFinishDrop;
			LuaInterface.LuaDLL.lua_pushboolean(L, isFinishDrop);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isFinishDrop on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The field name isDetonatedVemon is used as it stands, both in the read and in the error
	/// text.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isDetonatedVemon(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			bool isDetonatedVemon = tG_Game.isDetonatedVemon;
			LuaInterface.LuaDLL.lua_pushboolean(L, isDetonatedVemon);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index isDetonatedVemon on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The first float getter. lua_pushnumber takes a double, so the float is widened to a Lua
	/// number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxdropDelay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			float maxdropDelay = tG_Game.MaxdropDelay;
			// Widening keeps the float's rounding: a stored 0.1f arrives in Lua as about
			// 0.10000000149, not exactly 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, maxdropDelay);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index MaxdropDelay on a nil value");
		}
		return result;
	}

	/// <summary>
	/// rollingTime is a float and is widened the same way as MaxdropDelay, so an exact equality
	/// test in Lua against a decimal literal can fail by that rounding.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rollingTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			float rollingTime = tG_Game.rollingTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, rollingTime);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index rollingTime on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Caterpillars is a List of TG_Caterpillar, pushed through PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Caterpillars(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Caterpillar> caterpillars = tG_Game.Caterpillars;
			LuaInterface.ToLua.PushObject(L, caterpillars);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Caterpillars on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Belts is a List of TG_Belt, pushed through PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Belts(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<Core.Objects.TG_Belt> belts = tG_Game.Belts;
			LuaInterface.ToLua.PushObject(L, belts);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index Belts on a nil value");
		}
		return result;
	}

	/// <summary>
	/// StageItemIdDic is a Dictionary of int to int, passed whole to PushObject. Neither its keys
	/// nor its values are converted to Lua numbers here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_StageItemIdDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			Dictionary<int, int> stageItemIdDic = tG_Game.StageItemIdDic;
			LuaInterface.ToLua.PushObject(L, stageItemIdDic);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index StageItemIdDic on a nil value");
		}
		return result;
	}

	/// <summary>
	/// DropModels is a List of int. Even though its elements are integers, it goes through
	/// PushObject rather than being unpacked into Lua integers one by one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DropModels(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)obj;
			List<int> dropModels = tG_Game.DropModels;
			LuaInterface.ToLua.PushObject(L, dropModels);
			result = 1;
		}
		catch (Exception ex)
		{
			// As in every instance getter, the field name in this message has to match the field
			// read above, or the error will point Lua at the wrong field.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index DropModels on a nil value");
		}
		return result;
	}
}
