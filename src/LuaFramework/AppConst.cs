using System.IO;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// The game server that NetworkManager.SendConnect dials, from the setting in
    /// Config/socket.txt under the data path: one "key,value" line each for address and port.
    /// </summary>
    public class AppConst {
        public static string SocketAddress = Setting("address");
        public static int SocketPort = int.Parse(Setting("port") ?? "0");

        static string Setting(string key) {
            string file = Application.dataPath + "/Config/socket.txt";
            if (!File.Exists(file)) {
                return null;
            }
            foreach (string line in File.ReadAllLines(file)) {
                string[] pair = line.Split(',');
                if (pair.Length == 2 && pair[0].Trim() == key) {
                    return pair[1].Trim();
                }
            }
            return null;
        }
    }
}
