/// <summary>
/// Exposes the UnityEngine.AnimationBlendMode enum to Lua. Register binds a getter for each member
/// and an IntToEnum converter between BeginEnum and EndEnum. Each callback pushes one value and
/// returns 1, the number of results left on the Lua stack.
/// </summary>
public class UnityEngine_AnimationBlendModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AnimationBlendMode));
		// No setter is passed, so Lua can read these members but not assign them.
		L.RegVar("Blend", get_Blend, null);
		L.RegVar("Additive", get_Additive, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Blend(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, (UnityEngine.AnimationBlendMode)UnityEngine.AnimationBlendMode.Blend);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Additive(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, (UnityEngine.AnimationBlendMode)UnityEngine.AnimationBlendMode.Additive);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IntToEnum(System.IntPtr L)
	{
		// The first Lua argument is read as a number and truncated by the int cast, so 1.9 becomes
		// 1.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast does not check the range, so an integer matching neither member is still pushed
		// as an enum value.
		UnityEngine.AnimationBlendMode o = (UnityEngine.AnimationBlendMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
