/*
 * Exposes queries and actions of Core.Objects.TG_Game to Lua scripts as static callbacks with the
 * Lua C function signature. Most callbacks follow one path: they check the exact Lua argument
 * count, read the game object from stack slot 1 and later arguments from the following slots, call
 * the game method of the same name, push any result, and return how many values they pushed.
 * IsCanRandomExchange instead chooses between two overloads by argument count and types. Each
 * callback catches every exception and turns it into a Lua error, so no managed exception unwinds
 * through native Lua frames. The callbacks keep no state of their own; all state lives in the game
 * object passed from Lua.
 */
using System;
using LuaInterface;

public partial class Core_Objects_TG_GameWrap
{
	/// <summary>
	/// The attribute lets native Lua code call back into this method under ahead-of-time compiled
	/// runtimes. The signature must stay (IntPtr) returning int to match LuaCSFunction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckCanSildeLeft(IntPtr L)
	{
		try
		{
			// Any Lua argument count other than exactly 2 (game, item) raises a Lua error before
			// any slot is read. A method-style call game:CheckCanSildeLeft(item) counts the game
			// as the first argument.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error unless the slot holds a value of the given type, so a
			// matching value is already known when the cast runs.
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item tg_Item = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = tG_Game.CheckCanSildeLeft(tg_Item);
			LuaDLL.lua_pushboolean(L, o);
			// The return value tells Lua how many results are on top of the stack, and it must
			// match the single push above.
			return 1;
		}
		catch (Exception e)
		{
			// toluaL_exception reports the managed exception to Lua as a Lua error, so the failure
			// stays within the Lua call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckCellThrough(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item tg_Item = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = tG_Game.CheckCellThrough(tg_Item);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// MonoPInvokeCallbackAttribute and MonoPInvokeCallback name the same attribute, because C#
	/// lets code omit the Attribute suffix.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CheckFlowIce(IntPtr inL)
	{
		try
		{
			// This callback names its state pointer inL, but it handles it exactly as the others
			// handle L.
			ToLua.CheckArgsCount(inL, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(inL, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item tg_Item = (Core.Objects.TG_Item)ToLua.CheckObject(inL, 2, typeof(Core.Objects.TG_Item));
			bool o = tG_Game.CheckFlowIce(tg_Item);
			LuaDLL.lua_pushboolean(inL, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(inL, e);
		}
	}


	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CheckVenom(IntPtr L)
	{
		try
		{
			// This callback has the same two-slot shape (game, item) as the three before it; only
			// the game method it calls differs.
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item tg_Item = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = tG_Game.CheckVenom(tg_Item);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckExistBirthPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item tg_Item = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = tG_Game.CheckExistBirthPos(tg_Item);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckHasHighItems(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 3.9 becomes
			// 3 and -1.5 becomes -1. A non-numeric value raises a Lua error instead.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = tG_Game.CheckHasHighItems(num);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckNustIsInvalid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The integer is read and truncated in the same way as in CheckHasHighItems.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = tG_Game.CheckNustIsInvalid(num);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CheckPkLink(IntPtr L)
	{
		try
		{
			// Only the game object is expected, so passing any extra argument fails the count
			// check.
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
            bool o = tG_Game.CheckPkLink();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckIsBirthPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The position is passed to the game after truncation. For example, 12.0 from Lua
			// arrives as 12.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = tG_Game.CheckIsBirthPos(num);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckHasCollectTarget(IntPtr L)
	{
		try
		{
			// The call takes no arguments beyond the game, so a count of 1 is required.
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = tG_Game.CheckHasCollectTarget();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckHasNotAdvanceEndBlock(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			bool o = tG_Game.CheckHasNotAdvanceEndBlock();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckHasBlockIdInGame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The three CheckHasBlockId callbacks read the id in the same way. They differ only in
			// which game method receives it.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = tG_Game.CheckHasBlockIdInGame(num);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckHasBlockIdInRoll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = tG_Game.CheckHasBlockIdInRoll(num);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckHasBlockIdInDrop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = tG_Game.CheckHasBlockIdInDrop(num);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsCanSwap(IntPtr L)
	{
		try
		{
			// The four slots are read in this order: game, from position, to position and search
			// flag. Reordering these reads would silently swap the positions.
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int fromPos = (int)LuaDLL.luaL_checknumber(L, 2);
			int toPos = (int)LuaDLL.luaL_checknumber(L, 3);
			// luaL_checkboolean requires an actual Lua boolean here. By contrast, lua_toboolean in
			// IsCanRandomExchange treats every value except nil and false as true.
			bool checkSearch = LuaDLL.luaL_checkboolean(L, 4);
			bool o = tG_Game.IsCanSwap(fromPos, toPos, checkSearch);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsCanRandomExchange(IntPtr L)
	{
		try
		{
			// The actual number of values on the stack chooses the overload, so no fixed count
			// check is made here.
			int count = LuaDLL.lua_gettop(L);
			// The two-argument form, for example (game, 7), selects the overload that takes a
			// single position.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Core.Objects.TG_Game), typeof(int)))
			{
				// ToObject skips its own type check because CheckTypes has already confirmed slot
				// 1 is a game.
				Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.ToObject(L, 1);
				int firstPos = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = tG_Game.IsCanRandomExchange(firstPos);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Core.Objects.TG_Game), typeof(int), typeof(int), typeof(bool)))
			{
				// The four-argument form, for example (game, 2, 7, true), forwards the from
				// position, the first position and the flag.
				Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.ToObject(L, 1);
				int fromPos = (int)LuaDLL.lua_tonumber(L, 2);
				int firstPos = (int)LuaDLL.lua_tonumber(L, 3);
				// This flag goes through lua_toboolean, which does not raise an error. CheckTypes
				// has already required a boolean in slot 4.
				bool checkSearch = LuaDLL.lua_toboolean(L, 4);
				bool o = tG_Game.IsCanRandomExchange(fromPos, firstPos, checkSearch);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Any other shape, such as three arguments or a string in slot 2, reaches this line
			// and raises a Lua error that names the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Game.IsCanRandomExchange");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsCanRandomTransform(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The current position is truncated toward zero before the game method sees it.
			int curPos = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = tG_Game.IsCanRandomTransform(curPos);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsCanExchange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// The flag must be a real Lua boolean, so nil or a number here raises a Lua error.
			bool flag = LuaDLL.luaL_checkboolean(L, 4);
			bool o = tG_Game.IsCanExchange(num, num2, flag);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsCanUseTools(IntPtr L)
	{
		try
		{
			// The four slots are the game followed by three integers, and all three integers are
			// truncated toward zero in order.
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			int num3 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool o = tG_Game.IsCanUseTools(num, num2, num3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsInfectMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The method takes no argument beyond the game and returns one boolean.
			bool o = tG_Game.IsInfectMode();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSelfInfect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int selfInfect = tG_Game.GetSelfInfect();
			// The int result is pushed as a single Lua integer, which is why the callback returns
			// 1.
			LuaDLL.lua_pushinteger(L, selfInfect);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnemyInfect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int enemyInfect = tG_Game.GetEnemyInfect();
			LuaDLL.lua_pushinteger(L, enemyInfect);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnChangeItemColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// Both integers are truncated toward zero and passed in slot order: slot 2 first, then
			// slot 3.
			int hogOrVirus = (int)LuaDLL.luaL_checknumber(L, 2);
			int vaccineColor = (int)LuaDLL.luaL_checknumber(L, 3);
			tG_Game.OnChangeItemColor(hogOrVirus, vaccineColor);
			// The callback returns 0 because it pushes nothing, so the Lua caller receives no
			// values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsInBulletChangeEffects(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The item in slot 2 must pass the same type check as the game in slot 1.
			Core.Objects.TG_Item tg_Item = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			bool o = tG_Game.IsInBulletChangeEffects(tg_Item);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRandomBaseColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The integer returned by the game is pushed unchanged.
			int randomBaseColor = tG_Game.GetRandomBaseColor();
			LuaDLL.lua_pushinteger(L, randomBaseColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCanChangeRandomBaseColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Item tg_Item = (Core.Objects.TG_Item)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Item));
			// The item is forwarded to the game method, and its integer result is pushed as a Lua
			// integer.
			int canChangeRandomBaseColor = tG_Game.GetCanChangeRandomBaseColor(tg_Item);
			LuaDLL.lua_pushinteger(L, canChangeRandomBaseColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDeafaultTargetScore(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The finish condition is truncated to an int before the lookup.
			int finishCond = (int)LuaDLL.luaL_checknumber(L, 2);
			int deafaultTargetScore = tG_Game.getDeafaultTargetScore(finishCond);
			LuaDLL.lua_pushinteger(L, deafaultTargetScore);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HandleDoExchange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// tolua_checkint64 reads the uid as a 64-bit integer rather than as a double, which
			// keeps values above 2^53 exact. For example, 2^53 + 1 would round to 2^53 if it
			// passed through a double.
			long fromUid = LuaDLL.tolua_checkint64(L, 2);
			int fromPos = (int)LuaDLL.luaL_checknumber(L, 3);
			int firstPos = (int)LuaDLL.luaL_checknumber(L, 4);
			Msg.PbGameLogic o = tG_Game.HandleDoExchange(fromUid, fromPos, firstPos);
			// PushObject hands the returned message object to Lua as a single result.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HandleUseTools(IntPtr L)
	{
		try
		{
			// The six slots are read in this order: game, uid, tool type, item index, skill rage
			// and cut-scene flag. The reads must follow that order.
			ToLua.CheckArgsCount(L, 6);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long uid = LuaDLL.tolua_checkint64(L, 2);
			// CheckObject checks slot 3 against the tool type before the cast unboxes it.
			Msg.ToolType toolType = (Msg.ToolType)ToLua.CheckObject(L, 3, typeof(Msg.ToolType));
			int itemIndex = (int)LuaDLL.luaL_checknumber(L, 4);
			int skillRage = (int)LuaDLL.luaL_checknumber(L, 5);
			bool jumpCutScene = LuaDLL.luaL_checkboolean(L, 6);
			Msg.PbGameLogic o = tG_Game.HandleUseTools(uid, toolType, itemIndex, skillRage, jumpCutScene);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HandleRetireRace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long walkUid = LuaDLL.tolua_checkint64(L, 2);
			// The Lua number is narrowed to float, so a progress of 0.1 arrives as the nearest
			// float, about 0.100000001.
			float walkProgress = (float)LuaDLL.luaL_checknumber(L, 3);
			Msg.PbGameLogic o = tG_Game.HandleRetireRace(walkUid, walkProgress);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HandleForceWin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// Only the 64-bit uid follows the game in the argument list.
			long walkUid = LuaDLL.tolua_checkint64(L, 2);
			Msg.PbGameLogic o = tG_Game.HandleForceWin(walkUid);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HandleChooseProp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The flag must be a Lua boolean, and the callback pushes nothing back.
			bool needItem = LuaDLL.luaL_checkboolean(L, 2);
			tG_Game.HandleChooseProp(needItem);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HandleChangeRound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The uid is read as a 64-bit integer, and the round number as a double truncated to
			// an int.
			long walkTargetUid = LuaDLL.tolua_checkint64(L, 2);
			int roundNum = (int)LuaDLL.luaL_checknumber(L, 3);
			Msg.PbGameLogic o = tG_Game.HandleChangeRound(walkTargetUid, roundNum);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HandleBuyProps(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			long uid = LuaDLL.tolua_checkint64(L, 2);
			// The count and item type are truncated in the same way as other integer arguments, so
			// 2.0 from Lua gives 2.
			int num = (int)LuaDLL.luaL_checknumber(L, 3);
			int itemType = (int)LuaDLL.luaL_checknumber(L, 4);
			Msg.PbGameLogic o = tG_Game.HandleBuyProps(uid, num, itemType);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameTimerDisponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The callback pushes no result and returns 0, so only the side effects on the game
			// object remain.
			tG_Game.GameTimerDisponse();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDropPathOrigin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Game tG_Game = (Core.Objects.TG_Game)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			// The argument is truncated to an int, and the integer the game returns is pushed as
			// the callback's single result.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int dropPathOrigin = tG_Game.GetDropPathOrigin(num);
			LuaDLL.lua_pushinteger(L, dropPathOrigin);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
