namespace LuaFramework {
    /// <summary>
    /// The game server that NetworkManager.SendConnect dials.
    /// </summary>
    public class AppConst {
        public static string SocketAddress = string.Empty;
        public static int SocketPort = 0;
    }
}
