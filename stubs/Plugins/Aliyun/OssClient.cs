// Stand-in for the Aliyun OSS client (object storage; not its code): a bucket is a local folder,
// persistentDataPath/oss/<bucket>, and PutObject copies the file to the key under it.
using System.IO;
using UnityEngine;

namespace Aliyun.OSS
{
    public class OssClient
    {
        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
        }

        public void PutObject(string bucketName, string key, string fileToUpload)
        {
            string target = Path.Combine(Application.persistentDataPath, "oss", bucketName, key);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(fileToUpload, target, true);
        }
    }
}
