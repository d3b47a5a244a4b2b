// Stand-in for ToLua's runtime (not its code), on KeraLua's Lua 5.4: moving values between C# and
// Lua. A C# object goes to Lua as a userdata holding a handle into the object table below, with the
// metatable of its class (or of the nearest registered base); the same object is always the same
// userdata while Lua holds it, and __gc frees the handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public static class ToLua
    {
        static readonly List<object> objects = new List<object>();
        static readonly Stack<int> freeHandles = new Stack<int>();
        static readonly Dictionary<object, int> handles = new Dictionary<object, int>(new IdentityComparer());

        class IdentityComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return RuntimeHelpers.GetHashCode(o);
            }
        }

        internal static LuaException ArgError(Lua lua, int index, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", index, expected, lua.TypeName(index)));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int top = Lua.FromIntPtr(L).GetTop();
            if (top != count)
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", top));
        }

        /// <summary>
        /// Any C# value: nil, booleans, numbers (integers stay integers), strings, enums as their
        /// number, arrays as tables, Lua references as what they refer to, else a userdata.
        /// </summary>
        public static void Push(IntPtr L, object o)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (o == null)
                lua.PushNil();
            else if (o is bool)
                lua.PushBoolean((bool)o);
            else if (o is string)
                lua.PushString((string)o);
            else if (o is Enum)
                lua.PushInteger(Convert.ToInt64(o));
            else if (o is int || o is long || o is short || o is byte || o is sbyte || o is ushort || o is uint)
                lua.PushInteger(Convert.ToInt64(o));
            else if (o is float || o is double || o is decimal || o is ulong)
                lua.PushNumber(Convert.ToDouble(o));
            else if (o is LuaBaseRef)
                ((LuaBaseRef)o).Push(lua);
            else if (o is LuaByteBuffer)
                lua.PushBuffer(((LuaByteBuffer)o).buffer);
            else if (o is Array)
            {
                // In this stub an array becomes a new Lua table holding its elements at keys 1 to
                // n, each converted by Push when the array is pushed. ToLua instead pushes an
                // array as a userdata of its System.Array class.
                Array array = (Array)o;
                lua.CreateTable(array.Length, 0);
                for (int i = 0; i < array.Length; i++)
                {
                    Push(L, array.GetValue(i));
                    lua.RawSetInteger(-2, i + 1);
                }
            }
            else
                PushObject(L, o);
        }

        public static void PushValue<T>(IntPtr L, T value) where T : struct
        {
            PushObject(L, value);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (o == null)
            {
                lua.PushNil();
                return;
            }
            int handle;
            lua.GetField(LuaRegistry.Index, LuaState.UserdataKey);
            if (handles.TryGetValue(o, out handle))
            {
                if (lua.RawGetInteger(-1, handle) == LuaType.UserData)
                {
                    lua.Remove(-2);
                    return;
                }
                lua.Pop(1);
            }
            handle = AddObject(o);
            IntPtr block = lua.NewUserData(sizeof(int));
            Marshal.WriteInt32(block, handle);
            PushMetaTable(lua, o.GetType());
            lua.SetMetaTable(-2);
            lua.PushCopy(-1);
            lua.RawSetInteger(-3, handle);
            lua.Remove(-2);
        }

        static int AddObject(object o)
        {
            int handle;
            if (freeHandles.Count > 0)
            {
                handle = freeHandles.Pop();
                objects[handle] = o;
            }
            else
            {
                handle = objects.Count;
                objects.Add(o);
            }
            if (!o.GetType().IsValueType)
                handles[o] = handle;
            return handle;
        }

        /// <summary>
        /// __gc of every userdata: the object leaves the table once Lua no longer holds it.
        /// </summary>
        internal static int Collect(IntPtr L)
        {
            Lua lua = Lua.FromIntPtr(L);
            IntPtr block = lua.ToUserData(1);
            if (block != IntPtr.Zero)
            {
                int handle = Marshal.ReadInt32(block);
                object o = objects[handle];
                int current;
                if (o != null && handles.TryGetValue(o, out current) && current == handle)
                    handles.Remove(o);
                objects[handle] = null;
                freeHandles.Push(handle);
            }
            return 0;
        }

        /// <summary>
        /// The class table of the type or of its nearest registered base; System.Object's at last.
        /// </summary>
        static void PushMetaTable(Lua lua, Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (lua.GetField(LuaRegistry.Index, LuaState.ClassKey(t)) == LuaType.Table)
                    return;
                lua.Pop(1);
                if (t.IsGenericType)
                {
                    if (lua.GetField(LuaRegistry.Index, LuaState.ClassKey(t.GetGenericTypeDefinition())) == LuaType.Table)
                        return;
                    lua.Pop(1);
                }
            }
            lua.GetField(LuaRegistry.Index, LuaState.ClassKey(typeof(object)));
        }

        /// <summary>
        /// The Lua value as C#: nil is null, integers are long, other numbers double, tables and
        /// functions come back as LuaTable and LuaFunction, userdata as their object.
        /// </summary>
        public static object ToObject(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            switch (lua.Type(index))
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(index);
                case LuaType.Number:
                    if (lua.IsInteger(index))
                        return lua.ToInteger(index);
                    return lua.ToNumber(index);
                case LuaType.String:
                    return lua.ToString(index, false);
                case LuaType.Table:
                    lua.PushCopy(index);
                    return new LuaTable(lua.MainThread, lua.Ref(LuaRegistry.Index));
                case LuaType.Function:
                    lua.PushCopy(index);
                    return new LuaFunction(lua.MainThread, lua.Ref(LuaRegistry.Index));
                case LuaType.UserData:
                    return ToCSharpObject(lua, index);
                default:
                    return null;
            }
        }

        static object ToCSharpObject(Lua lua, int index)
        {
            if (!lua.GetMetaTable(index))
                return null;
            bool ours = lua.GetField(-1, LuaState.NameField) == LuaType.String;
            lua.Pop(2);
            return ours ? objects[Marshal.ReadInt32(lua.ToUserData(index))] : null;
        }

        public static object CheckObject(IntPtr L, int index, Type type)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(index))
                return null;
            object o = ToObject(L, index);
            if (type.IsEnum && (o is long || o is double))
                return Enum.ToObject(type, Convert.ToInt64(o));
            if (type.IsPrimitive && (o is long || o is double))
                return Convert.ChangeType(o, type);
            if (o != null && type.IsInstanceOfType(o))
                return o;
            throw ArgError(lua, index, type.FullName);
        }

        public static UnityEngine.Object CheckUnityObject(IntPtr L, int index, Type type)
        {
            return (UnityEngine.Object)CheckObject(L, index, type);
        }

        public static string CheckString(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(index))
                return null;
            if (!lua.IsStringOrNumber(index))
                throw ArgError(lua, index, "string");
            return lua.ToString(index, false);
        }

        /// <summary>
        /// The bytes of a Lua string, as they are.
        /// </summary>
        public static byte[] CheckByteBuffer(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsString(index))
                throw ArgError(lua, index, "string");
            return lua.ToBuffer(index, false);
        }

        public static string[] CheckStringArray(IntPtr L, int index)
        {
            return CheckArray<string>(L, index, "string[]", i => CheckString(L, i));
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int index)
        {
            return CheckArray<T>(L, index, typeof(T).Name + "[]", i => (T)Convert.ChangeType(LuaDLL.luaL_checknumber(L, i), typeof(T)));
        }

        static T[] CheckArray<T>(IntPtr L, int index, string expected, Func<int, T> element)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(index))
                return null;
            if (!lua.IsTable(index))
            {
                T[] array = ToObject(L, index) as T[];
                if (array == null)
                    throw ArgError(lua, index, expected);
                return array;
            }
            int length = lua.RawLen(index);
            T[] values = new T[length];
            for (int i = 0; i < length; i++)
            {
                lua.RawGetInteger(index, i + 1);
                values[i] = element(lua.GetTop());
                lua.Pop(1);
            }
            return values;
        }

        public static LuaTable CheckLuaTable(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(index))
                return null;
            if (!lua.IsTable(index))
                throw ArgError(lua, index, "table");
            return (LuaTable)ToObject(L, index);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(index))
                return null;
            if (!lua.IsFunction(index))
                throw ArgError(lua, index, "function");
            return (LuaFunction)ToObject(L, index);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int index)
        {
            return ToObject(L, index) as LuaFunction;
        }

        /// <summary>
        /// list:Add(value), for a List of any element type.
        /// </summary>
        internal static int ListAdd(IntPtr L)
        {
            System.Collections.IList list = (System.Collections.IList)CheckObject(L, 1, typeof(System.Collections.IList));
            list.Add(CheckObject(L, 2, list.GetType().GetGenericArguments()[0]));
            return 0;
        }

        /// <summary>
        /// list:get_Item(index), 0-based.
        /// </summary>
        internal static int ListGetItem(IntPtr L)
        {
            System.Collections.IList list = (System.Collections.IList)CheckObject(L, 1, typeof(System.Collections.IList));
            Push(L, list[(int)LuaDLL.luaL_checknumber(L, 2)]);
            return 1;
        }

        /// <summary>
        /// The Count of a list or dictionary.
        /// </summary>
        internal static int CollectionCount(IntPtr L)
        {
            Lua.FromIntPtr(L).PushInteger(((ICollection)CheckObject(L, 1, typeof(ICollection))).Count);
            return 1;
        }

        internal static int DictionaryContainsKey(IntPtr L)
        {
            IDictionary dictionary = (IDictionary)CheckObject(L, 1, typeof(IDictionary));
            Lua.FromIntPtr(L).PushBoolean(dictionary.Contains(CheckKey(L, dictionary)));
            return 1;
        }

        /// <summary>
        /// dictionary:get_Item(key); a missing key is an error, as in C#.
        /// </summary>
        internal static int DictionaryGetItem(IntPtr L)
        {
            IDictionary dictionary = (IDictionary)CheckObject(L, 1, typeof(IDictionary));
            object key = CheckKey(L, dictionary);
            if (!dictionary.Contains(key))
                throw new KeyNotFoundException(string.Format("the key '{0}' is not in the dictionary", key));
            Push(L, dictionary[key]);
            return 1;
        }

        static object CheckKey(IntPtr L, IDictionary dictionary)
        {
            return CheckObject(L, 2, dictionary.GetType().GetGenericArguments()[0]);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            Lua.FromIntPtr(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }
    }

    public static class TypeChecker
    {
        /// <summary>
        /// Whether the values from begin on fit the types in order: numbers for numeric types,
        /// booleans, strings or nil for strings, and nil or an instance for any other type.
        /// </summary>
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            Lua lua = Lua.FromIntPtr(L);
            for (int i = 0; i < types.Length; i++)
            {
                int index = begin + i;
                Type type = types[i];
                bool fits;
                if (type == typeof(bool))
                    fits = lua.IsBoolean(index);
                else if (type == typeof(string))
                    fits = lua.IsNil(index) || lua.IsString(index);
                else if (type.IsPrimitive || type.IsEnum)
                    fits = lua.IsNumber(index);
                else
                    fits = lua.IsNil(index) || type.IsInstanceOfType(ToLua.ToObject(L, index));
                if (!fits)
                    return false;
            }
            return true;
        }
    }
}
