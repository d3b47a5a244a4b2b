/*
 * Keeps one TCP connection to the game server. Connect dials asynchronously, and OnConnect
 * completes the dial on a pool thread and starts a background reader. Receive then cuts the stream
 * into packets for NetworkManager.AddEvent. Connection events go through Post into a locked queue,
 * and Update drains that queue on the main thread. Each background step checks its own client
 * against mClient, so a superseded or destroyed attempt raises nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using AltaZa.Net;
using LuaFramework;

namespace AltaZa
{
    /// <summary>
    /// The client's application object and its connection to the game server. A packet on the
    /// wire is its length (of what follows), its message id, then its body: two little-endian
    /// ints and the bytes. A reader thread hands each packet to NetworkManager.AddEvent; the
    /// connection callbacks wait in a queue until Update runs them on the main thread.
    /// </summary>
    public class GameApplication
    {
        private static GameApplication mInstance;

        public Action onConnected;
        public Action onConnectedError;
        public Action onConnectClose;

        /// <summary>
        /// The connect and reader threads fill this through Post and Update drains it on the main
        /// thread, so every access takes the lock.
        /// </summary>
        private readonly Queue<Action> mCallbacks = new Queue<Action>();
        /// <summary>
        /// Serializes stream writes so two threads sending at once cannot interleave the bytes of
        /// their packets.
        /// </summary>
        private readonly object mSendLock = new object();
        private TcpClient mClient;
        private NetworkStream mStream;
        private TCP_CLIENT_STATE mState = TCP_CLIENT_STATE.CLOSED;

        public static GameApplication Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new GameApplication();
                }
                return mInstance;
            }
        }

        public void Init()
        {
            // Closes any earlier connection without posting onConnectClose, then drops queued
            // callbacks so nothing from the old session runs after Init.
            Destroy(false);
            lock (mCallbacks)
            {
                mCallbacks.Clear();
            }
        }

        /// <summary>
        /// Runs the connection callbacks that came in since the last frame.
        /// </summary>
        public void Update()
        {
            while (true)
            {
                Action callback;
                lock (mCallbacks)
                {
                    if (mCallbacks.Count == 0)
                    {
                        return;
                    }
                    callback = mCallbacks.Dequeue();
                }
                if (callback != null)
                {
                    // Runs outside the lock, so posting threads never wait on a callback.
                    // Callbacks posted meanwhile run in this same Update, because the loop goes on
                    // until the queue is empty.
                    callback();
                }
            }
        }

        void Post(Action callback)
        {
            lock (mCallbacks)
            {
                mCallbacks.Enqueue(callback);
            }
        }

        /// <summary>
        /// Dials the server; onConnected or onConnectedError follows. The port is read back as
        /// the unsigned number it was.
        /// </summary>
        public void Connect(string host, short port)
        {
            TcpClient client = new TcpClient();
            // Set before dialing so OnConnect and Receive can tell whether this attempt is still
            // the current one.
            mClient = client;
            mState = TCP_CLIENT_STATE.CONNECTING;
            try
            {
                // Example: port 40000 arrives as the short -25536, and the cast gives 40000 again.
                client.BeginConnect(host, (ushort)port, result => OnConnect(client, result), null);
            }
            catch (Exception e)
            {
                ACTDebug.LogException(e);
                mState = TCP_CLIENT_STATE.CLOSED;
                Post(onConnectedError);
            }
        }

        void OnConnect(TcpClient client, IAsyncResult result)
        {
            try
            {
                client.EndConnect(result);
            }
            catch (Exception)
            {
                if (client == mClient)
                {
                    mState = TCP_CLIENT_STATE.CLOSED;
                    Post(onConnectedError);
                }
                return;
            }
            if (client != mClient)
            {
                // A later Connect or Destroy replaced this client while it was dialing, so the
                // late connection is closed and no event fires.
                client.Close();
                return;
            }
            mStream = client.GetStream();
            mState = TCP_CLIENT_STATE.ESTABLISHED;
            Post(onConnected);
            // A background thread does not keep the process alive. It starts after onConnected is
            // queued, so that event precedes any onConnectClose the reader posts.
            new Thread(() => Receive(client)) { IsBackground = true }.Start();
        }

        void Receive(TcpClient client)
        {
            try
            {
                BinaryReader reader = new BinaryReader(client.GetStream());
                while (true)
                {
                    // Frame example: a 10-byte body arrives as 14, then the id, then 10 bytes,
                    // because the length counts the id's four bytes. ReadInt32 throws at end of
                    // stream, which ends the loop through the catch.
                    int length = reader.ReadInt32();
                    int msgId = reader.ReadInt32();
                    byte[] body = reader.ReadBytes(length - 4);
                    if (body.Length < length - 4)
                    {
                        break;
                    }
                    NetworkManager.AddEvent(msgId, new ByteBuffer(body));
                }
            }
            catch (Exception)
            {
            }
            // Destroy has already set the state to CLOSED, so a deliberate close does not post a
            // second onConnectClose from here.
            if (client == mClient && mState == TCP_CLIENT_STATE.ESTABLISHED)
            {
                mState = TCP_CLIENT_STATE.CLOSED;
                Post(onConnectClose);
            }
        }

        /// <summary>
        /// Closes the connection; with callClose true, onConnectClose follows if one was open.
        /// </summary>
        public void Destroy(bool callClose)
        {
            TcpClient client = mClient;
            bool wasOpen = mState == TCP_CLIENT_STATE.ESTABLISHED;
            // Cleared before Close, so the reader thread, woken by the closed stream, sees a
            // different mClient and stays quiet.
            mClient = null;
            mStream = null;
            mState = TCP_CLIENT_STATE.CLOSED;
            if (client != null)
            {
                client.Close();
            }
            if (callClose && wasOpen)
            {
                Post(onConnectClose);
            }
        }

        public void SendLuaPakcet(int msgId, byte[] body)
        {
            NetworkStream stream = mStream;
            if (mState != TCP_CLIENT_STATE.ESTABLISHED || stream == null)
            {
                ACTDebug.LogWarning("not connected, packet " + msgId + " dropped");
                return;
            }
            MemoryStream packet = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(packet);
            writer.Write(body.Length + 4);
            writer.Write(msgId);
            writer.Write(body);
            lock (mSendLock)
            {
                // GetBuffer can be longer than what was written, so only Length bytes go out.
                stream.Write(packet.GetBuffer(), 0, (int)packet.Length);
            }
        }

        public void SendPacket(int msgId, object message)
        {
            MemoryStream body = new MemoryStream();
            ProtoBuf.Serializer.NonGeneric.Serialize(body, message);
            SendLuaPakcet(msgId, body.ToArray());
        }
    }
}
