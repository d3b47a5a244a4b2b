// Stand-ins for the game's servers (not their code), on this machine, at the address and port of
// the setting Config/socket.txt under the data folder (default Assets).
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
        public static void Main(string[] args)
        {
            string data = args.Length == 2 && args[0] == "--data" ? args[1] : "Assets";
            string[][] setting = File.ReadAllLines(Path.Combine(data, "Config", "socket.txt")).Select(line => line.Split(',')).ToArray();
            string address = setting.First(pair => pair[0] == "address")[1];
            int port = int.Parse(setting.First(pair => pair[0] == "port")[1]);
            using (GameServer game = new GameServer(address, port))
            {
                Console.WriteLine("game server on " + address + ":" + game.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
