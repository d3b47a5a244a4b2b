/// <summary>
/// Exposes CheckNetQuality to Lua through ToLua. Register binds a constructor that takes no
/// arguments, the two static checks and tostring. Each bound function reads its arguments from the
/// Lua stack, calls the C# member and pushes the results back. Any thrown exception becomes a Lua
/// error.
/// </summary>
public class CheckNetQualityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(CheckNetQuality), typeof(System.Object), null);
		L.RegFunction("CheckServeStatus", new LuaInterface.LuaCSFunction(CheckServeStatus));
		L.RegFunction("MyPing", new LuaInterface.LuaCSFunction(MyPing));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateCheckNetQuality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Constructs only when Lua passes no arguments; any other argument count raises a Lua error
	/// instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCheckNetQuality(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CheckNetQuality obj = new CheckNetQuality();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CheckNetQuality.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckServeStatus(System.IntPtr L)
	{
		try
		{
			// The static check takes no Lua arguments, and its boolean is the single returned
			// value.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Boolean o = CheckNetQuality.CheckServeStatus();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MyPing(System.IntPtr L)
	{
		try
		{
			// The count check demands two arguments, but only the string array at index 1 is read;
			// the second slot is ignored, and the out integer comes back as a second result.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 1);
			System.Int32 arg1;
			System.Boolean o = CheckNetQuality.MyPing(arg0, out arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.LuaDLL.lua_pushinteger(L, arg1);
			// Returning 2 makes Lua receive the boolean first and the integer second.
			return 2;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
