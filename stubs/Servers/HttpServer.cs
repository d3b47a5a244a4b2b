// What the HTTP stand-ins share: a listener at the server's address that answers one request at a
// time on a background thread, each reply closing its connection, until the server is disposed.
using System;
using System.Net;
using System.Threading;

namespace Servers
{
    public abstract class HttpServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// prefix is the server's address as the client has it, e.g. http://host:port/. The
        /// subclass calls this last in its constructor, once it can answer.
        /// </summary>
        protected void Start(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        protected abstract void Respond(HttpListenerRequest request, HttpListenerResponse response);

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    using (HttpListenerResponse response = context.Response)
                    {
                        response.KeepAlive = false;
                        Respond(context.Request, response);
                    }
                }
            }
            catch (HttpListenerException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
