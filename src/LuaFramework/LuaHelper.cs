/*
 * Static getters that let Lua scripts reach the network, resource, game and entry managers, each
 * fetched from AppFacade by its ManagerName key.
 */
namespace LuaFramework {
    /// <summary>
    /// How Lua reaches the managers it drives.
    /// </summary>
    public static class LuaHelper {
        /// <summary>
        /// Each lookup depends on StartUpCommand having added that manager under the same
        /// ManagerName key.
        /// </summary>
        public static NetworkManager GetNetManager() {
            return AppFacade.Instance.GetManager<NetworkManager>(ManagerName.Network);
        }

        public static ResourceManager GetResManager() {
            return AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
        }

        public static GameManager GetGameManager() {
            return AppFacade.Instance.GetManager<GameManager>(ManagerName.Game);
        }

        public static EntryLoader GetEntryLoader() {
            return AppFacade.Instance.GetManager<EntryLoader>(ManagerName.Entry);
        }
    }
}
