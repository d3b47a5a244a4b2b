// Stand-in for the Unity engine (not Unity's code): a download that runs while the frames go on,
// from a file:// or an http:// address; with a form it is a POST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task<byte[]> download;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            download = Fetch(url, form);
        }

        public string url { get; private set; }

        static async Task<byte[]> Fetch(string url, WWWForm form)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) || !url.Contains("://"))
            {
                string path = url.Contains("://") ? url.Substring("file://".Length) : url;
                if (path.StartsWith("//"))
                    path = path.Substring(1);
                return await Task.Run(() => File.ReadAllBytes(path));
            }
            HttpResponseMessage response = form == null ? await http.GetAsync(url) : await http.PostAsync(url, form.Content());
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsByteArrayAsync();
        }

        public bool isDone
        {
            get { return download.IsCompleted; }
        }

        /// <summary>
        /// Null while loading and after a success; the reason once it failed.
        /// </summary>
        public string error
        {
            get { return download.IsFaulted ? download.Exception.GetBaseException().Message : null; }
        }

        public byte[] bytes
        {
            get { return download.IsCompleted && !download.IsFaulted ? download.Result : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        /// <summary>
        /// Does nothing here; Unity's Dispose aborts a running download.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class WWWForm
    {
        readonly MultipartFormDataContent content = new MultipartFormDataContent();

        public void AddField(string fieldName, string value)
        {
            content.Add(new StringContent(value), fieldName);
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            content.Add(new ByteArrayContent(contents), fieldName, fileName);
        }

        internal HttpContent Content()
        {
            return content;
        }
    }
}
