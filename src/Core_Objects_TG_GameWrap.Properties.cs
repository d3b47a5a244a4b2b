/*
 * Exposes members of Core.Objects.TG_Game to Lua scripts through tolua callbacks. Each callback
 * either reads one member and pushes it onto the Lua stack, or reads a value from the stack and
 * stores it. Instance accessors take the game object from stack slot 1, and setters take the new
 * value from slot 2. The static setters for Version and PreTick read only slot 2. Each callback
 * returns how many values it left for Lua (1 for getters, 0 for setters), and catches exceptions
 * and hands them to tolua as a Lua error.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;

public partial class Core_Objects_TG_GameWrap
{
	/// <summary>
	/// The attribute lets native Lua code call this static method as a LuaCSFunction when the
	/// runtime compiles ahead of time. Every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsClient(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a missing object (o still null) from
		// a failure that happened after the object was read.
		object o = null;
		
		try
		{
			// Slot 1 holds the receiver Lua passes for a field access such as game.IsClient, and
			// ToObject maps it back to its C# object.
			o = ToLua.ToObject(L, 1);
			// A null o casts without error, and the property read below then throws
			// NullReferenceException, which the catch reports with the nil-index message. An
			// object of another type throws InvalidCastException here instead, and that
			// exception's own message is passed on.
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.IsClient;
			LuaDLL.lua_pushboolean(L, ret);
			// Returning 1 tells Lua that one result, the pushed boolean, is on the stack.
			return 1;
		}
		catch(Exception e)
		{
			// The message is chosen by whether an object was found, so a nil receiver reads like
			// Lua's own "attempt to index" error; the returned int only satisfies the callback
			// signature.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsClient on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Same shape as get_IsClient, reading IsServer instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsServer(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.IsServer;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsServer on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Static setter: nothing is read from slot 1, so the catch has no object to test and passes
	/// only the exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Version(IntPtr L)
	{
		try
		{
			// luaL_checknumber fails unless slot 2 is a number or a numeric string. The double is
			// truncated toward zero by the cast, so 7.9 becomes 7 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Writes the static Version, which is shared by every TG_Game rather than held by one
			// game.
			Core.Objects.TG_Game.Version = arg0;
			// A setter leaves nothing on the stack, so it returns 0.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Boolean getter with the same receiver and error handling as get_IsClient.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNeedCheckMoved(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.IsNeedCheckMoved;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsNeedCheckMoved on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Boolean getter for IsPlayBack, same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPlayBack(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.IsPlayBack;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsPlayBack on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Boolean getter for IsReplay, same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsReplay(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.IsReplay;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsReplay on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Boolean getter for IsDetonateBlackHole, same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDetonateBlackHole(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.IsDetonateBlackHole;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsDetonateBlackHole on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Boolean getter for curRoundHasBlack, same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_curRoundHasBlack(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.curRoundHasBlack;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index curRoundHasBlack on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Instance setter: the game comes from slot 1 and the new logger from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_logger(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// CheckObject requires slot 2 to hold a value of type ILog and fails for other types.
			// That failure lands in the catch with o already set, so its own message is reported.
			Core.Objects.ILog arg0 = (Core.Objects.ILog)ToLua.CheckObject(L, 2, typeof(Core.Objects.ILog));
			// Stores the reference obtained from Lua into the game's logger member.
			obj.logger = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index logger on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Instance setter for handle, same structure as set_logger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_handle(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// Slot 2 must hold a TG_IHandle; a value of any other type fails inside CheckObject.
			Core.Objects.TG_IHandle arg0 = (Core.Objects.TG_IHandle)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_IHandle));
			obj.handle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index handle on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer getter: lua_pushinteger pushes the int as a Lua integer, not a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RowNum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int ret = obj.RowNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RowNum on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer getter for ColNum, same pattern as get_RowNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ColNum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int ret = obj.ColNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ColNum on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer getter for MaxIndex, same pattern as get_RowNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxIndex(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int ret = obj.MaxIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxIndex on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// List setter: slot 2 must be a C# List&lt;TG_Item&gt; object known to tolua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Items(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Item> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Item>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Item>));
			// Assigns the list object taken from slot 2 to Items.
			obj.Items = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Items on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Same List&lt;TG_Item&gt; setter shape as set_Items, targeting Buttons.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Buttons(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Item> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Item>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Item>));
			obj.Buttons = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Buttons on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Same List&lt;TG_Item&gt; setter shape, targeting Ices.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Ices(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Item> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Item>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Item>));
			obj.Ices = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Ices on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Same List&lt;TG_Item&gt; setter shape, targeting Meshs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Meshs(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Item> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Item>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Item>));
			obj.Meshs = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Meshs on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Same List&lt;TG_Item&gt; setter shape, targeting Clouds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Clouds(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Item> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Item>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Item>));
			obj.Clouds = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Clouds on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Same List&lt;TG_Item&gt; setter shape, targeting Railings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Railings(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Item> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Item>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Item>));
			obj.Railings = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Railings on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Boolean getter for Initing, same pattern as get_IsClient.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Initing(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.Initing;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Initing on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// List setter like set_Items, but the element type is TG_Marked, so a List&lt;TG_Item&gt;
	/// passed here fails the type check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Markeds(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Core.Objects.TG_Marked> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Marked>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Marked>));
			obj.Markeds = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Markeds on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// List setter whose element type is Msg.PbGameLogic; slot 2 must hold that exact list type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameLogics(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			System.Collections.Generic.List<Msg.PbGameLogic> arg0 = (System.Collections.Generic.List<Msg.PbGameLogic>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Msg.PbGameLogic>));
			obj.GameLogics = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GameLogics on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// 64-bit getter for AplayerId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AplayerId(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			long ret = obj.AplayerId;
			// tolua_pushint64 keeps all 64 bits of the long. lua_pushnumber would go through a
			// double, which holds integers exactly only up to 2^53.
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AplayerId on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// 64-bit getter for BplayerId, pushed with tolua_pushint64 like AplayerId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BplayerId(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			long ret = obj.BplayerId;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BplayerId on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Boolean getter for Aonline, same pattern as get_IsClient.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Aonline(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.Aonline;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Aonline on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Boolean getter for Bonline, same pattern as get_IsClient.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Bonline(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.Bonline;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Bonline on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// 64-bit getter for AofflineTick; it uses tolua_pushint64 so large tick values stay exact.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AofflineTick(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			long ret = obj.AofflineTick;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AofflineTick on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// 64-bit getter for BofflineTick, same as AofflineTick.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BofflineTick(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			long ret = obj.BofflineTick;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BofflineTick on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Enum getter: the Msg.VictoryType value is pushed with ToLua.Push rather than a raw integer
	/// push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VictoryType(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			Msg.VictoryType ret = obj.VictoryType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VictoryType on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Enum getter for m_Status of type Msg.GameStatus, pushed through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Status(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			Msg.GameStatus ret = obj.m_Status;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_Status on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Enum getter for AiLevel of type Msg.AILevel, pushed through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AiLevel(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			Msg.AILevel ret = obj.AiLevel;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AiLevel on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Object getter: PushObject hands Lua the TG_Stage held in StageDate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StageDate(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			Core.Objects.TG_Stage ret = obj.StageDate;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StageDate on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Static setter like set_Version, but for a long value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PreTick(IntPtr L)
	{
		try
		{
			// tolua_checkint64 reads slot 2 as a 64-bit integer, so ticks above 2^53 are not
			// rounded the way a double read would round them.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			// Writes the static PreTick, which is shared by every TG_Game.
			Core.Objects.TG_Game.PreTick = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	/// <summary>
	/// Unsigned getter for RandomSeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RandomSeed(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			uint ret = obj.RandomSeed;
			// The uint is pushed as a Lua number. Every uint up to 4294967295 is exact in a
			// double, so no seed value loses precision.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RandomSeed on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Object getter: PushObject hands Lua the TG_Ai held in AI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AI(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			Core.Objects.TG_Ai ret = obj.AI;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AI on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer getter for LeaveStep, pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LeaveStep(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int ret = obj.LeaveStep;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LeaveStep on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer setter: the game comes from slot 1 and the score from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AScore(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			// The Lua number is truncated toward zero, so 12.7 is stored as 12. No range check is
			// made before the cast.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AScore = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AScore on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer setter for BScore, same conversion as set_AScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BScore(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BScore = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BScore on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer setter for AChuanran, same truncating conversion as set_AScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AChuanran(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AChuanran = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AChuanran on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer setter for BChuanran, same truncating conversion as set_AScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BChuanran(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BChuanran = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BChuanran on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer setter for AStepNum, same truncating conversion as set_AScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AStepNum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AStepNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AStepNum on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer setter for BStepNum, same truncating conversion as set_AScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BStepNum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BStepNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BStepNum on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer setter for AUsedStepNum, same truncating conversion as set_AScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AUsedStepNum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AUsedStepNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AUsedStepNum on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Integer getter: mVictoryType is an int pushed with lua_pushinteger, unlike VictoryType,
	/// which is an enum pushed through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mVictoryType(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			int ret = obj.mVictoryType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mVictoryType on a nil value" : e.Message);
		}
	}
	
	/// <summary>
	/// Boolean getter for CantRandomAllItem, same receiver and error handling as get_IsClient.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CantRandomAllItem(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Game obj = (Core.Objects.TG_Game)o;
			bool ret = obj.CantRandomAllItem;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CantRandomAllItem on a nil value" : e.Message);
		}
	}
}
