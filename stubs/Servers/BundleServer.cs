// Stand-in for the game's bundle server (not its code): static files over HTTP from one folder,
// read as each request comes, so the folder may be built after the server starts.
using System;
using System.IO;
using System.Net;

namespace Servers
{
    public class BundleServer : HttpServer
    {
        readonly string folder;

        /// <summary>
        /// prefix is the server's address as the client has it, e.g. http://host:port/.
        /// </summary>
        public BundleServer(string prefix, string folder)
        {
            this.folder = Path.GetFullPath(folder);
            Start(prefix);
        }

        protected override void Respond(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/')));
            if (!path.StartsWith(folder, StringComparison.Ordinal) || !File.Exists(path))
            {
                response.StatusCode = 404;
                return;
            }
            byte[] body = File.ReadAllBytes(path);
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
