/// <summary>
/// Exposes Core.Objects.TG_Belt to Lua through ToLua. Register declares the Lua class between
/// BeginClass and EndClass and binds each Lua name to one of the static callbacks below. Each
/// callback reads its arguments from the Lua stack, where index 1 holds the belt for instance
/// methods. It then calls the matching C# member, pushes any result and returns the number of
/// values it pushed. C# exceptions are caught and turned into Lua errors through toluaL_exception,
/// so a failure surfaces in the calling script instead of unwinding through native code.
/// </summary>
public class Core_Objects_TG_BeltWrap
{
	public Core_Objects_TG_BeltWrap()
	{
	}


	/// <summary>
	/// EnterId, ExitId and Bodies are registered with a null setter, so scripts can read them but
	/// not assign them, while IsDoing is read-write. New maps to the parameterless constructor
	/// wrapper.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Core.Objects.TG_Belt), typeof(System.Object), null);
		L.RegFunction("Create", Create);
		L.RegFunction("Release", Release);
		L.RegFunction("Init", Init);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("ToPb", ToPb);
		L.RegFunction("AddBodies", AddBodies);
		L.RegFunction("UpdateEnterId", UpdateEnterId);
		L.RegFunction("UpdateExitId", UpdateExitId);
		L.RegFunction("New", _CreateCore_Objects_TG_Belt);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("EnterId", get_EnterId, null);
		L.RegVar("ExitId", get_ExitId, null);
		L.RegVar("Bodies", get_Bodies, null);
		L.RegVar("IsDoing", get_IsDoing, set_IsDoing);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method on ahead-of-time compiled
	/// runtimes. Only a zero-argument call succeeds: TG_Belt.New() returns one new belt, while
	/// TG_Belt.New(1) raises the invalid-arguments error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCore_Objects_TG_Belt(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Core.Objects.TG_Belt obj = new Core.Objects.TG_Belt();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Objects.TG_Belt.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Picks an overload by stack size. Zero values calls Create(), and one value that passes the
	/// Msg.PbBelts type check calls Create(pb). Anything else, such as a single number or two
	/// arguments, reaches the invalid-arguments error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Core.Objects.TG_Belt o = Core.Objects.TG_Belt.Create();
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Msg.PbBelts)))
			{
				Msg.PbBelts arg0 = (Msg.PbBelts)LuaInterface.ToLua.ToObject(L, 1);
				Core.Objects.TG_Belt o = Core.Objects.TG_Belt.Create(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Belt.Create");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Release takes its argument by ref, which Lua cannot observe. The reference left in arg0
	/// after the call is therefore pushed back as the single return value, for the script to store
	/// over its own variable.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Belt arg0 = (Core.Objects.TG_Belt)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Belt));
			Core.Objects.TG_Belt.Release(ref arg0);
			LuaInterface.ToLua.PushObject(L, arg0);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	/// <summary>
	/// Takes exactly two values, the belt and a type-checked Msg.PbBelts, and returns Init's
	/// boolean result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Belt));
			Msg.PbBelts arg0 = (Msg.PbBelts)LuaInterface.ToLua.CheckObject(L, 2, typeof(Msg.PbBelts));
			bool o = obj.Init(arg0);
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
	/// Returns 0 because nothing is pushed, so the Lua call yields no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Belt));
			obj.Destroy();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToPb(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Belt));
			Msg.PbBelts o = obj.ToPb();
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddBodies(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Belt));
			// The second argument must be a Lua table and is passed on as a LuaTable wrapper, not
			// converted to a C# collection here.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.AddBodies(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateEnterId(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Belt));
			// luaL_checknumber returns a double and the cast truncates toward zero, so 3.9 becomes
			// 3 and -1.5 becomes -1. A non-number raises a Lua error before UpdateEnterId runs.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateEnterId(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateExitId(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Belt));
			// Same truncation as UpdateEnterId, so 7.2 is passed as exit id 7.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateExitId(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	/// <summary>
	/// Getters fetch self with ToObject and no type check. A nil self makes the property read throw
	/// while o is still null, so the catch reports the nil-index message. A self of another type
	/// fails the cast and reports that exception's own message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnterId(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)o;
			int ret = obj.EnterId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index EnterId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExitId(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)o;
			int ret = obj.ExitId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index ExitId on a nil value");
		}
	}

	/// <summary>
	/// The list is pushed as an object rather than expanded into a Lua table of integers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Bodies(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)o;
			System.Collections.Generic.List<int> ret = obj.Bodies;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index Bodies on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsDoing(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)o;
			bool ret = obj.IsDoing;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index IsDoing on a nil value");
		}
	}

	/// <summary>
	/// Self is at index 1 and the assigned value at index 2. A non-boolean value raises an error
	/// before the assignment, leaving IsDoing unchanged, and nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsDoing(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Belt obj = (Core.Objects.TG_Belt)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsDoing = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index IsDoing on a nil value");
		}
	}
}
