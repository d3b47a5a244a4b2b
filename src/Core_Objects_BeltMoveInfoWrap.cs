/// <summary>
/// Lets Lua scripts create Core.Objects.BeltMoveInfo values and read or write its five members as
/// fields. Register binds a constructor that takes no arguments, tostring, and a getter and setter
/// for each member. A Lua read of obj.FromIdx runs get_FromIdx, and an assignment runs set_FromIdx.
/// Every accessor takes the object from stack slot 1, and setters take the new value from slot 2.
/// Failures are turned into Lua errors rather than escaping as C# exceptions.
/// </summary>
public class Core_Objects_BeltMoveInfoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar
		// between them attaches to BeltMoveInfo.
		L.BeginClass(typeof(Core.Objects.BeltMoveInfo), typeof(System.Object), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateCore_Objects_BeltMoveInfo));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("FromIdx", new LuaInterface.LuaCSFunction(get_FromIdx), new LuaInterface.LuaCSFunction(set_FromIdx));
		L.RegVar("ToIdx", new LuaInterface.LuaCSFunction(get_ToIdx), new LuaInterface.LuaCSFunction(set_ToIdx));
		L.RegVar("IsDoor", new LuaInterface.LuaCSFunction(get_IsDoor), new LuaInterface.LuaCSFunction(set_IsDoor));
		L.RegVar("EnterDir", new LuaInterface.LuaCSFunction(get_EnterDir), new LuaInterface.LuaCSFunction(set_EnterDir));
		L.RegVar("ExitDir", new LuaInterface.LuaCSFunction(get_ExitDir), new LuaInterface.LuaCSFunction(set_ExitDir));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCore_Objects_BeltMoveInfo(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every passed argument, including nil, so BeltMoveInfo.New(nil)
			// sees a count of 1 and fails.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Core.Objects.BeltMoveInfo obj = new Core.Objects.BeltMoveInfo();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Objects.BeltMoveInfo.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FromIdx(System.IntPtr L)
	{
		// Getters and setters share this pattern: o is declared outside the try so the catch can
		// tell whether slot 1 produced an object at all.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			System.Int32 ret = obj.FromIdx;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			// A getter returns 1 because it pushes exactly one value for the Lua field read.
			return 1;
		}
		catch(System.Exception e)
		{
			// When o is null, the Lua caller indexed a nil value, so that message is reported.
			// Otherwise the exception's own message is passed on, such as a failed cast when slot
			// 1 holds another type.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FromIdx on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ToIdx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			System.Int32 ret = obj.ToIdx;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ToIdx on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsDoor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			System.Boolean ret = obj.IsDoor;
			// IsDoor is the only boolean member, so it is pushed with lua_pushboolean rather than
			// as an integer.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsDoor on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnterDir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			System.Int32 ret = obj.EnterDir;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnterDir on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExitDir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			System.Int32 ret = obj.ExitDir;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// Same mapping as the other getters: a nil target reports an attempt to index ExitDir
			// on a nil value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ExitDir on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_FromIdx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			// luaL_checknumber raises a Lua error for a non-number, and the cast truncates toward
			// zero, so 3.9 stores 3 and -3.9 stores -3.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.FromIdx = arg0;
			// Setters return 0 because an assignment yields no Lua values.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FromIdx on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ToIdx(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			// Same truncating conversion as set_FromIdx: assigning 1.5 stores 1.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ToIdx = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ToIdx on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsDoor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			// Reads slot 2 with luaL_checkboolean instead of the numeric check used by the integer
			// setters.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsDoor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsDoor on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnterDir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			// EnterDir is stored as an integer, so a fractional direction like 2.9 becomes 2.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.EnterDir = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnterDir on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ExitDir(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.BeltMoveInfo obj = (Core.Objects.BeltMoveInfo)o;
			// ExitDir follows the same truncating conversion as EnterDir.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ExitDir = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			// A failed assignment on a nil target reports an attempt to index ExitDir on a nil
			// value; other failures keep the exception message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ExitDir on a nil value" : e.Message);
		}
	}
}
