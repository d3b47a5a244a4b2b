using UnityEngine;

namespace LuaFramework {
    public static class Util {
        /// <summary>
        /// Where the downloaded bundles live: persistentDataPath/luaframework/.
        /// </summary>
        public static string DataPath {
            get { return Application.persistentDataPath + "/luaframework/"; }
        }

        /// <summary>
        /// Calls module.func in Lua and gives back its results; null before Lua has started.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args) {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (luaMgr == null) {
                return null;
            }
            return luaMgr.CallFunction(module + "." + func, args);
        }
    }
}
