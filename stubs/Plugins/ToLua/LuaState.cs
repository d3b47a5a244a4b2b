// Stand-in for ToLua's runtime (not its code), on KeraLua's Lua 5.4: the Lua VM with the C#
// classes the wrappers register. A class table is also the metatable of its instances: functions
// are its fields, properties sit in its '.get' and '.set' tables, '.base' points at the base class.
// Every List<T> has the runtime's list class, with Add, Count and get_Item(index) (0-based, as in
// C#); every Dictionary<K, V> its dictionary class, with Count, ContainsKey(key) and get_Item(key).
// A C# function never raises a Lua error itself: it returns the error marker and a message, and
// the Lua closure that wraps every registered function raises it (no longjmp through C# frames).
// Lua's print writes to the engine's log.
using System;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        internal const string ErrorKey = "tolua.ERR";
        internal const string UserdataKey = "tolua.ubox";
        internal const string NameField = ".name";
        const string PreludeKey = "tolua";

        const string Prelude = @"
local ERR, log = ...
local rawget, rawset, rawequal, error, getmetatable, tostring = rawget, rawset, rawequal, error, getmetatable, tostring
local t = {}
function print(...)
    local line = table.pack(...)
    for i = 1, line.n do line[i] = tostring(line[i]) end
    log(table.concat(line, '\t', 1, line.n))
end
local function chk(first, ...)
    if rawequal(first, ERR) then error((...), 2) end
    return first, ...
end
function t.wrap(raw) return function(...) return chk(raw(...)) end end
local function find(mt, k, field)
    while mt do
        local f = rawget(mt, field)[k]
        if f then return f end
        mt = rawget(mt, '.base')
    end
end
local function get(mt, obj, k)
    while mt do
        local v = rawget(mt, k)
        if v ~= nil then return true, v end
        local g = rawget(mt, '.get')[k]
        if g then return true, g(obj) end
        mt = rawget(mt, '.base')
    end
end
function t.index(obj, k)
    local found, v = get(getmetatable(obj), obj, k)
    if not found then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
    return v
end
function t.newindex(obj, k, v)
    local s = find(getmetatable(obj), k, '.set')
    if not s then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
    s(obj, v)
