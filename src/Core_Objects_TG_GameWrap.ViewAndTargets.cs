public partial class Core_Objects_TG_GameWrap
{
	/// <summary>
	/// Lua-callable entry point for game:OnAiDoExchange(x). The attribute lets native Lua code call
	/// this static method as a callback when the build is compiled ahead of time. Like every
	/// wrapper here, it returns how many values it left on the Lua stack. This one returns none.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnAiDoExchange(System.IntPtr L)
	{
		// Holds either the count of pushed return values or, on failure, whatever the exception
		// handler returns, so each wrapper has a single return point.
		int result;
		try
		{
			// Exactly two stack slots are required. Slot 1 is the receiver supplied by Lua colon
			// syntax and slot 2 is the number. Any other count makes the checker raise, and the
			// catch below reports that as a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 must hold an object the checker can match to TG_Game. Calling with a dot
			// instead of a colon leaves the number in slot 1 and fails here.
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// Lua hands over a double that is narrowed to float, so a value such as 0.1 reaches
			// the game slightly rounded.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnAiDoExchange(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			// Exceptions from the argument checks or from the game method are handed to the tolua
			// runtime so they surface in Lua as errors instead of escaping into native code. Its
			// return value becomes this callback's result.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Forwards a call that takes no argument besides the receiver, and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnAiDoNoHaveTime(System.IntPtr L)
	{
		int result;
		try
		{
			// A count of 1 means only the receiver, so game:OnAiDoNoHaveTime(extra) with any extra
			// argument fails before the game method runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.OnAiDoNoHaveTime();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Passes one integer to PlayBlackEffect and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayBlackEffect(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The checked read yields a double and the cast truncates toward zero, so 3.9 becomes
			// 3 and -3.9 becomes -3. A non-numeric argument raises instead of converting.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.PlayBlackEffect(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Needs three slots: receiver, an integer, and an effect type. Nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayEffect(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The value in slot 3 is checked against Msg.EffectType and then cast. A value the
			// checker does not accept for that type raises before PlayEffect is reached.
			Msg.EffectType arg1 = (Msg.EffectType)LuaInterface.ToLua.CheckObject(L, 3, typeof(Msg.EffectType));
			obj.PlayEffect(arg0, arg1);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Forwards a no-argument call. Neither this wrapper nor the finishing one keeps state, so
	/// nothing here enforces that start and finish are called in pairs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartPlayBack(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.StartPlayBack();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Counterpart of the start wrapper above, with the same single-slot signature and no Lua
	/// return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FinishPlayBack(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.FinishPlayBack();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Same shape as the playback wrappers: receiver only, no values pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartReplay(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.StartReplay();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Ends the replay begun through the wrapper above. The binding itself does not check that a
	/// replay was started.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FinishReplay(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.FinishReplay();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Two slots, with the second checked as an egg item before it is forwarded.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshEggItem(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// Only a value the checker can match to TG_ItemEgg passes. A different item kind at
			// slot 2 raises rather than reaching RefreshEggItem.
			Core.Objects.TG_ItemEgg arg0 = (Core.Objects.TG_ItemEgg)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemEgg));
			obj.RefreshEggItem(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Same pattern as the egg wrapper, but slot 2 must match TG_ItemGift.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshGiftItem(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_ItemGift arg0 = (Core.Objects.TG_ItemGift)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemGift));
			obj.RefreshGiftItem(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Slot 2 is checked against the base TG_Item type here, unlike the egg and gift wrappers that
	/// require a specific item class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshItemIce(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.RefreshItemIce(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Takes a plain TG_Item in slot 2, like the ice wrapper above, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshItemFlowIce(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.RefreshItemFlowIce(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Slot 2 must be a toolbox item. The game method's effect is not reported back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshToolBoxHitTimes(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_ItemToolBox arg0 = (Core.Objects.TG_ItemToolBox)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemToolBox));
			obj.RefreshToolBoxHitTimes(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Same argument rules as the hit-times wrapper, with the call routed to RefreshToolBoxProp
	/// instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshToolBoxProp(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_ItemToolBox arg0 = (Core.Objects.TG_ItemToolBox)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_ItemToolBox));
			obj.RefreshToolBoxProp(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Receiver plus any object accepted as TG_Item; no return values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshCloudItem(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.RefreshCloudItem(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Looks up a toolbox item by an integer and returns it to Lua as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetToolBoxItem(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The lookup key is truncated toward zero, so passing 2.5 from Lua asks for item 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.TG_ItemToolBox o = obj.GetToolBoxItem(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			// Returning 1 tells Lua that exactly the object pushed on the line above is the call's
			// result.
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Reports a flag from the game as a Lua boolean. Only the receiver is accepted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetIsARollTarget(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.GetIsARollTarget();
			// lua_pushboolean puts a real Lua boolean on the stack, so Lua code can test it
			// directly with if.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Mirror of the A-side flag wrapper, reading the B-side value through the same single-slot
	/// signature.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetIsBRollTarget(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.GetIsBRollTarget();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Returns the game's list of A-side targets to Lua as a single value rather than as separate
	/// results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetATargets(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> o = obj.GetATargets();
			// The whole list is pushed as one object. That is why the result count is 1 regardless
			// of how many targets it holds.
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Fetches one A-side target selected by an integer argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetATarget(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The selector is narrowed from the Lua number by truncation, so 1.0 and 1.9 both
			// reach GetATarget as 1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.TG_TaskTarget o = obj.GetATarget(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// B-side counterpart of the list wrapper: one slot in, one list object out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBTargets(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> o = obj.GetBTargets();
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// B-side single-target lookup. The integer argument is truncated the same way as on the A
	/// side.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBTarget(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.TG_TaskTarget o = obj.GetBTarget(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Four slots: the receiver and three integers, each truncated on the way in. The boolean
	/// answer is pushed back, so game:CheckCanUseTools(2, 5, 1) forwards 2, 5 and 1 and yields true
	/// or false in Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckCanUseTools(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.CheckCanUseTools(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Five slots: the receiver, three integers and a boolean. The integer result is pushed back as
	/// a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRollBackItemID(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The last argument is read with the checked boolean reader, so it must be supplied as
			// slot 5 for the count check above to pass.
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			int o = obj.GetRollBackItemID(arg0, arg1, arg2, arg3);
			// The game's int is pushed as a Lua integer, so Lua sees a whole number rather than a
			// float.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Four slots: the receiver, two integers and a boolean, with an integer returned. It differs
	/// from the item-id wrapper only by one fewer integer argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRollBackInfect(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			int o = obj.GetRollBackInfect(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// One integer in, one integer out. Fractional inputs are truncated before GetEggLevel sees
	/// them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEggLevel(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetEggLevel(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Forwards any TG_Item to GiftDecreateLayer. Lua receives no value back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GiftDecreateLayer(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.GiftDecreateLayer(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Same argument and return shape as the gift-layer wrapper, calling IceDecreateLayer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IceDecreateLayer(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.IceDecreateLayer(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Same argument and return shape again, calling CloudDecreateLayer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloudDecreateLayer(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item arg0 = (Core.Objects.TG_Item)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			obj.CloudDecreateLayer(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Six slots: the receiver, a 64-bit value, three integers and a boolean. Nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnHandleUseProp(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// This slot uses the int64 checker instead of luaL_checknumber, so the value is not
			// narrowed through a double and keeps full 64-bit precision.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			obj.OnHandleUseProp(arg0, arg1, arg2, arg3, arg4);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Four slots: the receiver, a 64-bit value and two integers. The 64-bit argument is read the
	/// same way as in the use-prop wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnHandleBuyProps(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.OnHandleBuyProps(arg0, arg1, arg2);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Three slots: the receiver, a 64-bit value and one integer; no return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnHandleFinishRound(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.OnHandleFinishRound(arg0, arg1);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Returns an integer count from the game with no arguments beyond the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetGameLogicsCount(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int o = obj.GetGameLogicsCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Receiver-only call with nothing pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPlayerCombo(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			obj.ShowPlayerCombo();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Receiver-only query that answers with a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ExistUseToolTimes(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.ExistUseToolTimes();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Returns an integer from the game for the A player. Only the receiver is accepted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int APlayerCompleteTaskNum(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int o = obj.APlayerCompleteTaskNum();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// B-player counterpart of the wrapper above, with an identical signature.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BPlayerCompleteTaskNum(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int o = obj.BPlayerCompleteTaskNum();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Returns an integer type code as reported by the game. This wrapper does not interpret the
	/// code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLastGameLogicType(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int o = obj.GetLastGameLogicType();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Takes one boolean besides the receiver and returns a boolean, so the call is
	/// game:IsCompleteRollTask(true) or game:IsCompleteRollTask(false).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsCompleteRollTask(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			bool o = obj.IsCompleteRollTask(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Receiver-only query answered with a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckNotIsSendRoundFinish(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = obj.CheckNotIsSendRoundFinish();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	/// <summary>
	/// Reads a static member, so no receiver is checked and, unlike the other wrappers, the
	/// argument count is not validated. Any arguments Lua passes are ignored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Version(System.IntPtr L)
	{
		int result;
		try
		{
			// The static Version value is pushed as a Lua integer, and the single result is
			// reported on the next line.
			LuaInterface.LuaDLL.lua_pushinteger(L, Core.Objects.TG_Game.Version);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
