/// <summary>
/// Exposes Core.Objects.TG_Caterpillar to Lua with the same callback pattern as the belt wrapper.
/// Each static method checks the argument count and types on the Lua stack, calls the C# member and
/// returns how many values it pushed, converting exceptions into Lua errors. This class registers
/// no New entry, so Create, which needs a TG_Game, is its only way for scripts to make one. A
/// script later hands the instance back through Release.
/// </summary>
public class Core_Objects_TG_CaterpillarWrap
{
	public Core_Objects_TG_CaterpillarWrap()
	{
	}


	/// <summary>
	/// Body and Center get a null setter, so scripts cannot assign them directly; SetBody and
	/// SetCenter are the registered ways to change them.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Core.Objects.TG_Caterpillar), typeof(System.Object), null);
		L.RegFunction("Create", Create);
		L.RegFunction("Release", Release);
		L.RegFunction("Init", Init);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("SetGame", SetGame);
		L.RegFunction("SetBody", SetBody);
		L.RegFunction("SetCenter", SetCenter);
		L.RegFunction("BeCatched", BeCatched);
		L.RegFunction("Flee", Flee);
		L.RegFunction("ToPb", ToPb);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Body", get_Body, null);
		L.RegVar("Center", get_Center, null);
		L.EndClass();
	}

	/// <summary>
	/// Takes exactly one value, which must be a TG_Game. A value of another type raises a Lua error
	/// before Create runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			Core.Objects.TG_Caterpillar o = Core.Objects.TG_Caterpillar.Create(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// As in the belt wrapper, Release takes the caterpillar by ref. The reference it leaves in
	/// arg0 is pushed back for the script to keep in place of its own.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Caterpillar arg0 = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			Core.Objects.TG_Caterpillar.Release(ref arg0);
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
	/// Index 1 is the caterpillar and index 2 the TG_Game; Init's boolean result is the one return
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Game));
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

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			obj.Destroy();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	/// <summary>
	/// Hands the type-checked game to SetGame and returns no values; a second argument that is not
	/// a TG_Game raises a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetGame(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Game));
			obj.SetGame(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetBody(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			// CheckNumberArray<int> turns the Lua argument at index 2 into an int[] before SetBody
			// sees it. A value it cannot read as a number array raises a Lua error.
			int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
			obj.SetBody(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCenter(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			// The double from luaL_checknumber is truncated toward zero, so SetCenter(12.8) passes
			// 12.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetCenter(arg0);
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	/// <summary>
	/// BeCatched and Flee take only the caterpillar itself and return no values; any extra argument
	/// fails CheckArgsCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int BeCatched(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			obj.BeCatched();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Flee(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			obj.Flee();
			result = 0;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	/// <summary>
	/// Returns the Msg.PbCaterpillar built by ToPb as a single object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToPb(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Caterpillar));
			Msg.PbCaterpillar o = obj.ToPb();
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
	/// Body is pushed as a List&lt;int&gt; object, not expanded into a Lua table. SetBody, by
	/// contrast, receives an int[].
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Body(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)o;
			System.Collections.Generic.List<int> ret = obj.Body;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index Body on a nil value");
		}
	}

	/// <summary>
	/// Center is pushed as a Lua integer. A nil self yields the nil-index message rather than the
	/// exception text.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Center(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Objects.TG_Caterpillar obj = (Core.Objects.TG_Caterpillar)o;
			int ret = obj.Center;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index Center on a nil value");
		}
	}
}
