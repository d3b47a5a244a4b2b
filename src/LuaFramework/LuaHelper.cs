namespace LuaFramework {
    /// <summary>
    /// How Lua reaches the managers it drives.
    /// </summary>
    public static class LuaHelper {
        public static NetworkManager GetNetManager() {
            return AppFacade.Instance.GetManager<NetworkManager>(ManagerName.Network);
        }
    }
}
