// Stand-in for ToLua's runtime (not its code), on KeraLua's Lua 5.4: Lua tables and functions that
// C# holds by a reference in the Lua registry.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected readonly Lua L;
        readonly int reference;

        protected LuaBaseRef(Lua L, int reference)
        {
            this.L = L;
            this.reference = reference;
        }

        internal void Push(Lua lua)
        {
            lua.RawGetInteger(LuaRegistry.Index, reference);
        }

        public void Dispose()
        {
            L.Unref(LuaRegistry.Index, reference);
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(Lua L, int reference) : base(L, reference)
        {
        }

        /// <summary>
        /// The length of the array part, as Lua's # gives it without metamethods.
        /// </summary>
        public int Length
        {
            get
            {
                Push(L);
                int length = L.RawLen(-1);
                L.Pop(1);
                return length;
            }
        }

        public object this[int key]
        {
            get
            {
                Push(L);
                L.RawGetInteger(-1, key);
                return PopValue();
            }
        }

        public object this[string key]
        {
            get
            {
                Push(L);
                L.PushString(key);
                L.RawGet(-2);
                return PopValue();
            }
        }

        object PopValue()
        {
            object value = ToLua.ToObject(L.Handle, -1);
            L.Pop(2);
            return value;
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(Lua L, int reference) : base(L, reference)
        {
        }

        /// <summary>
        /// Calls the function in protected mode and gives back all it returned; a Lua error comes
        /// out as a LuaException.
        /// </summary>
        public object[] Call(params object[] args)
        {
            int top = L.GetTop();
            Push(L);
            if (args != null)
            {
                foreach (object arg in args)
                    ToLua.Push(L.Handle, arg);
            }
            LuaStatus status = L.PCall(args == null ? 0 : args.Length, -1, 0);
            if (status != LuaStatus.OK)
            {
                string message = L.ToString(-1, false);
                L.SetTop(top);
                throw new LuaException(message);
            }
            List<object> results = new List<object>();
            for (int i = top + 1; i <= L.GetTop(); i++)
                results.Add(ToLua.ToObject(L.Handle, i));
            L.SetTop(top);
            return results.ToArray();
        }
    }
}
