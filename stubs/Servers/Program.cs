// Stand-ins for the game's servers (not their code), on this machine, where the client's settings
// under the data folder (default Assets) point: the game server at Config/socket.txt's address and
// port, the bundle server at line 2 of Config/config.txt, serving the built StreamingAssets, and
// the platform API at the host of the Config/main.UrlConfig.xml rows, keeping plain uploads in the
// temp folder's PlatformUploads.
//
//   dotnet run --project stubs/Servers [--data DIR]
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        /// <summary>
        /// The scheme, host and port that main.UrlConfig's log-in row names.
        /// </summary>
        public static string PlatformUrl(string data)
        {
            string table = File.ReadAllText(Path.Combine(data, "Config", "main.UrlConfig.xml"));
            int at = table.IndexOf("http://");
            Uri login = new Uri(table.Substring(at, table.IndexOf('"', at) - at));
            return login.GetLeftPart(UriPartial.Authority) + "/";
        }

        public static void Main(string[] args)
        {
            string data = args.Length == 2 && args[0] == "--data" ? args[1] : "Assets";
            string[][] setting = File.ReadAllLines(Path.Combine(data, "Config", "socket.txt")).Select(line => line.Split(',')).ToArray();
            string address = setting.First(pair => pair[0] == "address")[1];
            int port = int.Parse(setting.First(pair => pair[0] == "port")[1]);
            string platformUrl = PlatformUrl(data);
            string bundleUrl = File.ReadAllLines(Path.Combine(data, "Config", "config.txt"))[1].Split(',')[1];
            using (GameServer game = new GameServer(address, port))
            using (new BundleServer(bundleUrl, Path.Combine(data, "StreamingAssets")))
            using (new PlatformServer(platformUrl, address, game.Port, Path.Combine(Path.GetTempPath(), "PlatformUploads")))
            {
                Console.WriteLine("platform API on " + platformUrl);
                Console.WriteLine("game server on " + address + ":" + game.Port);
                Console.WriteLine("bundle server on " + bundleUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
