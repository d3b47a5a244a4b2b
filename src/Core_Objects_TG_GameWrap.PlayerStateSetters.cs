/*
 * Lua-callable setters for TG_Game fields all follow one sequence: take the target from stack slot
 * 1, read and convert the new value from slot 2, assign it, and return 0 so Lua receives no
 * results. Any exception, including a failed cast or a null target, goes to
 * LuaDLL.toluaL_exception. When slot 1 held nothing, the message is replaced with an "attempt to
 * index … on a nil value" text naming the field.
 */
using System;
using Core.Objects;
using LuaInterface;
using Msg;

public partial class Core_Objects_TG_GameWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Bonline(IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil target apart from other failures
		// when it picks the error message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// ToObject does no type check here. A null target passes this cast and fails at the
			// assignment below, which reports the nil-value message. An object of another type
			// throws InvalidCastException and reports that exception's own message.
			TG_Game tG_Game = (TG_Game)obj;
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			tG_Game.Bonline = flag;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Bonline on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AofflineTick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_Game tG_Game = (TG_Game)obj;
			// The tick is read through tolua_checkint64 as a 64-bit integer, unlike RandomSeed
			// below, which comes in as a double.
			long tick = LuaDLL.tolua_checkint64(L, 2);
			tG_Game.AofflineTick = tick;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AofflineTick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BofflineTick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_Game tG_Game = (TG_Game)obj;
			long tick = LuaDLL.tolua_checkint64(L, 2);
			tG_Game.BofflineTick = tick;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index BofflineTick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_VictoryType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_Game tG_Game = (TG_Game)obj;
			// The enum arrives boxed from CheckObject and is unboxed through int before the
			// conversion to VictoryType. GameStatus and AILevel below use the same pattern.
			VictoryType victoryType = (VictoryType)(int)ToLua.CheckObject(L, 2, typeof(VictoryType));
			tG_Game.VictoryType = victoryType;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index VictoryType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_Status(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_Game tG_Game = (TG_Game)obj;
			GameStatus gameStatus = (GameStatus)(int)ToLua.CheckObject(L, 2, typeof(GameStatus));
			tG_Game.m_Status = gameStatus;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Status on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AiLevel(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_Game tG_Game = (TG_Game)obj;
			AILevel aILevel = (AILevel)(int)ToLua.CheckObject(L, 2, typeof(AILevel));
			tG_Game.AiLevel = aILevel;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AiLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StageDate(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_Game tG_Game = (TG_Game)obj;
			// Reference-type values are cast directly from CheckObject, which validates slot 2
			// against TG_Stage before the cast runs.
			TG_Stage stageDate = (TG_Stage)ToLua.CheckObject(L, 2, typeof(TG_Stage));
			tG_Game.StageDate = stageDate;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index StageDate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RandomSeed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_Game tG_Game = (TG_Game)obj;
			// Lua numbers arrive as double and are truncated toward zero to uint, so 3.7 becomes
			// 3. No range check is made here.
			uint randomSeed = (uint)LuaDLL.luaL_checknumber(L, 2);
			tG_Game.RandomSeed = randomSeed;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index RandomSeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AI(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TG_Game tG_Game = (TG_Game)obj;
			TG_Ai aI = (TG_Ai)ToLua.CheckObject(L, 2, typeof(TG_Ai));
			tG_Game.AI = aI;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AI on a nil value");
		}
	}
}