end
t.class = {
    __index = function(c, k)
        local _, v = get(c, c, k)
        return v
    end,
    __newindex = function(c, k, v)
        local s = find(c, k, '.set')
        if not s then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
        s(c, v)
    end,
}
return t";

        static readonly List<Delegate> alive = new List<Delegate>();
        readonly Stack<string> classNames = new Stack<string>();

        public readonly Lua L;

        internal static string ClassKey(Type type)
        {
            return "tolua:" + type.FullName;
        }

        public LuaState()
        {
            L = new Lua();
            L.Encoding = Encoding.UTF8;
            L.NewTable();
            L.SetField((int)LuaRegistry.Index, ErrorKey);
            L.NewTable();
            L.NewTable();
            L.PushString("v");
            L.SetField(-2, "__mode");
            L.SetMetaTable(-2);
            L.SetField((int)LuaRegistry.Index, UserdataKey);
            L.LoadString(Prelude, PreludeKey);
            L.GetField(LuaRegistry.Index, ErrorKey);
            L.PushCFunction(Keep(state =>
            {
                try
                {
                    UnityEngine.Debug.Log(Lua.FromIntPtr(state).ToString(1, false));
                }
                catch (Exception)
                {
                }
                return 0;
            }));
            L.Call(2, 1);
            L.SetField((int)LuaRegistry.Index, PreludeKey);
            PushClassTable(typeof(object));
            L.Pop(1);
            PushClassTable(typeof(List<>));
            RegFunction("Add", ToLua.ListAdd);
            RegFunction("get_Item", ToLua.ListGetItem);
            RegVar("Count", ToLua.CollectionCount, null);
            L.Pop(1);
            PushClassTable(typeof(Dictionary<,>));
            RegFunction("ContainsKey", ToLua.DictionaryContainsKey);
            RegFunction("get_Item", ToLua.DictionaryGetItem);
            RegVar("Count", ToLua.CollectionCount, null);
            L.Pop(1);
            AddSearcher();
        }

        public IntPtr Handle
        {
            get { return L.Handle; }
        }

        /// <summary>
        /// Opens a module table inside the one open now; null opens the global table.
        /// </summary>
        public void BeginModule(string name)
        {
            if (name == null)
            {
                L.PushGlobalTable();
                return;
            }
            if (L.GetField(-1, name) != LuaType.Table)
            {
                L.Pop(1);
                L.NewTable();
                L.PushCopy(-1);
                L.SetField(-3, name);
            }
        }

        public void EndModule()
        {
            L.Pop(1);
        }

        public int BeginClass(Type type, Type baseType, string name = null)
        {
            PushClassTable(type);
            if (baseType != null && baseType != typeof(object))
            {
                PushClassTable(baseType);
                RawSetField(".base");
            }
            classNames.Push(name ?? type.Name);
            return 0;
        }

        public void EndClass()
        {
            RawSetField(classNames.Pop());
        }

        public int BeginEnum(Type type)
        {
            return BeginClass(type, null);
        }

        public void EndEnum()
        {
            EndClass();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushWrapped(func);
            RawSetField(name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null)
                RegAccessor(".get", name, get);
            if (set != null)
                RegAccessor(".set", name, set);
        }

        void RegAccessor(string table, string name, LuaCSFunction func)
        {
            L.GetField(-1, table);
            PushWrapped(func);
            L.SetField(-2, name);
            L.Pop(1);
        }

        /// <summary>
        /// The class table of the type, made the first time it is asked for.
        /// </summary>
        void PushClassTable(Type type)
        {
            if (L.GetField(LuaRegistry.Index, ClassKey(type)) == LuaType.Table)
                return;
            L.Pop(1);
            L.NewTable();
            L.PushString(type.FullName);
            L.SetField(-2, NameField);
            L.NewTable();
            L.SetField(-2, ".get");
            L.NewTable();
            L.SetField(-2, ".set");
            L.GetField(LuaRegistry.Index, PreludeKey);
            L.GetField(-1, "index");
            L.SetField(-3, "__index");
            L.GetField(-1, "newindex");
            L.SetField(-3, "__newindex");
            L.PushCFunction(Keep(ToLua.Collect));
            L.SetField(-3, "__gc");
            L.GetField(-1, "class");
            L.SetMetaTable(-3);
            L.Pop(1);
            L.PushCopy(-1);
            L.SetField((int)LuaRegistry.Index, ClassKey(type));
        }

        /// <summary>
        /// The function inside the Lua closure that raises its error marker; a C# exception that
        /// escapes it becomes the marker too, as no exception may cross into Lua.
        /// </summary>
        void PushWrapped(LuaCSFunction func)
        {
            L.GetField(LuaRegistry.Index, PreludeKey);
            L.GetField(-1, "wrap");
            L.Remove(-2);
            L.PushCFunction(Keep(state =>
            {
                try
                {
                    return func(state);
                }
                catch (Exception e)
                {
                    return LuaDLL.toluaL_exception(state, e);
                }
            }));
            L.Call(1, 1);
        }

        /// <summary>
        /// table[key] = value for the table under the value on top, past any metamethod.
        /// </summary>
        void RawSetField(string key)
        {
            L.PushString(key);
            L.Insert(-2);
            L.RawSet(-3);
        }

        static KeraLua.LuaFunction Keep(KeraLua.LuaFunction func)
        {
            alive.Add(func);
            return func;
        }

        /// <summary>
        /// require finds modules through LuaFileUtils before Lua's own path search.
        /// </summary>
        void AddSearcher()
        {
            L.GetGlobal("table");
            L.GetField(-1, "insert");
            L.GetGlobal("package");
            L.GetField(-1, "searchers");
            L.Remove(-2);
            L.PushInteger(2);
            L.PushCFunction(Keep(state =>
            {
                Lua lua = Lua.FromIntPtr(state);
                string name = lua.ToString(1, false);
                byte[] chunk = LuaFileUtils.Instance.ReadFile(name.Replace('.', '/'));
                if (chunk == null)
                {
                    lua.PushString("\n\tno file '" + name + "' in LuaFileUtils");
                    return 1;
                }
                if (lua.LoadBuffer(chunk, "@" + name) != LuaStatus.OK)
                    return 1;
                lua.PushString(name);
                return 2;
            }));
            L.Call(3, 0);
            L.Pop(1);
        }

        /// <summary>
        /// Runs a script that LuaFileUtils reads and gives back what it returned.
        /// </summary>
        public object[] DoFile(string fileName)
        {
            byte[] chunk = LuaFileUtils.Instance.ReadFile(fileName);
            if (chunk == null)
                throw new LuaException("cannot open " + fileName);
            return Run(L.LoadBuffer(chunk, "@" + fileName));
        }

        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            return Run(L.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName));
        }

        object[] Run(LuaStatus loaded)
        {
            if (loaded != LuaStatus.OK)
            {
                string message = L.ToString(-1, false);
                L.Pop(1);
                throw new LuaException(message);
            }
            L.PushCopy(-1);
            LuaFunction chunk = new LuaFunction(L, L.Ref(LuaRegistry.Index));
            L.Pop(1);
            try
            {
                return chunk.Call();
            }
            finally
            {
                chunk.Dispose();
            }
        }

        /// <summary>
        /// The function at a dotted global name such as "Game.OnInitOK", or null.
        /// </summary>
        public LuaFunction GetFunction(string name)
        {
            int top = L.GetTop();
            L.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (!L.IsTable(-1))
                    break;
                L.GetField(-1, part);
                L.Remove(-2);
            }
            LuaFunction func = L.IsFunction(-1) ? new LuaFunction(L, L.Ref(LuaRegistry.Index)) : null;
            L.SetTop(top);
            return func;
        }

        public void Dispose()
        {
            L.Close();
        }
    }
}
