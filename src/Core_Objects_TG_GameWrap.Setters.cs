/*
 * Each method here is a setter that Lua calls when a script assigns a field of a
 * Core.Objects.TG_Game instance. The instance comes from Lua stack slot 1 and the new value from
 * slot 2. Slot 2 is checked and converted to the field's type, written to the field, and the
 * method returns 0 because it pushes no results. Any exception becomes a Lua error through
 * LuaDLL.toluaL_exception. When the instance lookup gave null, the message is a fixed "attempt to
 * index <name> on a nil value"; otherwise it is the exception's own message. All setters share
 * this shape and differ only in how slot 2 is converted.
 */
using System;
using LuaInterface;

public partial class Core_Objects_TG_GameWrap
{
	/// <summary>
	/// The attribute marks this static method as a LuaCSFunction callback that native code can
	/// invoke, which ahead-of-time compiled Mono targets require for delegates handed to native
	/// code. A Lua assignment such as game.BUsedStepNum = 5 arrives here with the game object at
	/// slot 1 and 5 at slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BUsedStepNum(IntPtr L)
	{
		// Declared outside the try so the catch block can tell whether the instance lookup
		// produced an object, which decides the error text.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Casting null succeeds in C#, so a null instance is caught only when the assignment
			// below throws NullReferenceException while o is still null. A non-null object of
			// another type throws InvalidCastException here with o set, so that exception's own
			// message is reported instead.
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// luaL_checknumber yields a double, and the cast truncates toward zero: 7.9 becomes 7
			// and -7.9 becomes -7. A value outside the Int32 range gives an unspecified result in
			// an unchecked conversion rather than an error.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The field is written only after both stack reads succeed, so an argument whose
			// conversion throws leaves the field at its previous value.
			obj.BUsedStepNum = arg0;
			// Under the Lua C function convention, the return value is the number of results
			// pushed, and an assignment produces none.
			return 0;
		}
		catch (Exception e)
		{
			// The value returned by toluaL_exception is passed straight back as this callback's
			// result, so Lua sees the failure as an error raised by the assignment.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BUsedStepNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter. It has the same lookup, cast and error handling as the integer setter above;
	/// only the slot 2 check differs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AChoosedProp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// luaL_checkboolean reads slot 2 as a boolean. It is the only conversion step here, so
			// a Lua value it rejects raises an error before the field is touched.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.AChoosedProp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AChoosedProp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Counterpart of set_AChoosedProp, writing BChoosedProp through the same boolean check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BChoosedProp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.BChoosedProp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BChoosedProp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes AProps, a Dictionary keyed by Int32 with TG_Prop values. The dictionary object must
	/// already exist on the C# side and be pushed to Lua as an object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AProps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// CheckObject validates slot 2 against the exact generic type given. The explicit cast
			// then turns its object result into the dictionary type the field expects.
			System.Collections.Generic.Dictionary<System.Int32, Core.Objects.TG_Prop> arg0 = (System.Collections.Generic.Dictionary<System.Int32, Core.Objects.TG_Prop>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32, Core.Objects.TG_Prop>));
			obj.AProps = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AProps on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Counterpart of set_AProps for BProps, with the same dictionary type and the same CheckObject
	/// validation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BProps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.Dictionary<System.Int32, Core.Objects.TG_Prop> arg0 = (System.Collections.Generic.Dictionary<System.Int32, Core.Objects.TG_Prop>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32, Core.Objects.TG_Prop>));
			obj.BProps = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BProps on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes AsyncEffectParams, a List of TG_ItemEffectParam, taking the list from slot 2 through
	/// CheckObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AsyncEffectParams(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// The typeof argument must match the field's full generic type. A list with a
			// different element type is a different type and fails this check.
			System.Collections.Generic.List<Core.Objects.TG_ItemEffectParam> arg0 = (System.Collections.Generic.List<Core.Objects.TG_ItemEffectParam>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_ItemEffectParam>));
			obj.AsyncEffectParams = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AsyncEffectParams on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The six setters from here through BDefeatTaskTargets2 all take a List of TG_TaskTarget. They
	/// differ only in which field they assign.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ATaskTargets(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// Slot 2 is checked against List<TG_TaskTarget>, and the same check is repeated in the
			// five setters that follow.
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.ATaskTargets = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ATaskTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same as set_ATaskTargets but assigns BTaskTargets.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BTaskTargets(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.BTaskTargets = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BTaskTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns ADefeatTaskTargets1 from a checked List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ADefeatTaskTargets1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.ADefeatTaskTargets1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ADefeatTaskTargets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns BDefeatTaskTargets1 from a checked List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BDefeatTaskTargets1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.BDefeatTaskTargets1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BDefeatTaskTargets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns ADefeatTaskTargets2 from a checked List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ADefeatTaskTargets2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.ADefeatTaskTargets2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ADefeatTaskTargets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns BDefeatTaskTargets2, the last of the six TG_TaskTarget list setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BDefeatTaskTargets2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.BDefeatTaskTargets2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BDefeatTaskTargets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// ARollTargets, BRollTargets and AutoRollTargets all take a List of TG_RollTarget, checked the
	/// same way.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ARollTargets(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// CheckObject here checks against List<TG_RollTarget>, so a TG_TaskTarget list passed
			// by mistake is rejected.
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_RollTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_RollTarget>));
			obj.ARollTargets = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ARollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same as set_ARollTargets but assigns BRollTargets.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BRollTargets(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_RollTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_RollTarget>));
			obj.BRollTargets = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BRollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same list type as the two roll target setters above, assigned to AutoRollTargets.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AutoRollTargets(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_RollTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_RollTarget>));
			obj.AutoRollTargets = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoRollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes PropChests, a List of PropChest. PropChest is the only element type here drawn from
	/// Core.Objects without the TG_ prefix.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_PropChests(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.PropChest> arg0 = (System.Collections.Generic.List<Core.Objects.PropChest>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.PropChest>));
			obj.PropChests = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PropChests on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The boolean setters from here through IsDetonateBlackHole all use luaL_checkboolean and
	/// write one flag each.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_isChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// Slot 2 must pass the boolean check. Any failure is reported through the catch, using
			// the member name isChange only when the instance was null.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isChange = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isChange on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for isCombo.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_isCombo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isCombo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isCombo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for isAFirst.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_isAFirst(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isAFirst = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isAFirst on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for isFinishDrop.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_isFinishDrop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isFinishDrop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isFinishDrop on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for isDetonatedVemon, spelled exactly as the field is.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_isDetonatedVemon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isDetonatedVemon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isDetonatedVemon on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Single-precision setter. It reads a double like the integer setters but narrows it to float
	/// instead of truncating.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_MaxdropDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// The narrowing rounds to the nearest float, so a Lua value of 0.1 is stored as about
			// 0.100000001. Code comparing the stored value for exact equality with the Lua number
			// can therefore fail.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxdropDelay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxdropDelay on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Single-precision setter for rollingTime, with the same double-to-float rounding as
	/// MaxdropDelay.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_rollingTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.rollingTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rollingTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes Caterpillars from slot 2, checked as a List of TG_Caterpillar.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Caterpillars(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Caterpillar> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Caterpillar>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Caterpillar>));
			obj.Caterpillars = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Caterpillars on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes Belts from slot 2, checked as a List of TG_Belt.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Belts(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Belt> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Belt>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Belt>));
			obj.Belts = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Belts on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// StageItemIdDic maps Int32 to Int32, and slot 2 must be an object of exactly
	/// Dictionary&lt;int, int&gt; to pass CheckObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_StageItemIdDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// A Lua table of number pairs is not a Dictionary object, so whether such a table
			// passes depends on CheckObject's conversion rules rather than on this code.
			System.Collections.Generic.Dictionary<System.Int32, System.Int32> arg0 = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>));
			obj.StageItemIdDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StageItemIdDic on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// DropModels is a List of Int32, checked with the generic type List&lt;int&gt;.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_DropModels(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Int32>));
			obj.DropModels = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropModels on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for IsClient.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsClient(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsClient = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsClient on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for IsServer. No code here links it to IsClient, so Lua can set both flags to
	/// true.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsServer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsServer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsServer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for IsNeedCheckMoved.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsNeedCheckMoved(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsNeedCheckMoved = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsNeedCheckMoved on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for IsPlayBack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsPlayBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsPlayBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsPlayBack on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for IsReplay. It is written independently of IsPlayBack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsReplay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsReplay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsReplay on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for IsDetonateBlackHole.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsDetonateBlackHole(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsDetonateBlackHole = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsDetonateBlackHole on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for curRoundHasBlack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_curRoundHasBlack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.curRoundHasBlack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index curRoundHasBlack on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer setter for RowNum, converted through luaL_checknumber like BUsedStepNum.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_RowNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// (int) and (System.Int32) name the same type, so this truncates toward zero exactly
			// as in set_BUsedStepNum: 8.99 becomes 8.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RowNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RowNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer setter for ColNum, with the same truncating conversion as RowNum. Nothing here
	/// checks the value against RowNum or MaxIndex.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ColNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ColNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ColNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer setter for MaxIndex. Negative and zero values are stored as given, because no range
	/// check is applied.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_MaxIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxIndex on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for Initing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Initing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Initing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Initing on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Int64 setter. The value is read with tolua_checkint64 rather than luaL_checknumber, whose
	/// double result could not hold every 64-bit integer exactly (2^53 + 1 is the first it cannot
	/// represent).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AplayerId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// The (long) cast names the field's type System.Int64. Failures from tolua_checkint64
			// are reported through the same catch as every other setter.
			System.Int64 arg0 = (long)LuaDLL.tolua_checkint64(L, 2);
			obj.AplayerId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AplayerId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same Int64 path as set_AplayerId, writing BplayerId.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BplayerId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Int64 arg0 = (long)LuaDLL.tolua_checkint64(L, 2);
			obj.BplayerId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BplayerId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean setter for Aonline, the last member here. It has the same lookup, check, assign and
	/// error path as the other boolean setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Aonline(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Aonline = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Aonline on a nil value" : e.Message);
		}
	}
}
