// Stand-in for the Aliyun OSS client (object storage; not its code): PutObject sends the file with
// an HTTP PUT to endpoint/bucket/key, the temporary credentials in the request's headers.
using System.IO;
using System.Net.Http;

namespace Aliyun.OSS
{
    public class OssClient
    {
        static readonly HttpClient http = new HttpClient();
        readonly string endpoint;
        readonly string accessKeyId;
        readonly string securityToken;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            this.endpoint = endpoint.TrimEnd('/');
            this.accessKeyId = accessKeyId;
            this.securityToken = securityToken;
        }

        public void PutObject(string bucketName, string key, string fileToUpload)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Put, endpoint + "/" + bucketName + "/" + key);
            request.Content = new ByteArrayContent(File.ReadAllBytes(fileToUpload));
            request.Headers.Add("x-oss-access-key-id", accessKeyId);
            request.Headers.Add("x-oss-security-token", securityToken);
            http.SendAsync(request).Result.EnsureSuccessStatusCode();
        }
    }
}
