using System.IO;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// Owns the Lua VM: InitStart makes it, with every wrapped class bound and the Lua bundles
    /// under DataPath/lua added to the loader; the game then runs its scripts with DoFile.
    /// </summary>
    public class LuaManager : Manager {
        private LuaState lua;
        private LuaLoader loader;

        public void InitStart() {
            loader = new LuaLoader();
            lua = new LuaState();
            LuaBinder.Bind(lua);
            string bundles = Util.DataPath + "lua";
            if (Directory.Exists(bundles)) {
                foreach (string file in Directory.GetFiles(bundles, "*.unity3d")) {
                    loader.AddBundle("lua/" + Path.GetFileName(file));
                }
            }
        }

        public object[] DoFile(string filename) {
            return lua.DoFile(filename);
        }

        /// <summary>
        /// Calls a global Lua function by its dotted name; null when Lua has no such function.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args) {
            if (lua == null) {
                return null;
            }
            LuaFunction func = lua.GetFunction(funcName);
            if (func == null) {
                return null;
            }
            try {
                return func.Call(args);
            } finally {
                func.Dispose();
            }
        }

        public void Close() {
            if (lua != null) {
                lua.Dispose();
                lua = null;
            }
            loader = null;
        }
    }
}
