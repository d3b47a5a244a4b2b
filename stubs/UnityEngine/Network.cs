// Stand-in for the Unity engine's legacy networking (not Unity's code): this machine's address.
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace UnityEngine
{
    public struct NetworkPlayer
    {
        public string ipAddress
        {
            get
            {
                IPAddress address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return (address ?? IPAddress.Loopback).ToString();
            }
        }
    }

    public static class Network
    {
        public static NetworkPlayer player
        {
            get { return new NetworkPlayer(); }
        }
    }
}
