// Stand-in for ToLua's runtime (not its code), on KeraLua's Lua 5.4: a Lua table that C# holds
// by a reference in the Lua registry.
using KeraLua;

namespace LuaInterface
{
    public class LuaTable
    {
        readonly Lua L;
        readonly int reference;

        public LuaTable(Lua L, int reference)
        {
            this.L = L;
            this.reference = reference;
        }

        /// <summary>
        /// The length of the array part, as Lua's # gives it without metamethods.
        /// </summary>
        public int Length
        {
            get
            {
                L.RawGetInteger(LuaRegistry.Index, reference);
                int length = (int)L.RawLen(-1);
                L.Pop(1);
                return length;
            }
        }

        public object this[int key]
        {
            get
            {
                L.RawGetInteger(LuaRegistry.Index, reference);
                L.RawGetInteger(-1, key);
                object value = ToObject(L, -1);
                L.Pop(2);
                return value;
            }
        }

        /// <summary>
        /// The Lua value at this stack index as C#: nil is null, numbers are double, a table is a
        /// LuaTable.
        /// </summary>
        public static object ToObject(Lua L, int index)
        {
            switch (L.Type(index))
            {
                case LuaType.Boolean:
                    return L.ToBoolean(index);
                case LuaType.Number:
                    return L.ToNumber(index);
                case LuaType.String:
                    return L.ToString(index, false);
                case LuaType.Table:
                    L.PushCopy(index);
                    return new LuaTable(L, L.Ref(LuaRegistry.Index));
                default:
                    return null;
            }
        }
    }
}
