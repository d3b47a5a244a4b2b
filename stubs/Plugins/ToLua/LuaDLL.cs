// Stand-in for ToLua's runtime (not its code), on KeraLua's Lua 5.4: the Lua C API as the wrappers
// call it. No call here raises a Lua error: a failed check throws LuaException, which the wrapper's
// catch turns into toluaL_exception's error marker, and the Lua closure around every registered
// function raises it with error() (see LuaState).
using System;
using KeraLua;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    /// <summary>
    /// A hook's view of the running function, as LuaHook receives it.
    /// </summary>
    public struct Lua_Debug
    {
        public int eventcode;
        public string name;
        public string namewhat;
        public string what;
        public string source;
        public int currentline;
        public int linedefined;
        public int lastlinedefined;
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)Lua.FromIntPtr(L).Type(index);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr L, long value)
        {
            Lua.FromIntPtr(L).PushInteger(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            Lua.FromIntPtr(L).PushNumber(value);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            if (value == null)
                Lua.FromIntPtr(L).PushNil();
            else
                Lua.FromIntPtr(L).PushString(value);
        }

        public static void tolua_pushint64(IntPtr L, long value)
        {
            Lua.FromIntPtr(L).PushInteger(value);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToBoolean(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToNumber(index);
        }

        public static double luaL_checknumber(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsNumber(index))
                throw ToLua.ArgError(lua, index, "number");
            return lua.ToNumber(index);
        }

        public static bool luaL_checkboolean(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsBoolean(index))
                throw ToLua.ArgError(lua, index, "boolean");
            return lua.ToBoolean(index);
        }

        public static long tolua_checkint64(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            long? value = lua.ToIntegerX(index);
            if (value == null)
                throw ToLua.ArgError(lua, index, "integer");
            return value.Value;
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            throw new LuaException(message);
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return toluaL_exception(L, e, null);
        }

        /// <summary>
        /// Leaves the error marker and the message as the function's two results; the closure
        /// around the function raises the message.
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e, string message)
        {
            Lua lua = Lua.FromIntPtr(L);
            lua.SetTop(0);
            lua.GetField(LuaRegistry.Index, LuaState.ErrorKey);
            lua.PushString(message ?? e.Message);
            return 2;
        }
    }
}
