// Stand-in for the game's bundle server (not its code): static files over HTTP from one folder,
// read as each request comes, so the folder may be built after the server starts.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Servers
{
    public class BundleServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string folder;

        /// <summary>
        /// prefix is the server's address as the client has it, e.g. http://host:port/.
        /// </summary>
        public BundleServer(string prefix, string folder)
        {
            this.folder = Path.GetFullPath(folder);
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string path = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
                    using (HttpListenerResponse response = context.Response)
                    {
                        response.KeepAlive = false;
                        if (!path.StartsWith(folder, StringComparison.Ordinal) || !File.Exists(path))
                        {
                            response.StatusCode = 404;
                            continue;
                        }
                        byte[] body = File.ReadAllBytes(path);
                        response.ContentLength64 = body.Length;
                        response.OutputStream.Write(body, 0, body.Length);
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
