// Stand-in for the game's TCP server (not its code): it answers each packet by sending it back,
// same message id and body. A packet is its length (of what follows), its message id, then its
// body: two little-endian ints and the bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Servers
{
    public class GameServer : IDisposable
    {
        readonly TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public GameServer(string address, int port)
        {
            listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => Echo(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        static void Echo(TcpClient client)
        {
            try
            {
                BinaryReader reader = new BinaryReader(client.GetStream());
                BinaryWriter writer = new BinaryWriter(client.GetStream());
                while (true)
                {
                    int length = reader.ReadInt32();
                    int msgId = reader.ReadInt32();
                    byte[] body = reader.ReadBytes(length - 4);
                    writer.Write(length);
                    writer.Write(msgId);
                    writer.Write(body);
                    writer.Flush();
                }
            }
            catch (Exception)
            {
                client.Close();
            }
        }

        /// <summary>
        /// Hangs up on every client.
        /// </summary>
        public void CloseClients()
        {
            lock (clients)
            {
                foreach (TcpClient client in clients)
                    client.Close();
                clients.Clear();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            CloseClients();
        }
    }
}
