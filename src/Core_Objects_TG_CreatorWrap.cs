/// <summary>
/// Exposes the static factory methods of Core.Objects.TG_Creator to Lua. Every factory binding
/// takes a TG_Game first, an integer second and a Vec2 third, and type-checks them in that order.
/// It then calls the matching factory and returns the created TG_Item; CreateItem alone takes two
/// further integers. A zero-argument New is also registered, though the factories are called on the
/// class itself and need no instance.
/// </summary>
public class Core_Objects_TG_CreatorWrap
{
	public Core_Objects_TG_CreatorWrap()
	{
	}


	/// <summary>
	/// Only functions are registered, so the class exposes no properties to scripts.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Core.Objects.TG_Creator), typeof(System.Object), null);
		L.RegFunction("CreateItem", CreateItem);
		L.RegFunction("CreateButton", CreateButton);
		L.RegFunction("CreateIce", CreateIce);
		L.RegFunction("CreateMesh", CreateMesh);
		L.RegFunction("CreateCloud", CreateCloud);
		L.RegFunction("CreateRailing", CreateRailing);
		L.RegFunction("New", _CreateCore_Objects_TG_Creator);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Accepts only an empty call; TG_Creator.New(x) with any argument raises the invalid-arguments
	/// error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCore_Objects_TG_Creator(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Core.Objects.TG_Creator obj = new Core.Objects.TG_Creator();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Objects.TG_Creator.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects exactly five values: a game, an integer, a Vec2 and two more integers. Each number
	/// is truncated toward zero, so (game, 4.6, pos, 2, -3.5) passes game, 4, pos, 2 and -3 to
	/// CreateItem.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateItem(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)LuaInterface.ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			Core.Objects.TG_Item o = Core.Objects.TG_Creator.CreateItem(arg0, arg1, arg2, arg3, arg4);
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
	/// Exactly three values are required, so passing the two extra integers that CreateItem takes
	/// raises the argument-count error here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateButton(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)LuaInterface.ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			Core.Objects.TG_Item o = Core.Objects.TG_Creator.CreateButton(arg0, arg1, arg2);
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
	/// The Vec2 at index 3 is type-checked, so a value of another type in its place raises an error
	/// before CreateIce runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateIce(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)LuaInterface.ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			Core.Objects.TG_Item o = Core.Objects.TG_Creator.CreateIce(arg0, arg1, arg2);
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
	/// Same three-argument shape as CreateButton, forwarding to CreateMesh.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateMesh(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)LuaInterface.ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			Core.Objects.TG_Item o = Core.Objects.TG_Creator.CreateMesh(arg0, arg1, arg2);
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
	/// The returned TG_Item is pushed as the single result, and a failure inside CreateCloud
	/// becomes a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateCloud(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)LuaInterface.ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			Core.Objects.TG_Item o = Core.Objects.TG_Creator.CreateCloud(arg0, arg1, arg2);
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
	/// Keeps the shared game, integer, Vec2 order, and its result is returned to Lua as a TG_Item.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateRailing(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Game arg0 = (Core.Objects.TG_Game)LuaInterface.ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Game));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.Vec2 arg2 = (Core.Objects.Vec2)LuaInterface.ToLua.CheckObject(L, 3, typeof(Core.Objects.Vec2));
			Core.Objects.TG_Item o = Core.Objects.TG_Creator.CreateRailing(arg0, arg1, arg2);
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch(System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}
}
