/*
 * Queues file uploads requested from Lua and runs them one at a time through a state machine that
 * Update polls. Each task is taken from the queue, and temporary Aliyun OSS credentials are
 * fetched once the cached expiry has passed. A file name UUID is then taken from the task or
 * requested from the platform, the file is put to the bucket, and the task's Lua fail or complete
 * callback runs before the machine returns to Ready. The credentials, fileUUID and curUpLoadTask
 * are shared by these steps, so only one task is in flight. The class also keeps plot texture
 * records keyed by stage, plot and index, and offers helpers for local paths and form POST
 * requests.
 */
using AltaZa;
using Aliyun.OSS;
using Core.Objects;
using LitJson;
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;

namespace LuaFramework
{
    public class UpFile : Manager
    {
        private string TheStoryName = string.Empty;
        /// <summary>
        /// Plot texture records, kept by AddPlotTexture at one per stage, plot and index
        /// combination.
        /// </summary>
        private readonly List<PlotTexture> plotTextureList = new List<PlotTexture>();
        /// <summary>
        /// Encoding name used to read the STS and UUID responses.
        /// </summary>
        private string defaultEncodingStyle = "UTF-8";
        /// <summary>
        /// Keys read from a task's CallBackParam table by WarningUploadFail and
        /// ExecuteTaskCallBack.
        /// </summary>
        private const string FailCbScript = "FailCbScript";
        private const string FailCbFunction = "FailCbFunction";
        private const string FailCbFunctionParam = "FailCbFunctionParam";
        private const string CompleteCbScript = "CompleteCbScript";
        private const string CompleteCbFunction = "CompleteCbFunction";
        private const string CompleteCbFunctionParam = "CompleteCbFunctionParam";
        /// <summary>
        /// Set in Awake, so Instance is null until this component has awoken, and a later instance
        /// replaces an earlier one.
        /// </summary>
        private static UpFile mInstance;
        /// <summary>
        /// Pending tasks in first-in, first-out order; RequestSTS always takes index 0.
        /// </summary>
        private List<UpFile.UploadTask> uploadTaskList = new List<UpFile.UploadTask>();
        /// <summary>
        /// Current step of the upload machine; it starts at Ready, the enum's first value.
        /// </summary>
        private UpFile.UploadState uploadState;
        /// <summary>
        /// Single reused holder for the task in flight; RequestSTS overwrites its fields instead of
        /// replacing the object.
        /// </summary>
        private UpFile.UploadTask curUpLoadTask = new UpFile.UploadTask();
        /// <summary>
        /// Form key and value posted to both the STS endpoint and the UUID endpoint.
        /// </summary>
        private string getFileUUIDKey = "key";
        private string getFileUUIDValue = "UUID_SERVICE_KEY_PLACEHOLDER";
        /// <summary>
        /// Name of the file in flight. GetFileUUID or the UUID fetchers set it, the OSS object key
        /// uses it, and the complete callback receives it.
        /// </summary>
        private string fileUUID = string.Empty;
        private string aliyunBucket = string.Empty;
        /// <summary>
        /// Temporary credentials filled by RequestAliYunSTS and reused for later tasks while
        /// tokenInvaildTime has not passed.
        /// </summary>
        private string aliyunAccessKeyId = string.Empty;
        private string aliyunAccessKeySecret = string.Empty;
        private string aliyunAccessToken = string.Empty;
        private string aliyunEndPoint = string.Empty;
        /// <summary>
        /// Compared with Time.time in RequestSTS. It starts at zero, so the first task always
        /// requests credentials.
        /// </summary>
        private long tokenInvaildTime;
        private OssClient aliClient;

        public static UpFile Instance
        {
            get
            {
                return UpFile.mInstance;
            }
        }

        private void Awake()
        {
            UpFile.mInstance = this;
        }

        public string Url
        {
            get
            {
                return this.EntryLoader.GetUrl(EntryLoader.OldInternetUploadUrl);
            }
        }

        public string RecordUrl
        {
            get
            {
                return this.EntryLoader.GetUrl(EntryLoader.OldInternetUploadUrl);
            }
        }

        /// <summary>
        /// Reads the whole file into memory. A read failure is logged and yields null. An open
        /// failure in the FileStream constructor happens outside the try and reaches the caller.
        /// </summary>
        private byte[] FileContent(string filePath)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            try
            {
                byte[] buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, (int)fileStream.Length);
                return buffer;
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
                return null;
            }
            finally
            {
                fileStream?.Close();
            }
        }

        /// <summary>
        /// The url comes from storyData only when stageId exists and both plotId and index are
        /// inside the nested list counts; otherwise it stays empty. A record with the same stage,
        /// plot and index is replaced in place, so list order follows first insertion.
        /// </summary>
        public void AddPlotTexture(TG_StageStory storyData, long playerId, int stageId, int plotId, int index)
        {
            PlotTexture plotTexture = new PlotTexture();
            plotTexture.storyData = storyData;
            plotTexture.playerId = playerId;
            plotTexture.plotId = plotId;
            plotTexture.index = index;
            plotTexture.stageId = stageId;
            plotTexture.url = string.Empty;
            if (storyData.PlotDatas.ContainsKey(stageId) && plotId < storyData.PlotDatas[stageId].PlotDatas.Count && index < storyData.PlotDatas[stageId].PlotDatas[plotId].DescDatas.Count)
                plotTexture.url = storyData.PlotDatas[stageId].PlotDatas[plotId].DescDatas[index].TexUrl;
            bool found = false;
            for (int i = 0; i < this.plotTextureList.Count; ++i)
            {
                if (this.plotTextureList[i].index == index && this.plotTextureList[i].plotId == plotId && this.plotTextureList[i].stageId == stageId)
                {
                    found = true;
                    this.plotTextureList[i] = plotTexture;
                }
            }
            if (found)
                return;
            this.plotTextureList.Add(plotTexture);
        }

        public void ClearPlotTexture()
        {
            this.plotTextureList.Clear();
        }

        /// <summary>
        /// Returns the live list, so changes made by the caller show up here.
        /// </summary>
        public List<PlotTexture> GetPlotTexList()
        {
            return this.plotTextureList;
        }

        /// <summary>
        /// Example: playerID 42, relativePath shots, fileName a and fileType .png give
        /// persistentDataPath/42/shots/a.png. fileType is appended with no separator, so it must
        /// carry its own dot. The directory is created if it is missing.
        /// </summary>
        public string GetFilePath(string fileName, string relativePath, string fileType, string playerID)
        {
            string str = Application.persistentDataPath + "/" + playerID + "/" + relativePath;
            if (!Directory.Exists(str))
                Directory.CreateDirectory(str);
            return str + "/" + fileName + fileType;
        }

        /// <summary>
        /// The URL comes from the first argument. Keys and values are URL-encoded, so values
        /// containing &amp; or = keep their text.
        /// </summary>
        public static HttpWebResponse CreateHttpResponse(IDictionary<string, string> parameters, params object[] args)
        {
            // Only args[0] is read; any further arguments are ignored.
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(args[0].ToString()));
            httpWebRequest.Method = "POST";
            // The timeout is in milliseconds, so this is 20 seconds.
            httpWebRequest.Timeout = 20000;
            httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
            // With null or empty parameters no body is written and ContentLength is left unset.
            if (parameters != null && parameters.Count != 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                int i = 0;
                foreach (string key in parameters.Keys)
                {
                    // The first pair gets no leading ampersand, so {a: 1, b: x y} becomes
                    // a=1&b=x%20y. A null value is sent as an empty string.
                    if (i > 0)
                        stringBuilder.AppendFormat("&{0}={1}", Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
                    else
                        stringBuilder.AppendFormat("{0}={1}", Uri.EscapeDataString(key), Uri.EscapeDataString(parameters[key] ?? string.Empty));
                    ++i;
                }
                byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(stringBuilder.ToString());
                httpWebRequest.ContentLength = bytes.Length;
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                    requestStream.Write(bytes, 0, bytes.Length);
            }
            // Blocks until the response arrives. HttpWebRequest throws WebException for error
            // statuses, so callers see an exception rather than a failed response.
            return httpWebRequest.GetResponse() as HttpWebResponse;
        }

        /// <summary>
        /// Fetches a UUID synchronously from GetUUIDUrl and stores it in fileUUID only when the
        /// body is non-empty. Unlike GetInternetFileUUID, it leaves uploadState unchanged and lets
        /// exceptions reach the caller.
        /// </summary>
        public void GetUUID()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>()
      {
        {
          "key",
          "UUID_SERVICE_KEY_PLACEHOLDER"
        }
      };
            HttpWebResponse response = UpFile.CreateHttpResponse(dictionary, this.GetUUIDUrl);
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream, Encoding.GetEncoding("UTF-8"));
            string uuid = reader.ReadToEnd();
            responseStream.Close();
            reader.Close();
            if (uuid.Equals(string.Empty))
                return;
            this.fileUUID = uuid;
        }

        /// <summary>
        /// Advances the machine by at most one step every tenth frame. Busy is set while a step
        /// runs, and the file server coroutine keeps it in place until that coroutine finishes.
        /// </summary>
        private void Update()
        {
            if (Time.frameCount % 10 != 0)
                return;
            if (this.uploadState == UpFile.UploadState.Busy)
                return;
            if (this.uploadState == UpFile.UploadState.Ready)
            {
                // In Ready with an empty queue nothing happens; otherwise the next task starts.
                if (this.uploadTaskList.Count <= 0)
                    return;
                this.RequestSTS();
            }
            else if (this.uploadState == UpFile.UploadState.GetUUID)
                this.GetFileUUID();
            else if (this.uploadState == UpFile.UploadState.ReadyUpload)
                this.AliyunUpload();
            else if (this.uploadState == UpFile.UploadState.UploadFail)
                this.WarningUploadFail();
            else if (this.uploadState == UpFile.UploadState.UploadComplete)
                this.ExecuteTaskCallBack();
        }

        /// <summary>
        /// Only queues the task; Update starts it on a later tenth frame once the machine is Ready.
        /// callbackParam must hold the fail and complete keys the callbacks read. localUuid becomes
        /// the file name only when isNeedUuid is false.
        /// </summary>
        public void NewUploadFile(string uplocalFolder, string fileSuffix, string fileLocalDir, LuaTable callbackParam, string localUuid, bool isNeedUuid = true)
        {
            this.uploadTaskList.Add(new UpFile.UploadTask()
            {
                UploadFolder = uplocalFolder,
                FileSuffix = fileSuffix,
                FileLocalDir = fileLocalDir,
                CallBackParam = callbackParam,
                IsNeedUUID = isNeedUuid,
                LocalUUID = localUuid,
            });
        }

        /// <summary>
        /// Moves the head of the queue into curUpLoadTask field by field. It skips the credential
        /// request while Time.time is below tokenInvaildTime and goes straight to GetUUID.
        /// </summary>
        private void RequestSTS()
        {
            this.curUpLoadTask.UploadFolder = this.uploadTaskList[0].UploadFolder;
            this.curUpLoadTask.FileSuffix = this.uploadTaskList[0].FileSuffix;
            this.curUpLoadTask.FileLocalDir = this.uploadTaskList[0].FileLocalDir;
            this.curUpLoadTask.CallBackParam = this.uploadTaskList[0].CallBackParam;
            this.curUpLoadTask.IsNeedUUID = this.uploadTaskList[0].IsNeedUUID;
            this.curUpLoadTask.LocalUUID = this.uploadTaskList[0].LocalUUID;
            // Remove finds this same object at index 0, so the call drops the head of the queue.
            this.uploadTaskList.Remove(this.uploadTaskList[0]);
            if ((double)Time.time < (double)this.tokenInvaildTime)
                this.uploadState = UpFile.UploadState.GetUUID;
            else
                this.RequestAliYunSTS();
        }

        /// <summary>
        /// Runs synchronously on the main thread and can block for up to the 20 second request
        /// timeout. An exception from the request or the JSON ends in UploadFail.
        /// </summary>
        private bool RequestAliYunSTS()
        {
            // Busy is set before the request, and every path below replaces it with either GetUUID
            // or UploadFail.
            this.uploadState = UpFile.UploadState.Busy;
            try
            {
            Dictionary<string, string> dictionary = new Dictionary<string, string>()
      {
        {
          this.getFileUUIDKey,
          this.getFileUUIDValue
        }
      };
            Stream responseStream = UpFile.CreateHttpResponse(dictionary, this.ALiYunSTSUrl).GetResponseStream();
            StreamReader reader = new StreamReader(responseStream, Encoding.GetEncoding(this.defaultEncodingStyle));
            string json = reader.ReadToEnd();
            responseStream.Close();
            reader.Close();
            if (!json.Equals(string.Empty))
            {
                JsonData jsonData = JsonMapper.ToObject(json);
                // Each key is looked up as one name that contains dots, not as a nested path.
                // Codes -1 and 0 are the two failure values; any other code counts as success.
                string code = jsonData["sts.code"].ToString();
                string msg = jsonData["sts.msg"].ToString();
                if (code == "-1")
                {
                    ACTDebug.LogError("平台报错 " + msg);
                    this.uploadState = UpFile.UploadState.UploadFail;
                    return false;
                }
                if (code == "0")
                {
                    ACTDebug.LogError("阿里云报错 " + msg);
                    this.uploadState = UpFile.UploadState.UploadFail;
                    return false;
                }
                this.aliyunAccessKeyId = jsonData["sts.accessKeyId"].ToString();
                this.aliyunAccessKeySecret = jsonData["sts.accessKeySecret"].ToString();
                this.aliyunAccessToken = jsonData["sts.securityToken"].ToString();
                // The expiry is parsed from a string as a whole number. A non-numeric value
                // throws, and the catch turns it into UploadFail.
                this.tokenInvaildTime = Convert.ToInt64(jsonData["sts.credentialsExpirationNumStr"].ToString());
                this.uploadState = UpFile.UploadState.GetUUID;
            }
            else
                this.uploadState = UpFile.UploadState.UploadFail;
            // Also returns true when the body was empty and the state is UploadFail; Update
            // ignores the return value.
            return true;
            }
            catch (Exception ex)
            {
                this.uploadState = UpFile.UploadState.UploadFail;
                Util.LogException(string.Format("UpFile.RequestAliYunSTS 运行出现异常：{0}", ex.Message));
                return false;
            }
        }

        private string ALiYunSTSUrl
        {
            get
            {
                return this.EntryLoader.GetUrl(EntryLoader.RequestTokenUrl);
            }
        }

        /// <summary>
        /// Chooses the file name for the task. When IsNeedUUID is false it uses the task's
        /// LocalUUID with no request. Otherwise it fetches a platform UUID synchronously. Any
        /// exception ends in UploadFail.
        /// </summary>
        private void GetFileUUID()
        {
            try
            {
                if (!this.curUpLoadTask.IsNeedUUID)
                {
                    this.fileUUID = this.curUpLoadTask.LocalUUID;
                    this.uploadState = UpFile.UploadState.ReadyUpload;
                }
                else
                {
                    this.uploadState = UpFile.UploadState.Busy;
                    this.GetInternetFileUUID();
                }
            }
            catch (Exception ex)
            {
                this.uploadState = UpFile.UploadState.UploadFail;
                Util.LogException(string.Format("UpFile.CreateHttpResponse 运行出现异常：{0}", ex.Message));
            }
        }

        /// <summary>
        /// Sends a POST with no body to the local server URL and expects JSON whose msg is ok and
        /// whose result holds the UUID. Any other msg, or an empty body, ends in UploadFail.
        /// Exceptions reach the caller.
        /// </summary>
        private void GetIntranetFileUUID()
        {
            string url = this.EntryLoader.GetUrl(EntryLoader.LocalGetUpFileUUIDUrl);
            HttpWebResponse response = UpFile.CreateHttpResponse(null, url);
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream, Encoding.GetEncoding(this.defaultEncodingStyle));
            string json = reader.ReadToEnd();
            responseStream.Close();
            reader.Close();
            if (!json.Equals(string.Empty))
            {
                JsonData jsonData = JsonMapper.ToObject(json);
                string result = jsonData["result"].ToString();
                if (jsonData["msg"].ToString() == "ok")
                {
                    this.fileUUID = result;
                    this.uploadState = UpFile.UploadState.ReadyUpload;
                }
                else
                {
                    ACTDebug.LogError("获取 UUID 失败！");
                    this.uploadState = UpFile.UploadState.UploadFail;
                }
            }
            else
                this.uploadState = UpFile.UploadState.UploadFail;
        }

        /// <summary>
        /// Takes the whole response body as the UUID with no trimming or parsing, so any whitespace
        /// or JSON in the body becomes part of the file name. An empty body ends in UploadFail.
        /// </summary>
        private void GetInternetFileUUID()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>()
      {
        {
          this.getFileUUIDKey,
          this.getFileUUIDValue
        }
      };
            HttpWebResponse response = UpFile.CreateHttpResponse(dictionary, this.GetUUIDUrl);
            Stream responseStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(responseStream, Encoding.GetEncoding(this.defaultEncodingStyle));
            string uuid = reader.ReadToEnd();
            responseStream.Close();
            reader.Close();
            if (uuid.Equals(string.Empty))
                this.uploadState = UpFile.UploadState.UploadFail;
            else
            {
                this.fileUUID = uuid;
                this.uploadState = UpFile.UploadState.ReadyUpload;
            }
        }

        /// <summary>
        /// Posts the data as a multipart form: the fileName argument goes in the path field and
        /// name becomes the uploaded file name. It polls once per frame and gives up with
        /// UploadFail after 10 seconds of Time.time.
        /// </summary>
        private IEnumerator UpFileToFileServer(string url, string fileName, byte[] data, string name)
        {
            WWWForm form = new WWWForm();
            form.AddField("path", fileName);
            form.AddBinaryData("file", data, name);
            WWW upLoad = new WWW(url, form);
            float timeOut = Time.time + 10f;
            while (!upLoad.isDone)
            {
                if (Time.time > timeOut)
                {
                    this.uploadState = UpFile.UploadState.UploadFail;
                    yield break;
                }
                yield return null;
            }
            // A transport error or a body of exactly false fails the task. Otherwise the body is
            // parsed as JSON, and only msg ok counts as complete.
            if (!string.IsNullOrEmpty(upLoad.error) || upLoad.text.Equals("false"))
            {
                this.uploadState = UpFile.UploadState.UploadFail;
                yield break;
            }
            if (upLoad.text != null)
            {
                JsonData jsonData = JsonMapper.ToObject(upLoad.text);
                if (jsonData["msg"].ToString() == "ok")
                {
                    this.uploadState = UpFile.UploadState.UploadComplete;
                    yield break;
                }
                ACTDebug.LogError("上传 或 更新 失败！");
                this.uploadState = UpFile.UploadState.UploadFail;
            }
        }

        /// <summary>
        /// Sends curUpLoadTask to the local file server instead of OSS. Update never calls this, so
        /// the caller must set curUpLoadTask and fileUUID first. The task's UploadFolder goes in
        /// the path field, and the UUID plus suffix is the file name.
        /// </summary>
        public void LocalUpLoad()
        {
            string url = this.EntryLoader.GetUrl(EntryLoader.LocalGetUpFileUrl);
            this.uploadState = UpFile.UploadState.Busy;
            string folder = this.curUpLoadTask.UploadFolder;
            string fileName = this.fileUUID + this.curUpLoadTask.FileSuffix;
            byte[] bytes = this.FileContent(this.curUpLoadTask.FileLocalDir);
            ACTDebug.Log("fileLocalPath___" + this.curUpLoadTask.FileLocalDir + " localFileName_____" + folder);
            this.StartCoroutine(this.UpFileToFileServer(url, folder, bytes, fileName));
        }

        /// <summary>
        /// Builds a new OSS client from the cached temporary credentials on each upload and rereads
        /// the endpoint and bucket each time. It puts the local file synchronously, so the frame
        /// waits for the whole transfer.
        /// </summary>
        private bool AliyunUpload()
        {
            try
            {
                this.aliyunEndPoint = this.EntryLoader.GetUrl(EntryLoader.ALiYunEndPoint);
                this.aliyunBucket = this.EntryLoader.GetUrl(EntryLoader.ALiYunBucket);
                this.uploadState = UpFile.UploadState.Busy;
                this.aliClient = new OssClient(this.aliyunEndPoint, this.aliyunAccessKeyId, this.aliyunAccessKeySecret, this.aliyunAccessToken);
                if (this.aliClient == null)
                {
                    this.uploadState = UpFile.UploadState.UploadFail;
                    return false;
                }
                // Example: folder avatar, fileUUID abc and suffix .png give the object key
                // avatar/abc.png.
                string key = string.Format("{0}/{1}{2}", this.curUpLoadTask.UploadFolder, this.fileUUID, this.curUpLoadTask.FileSuffix);
                this.aliClient.PutObject(this.aliyunBucket, key, this.curUpLoadTask.FileLocalDir);
                this.uploadState = UpFile.UploadState.UploadComplete;
                return true;
            }
            catch (Exception ex)
            {
                this.uploadState = UpFile.UploadState.UploadFail;
                Util.LogException(string.Format("UpFile.AliyunUpload 运行出现异常：{0}", ex.Message));
                return false;
            }
        }

        public string GetUUIDUrl
        {
            get
            {
                return this.EntryLoader.GetUrl(EntryLoader.RequestUUIDFromPlatformUrl);
            }
        }

        public bool AliyunUpload(string fileName, string targetName, string localFileName)
        {
            return true;
        }

        /// <summary>
        /// Calls the Lua function named by FailCbScript and FailCbFunction with
        /// FailCbFunctionParam; fileUUID is not passed. It then returns to Ready so the next queued
        /// task can start.
        /// </summary>
        private void WarningUploadFail()
        {
            ACTDebug.Log("WarningUploadFail --->> 下载任务失败回调");
            if (this.curUpLoadTask == null)
                ACTDebug.LogError("curUpLoadTask = null");
            if (this.curUpLoadTask != null)
                Util.CallMethod(Convert.ToString(this.curUpLoadTask.CallBackParam["FailCbScript"]), Convert.ToString(this.curUpLoadTask.CallBackParam["FailCbFunction"]), this.curUpLoadTask.CallBackParam["FailCbFunctionParam"]);
            this.uploadState = UpFile.UploadState.Ready;
        }

        /// <summary>
        /// Calls the Lua complete callback with CompleteCbFunctionParam plus fileUUID, so Lua
        /// learns the name the file was stored under. It then returns to Ready.
        /// </summary>
        private void ExecuteTaskCallBack()
        {
            if (this.curUpLoadTask != null)
                Util.CallMethod(Convert.ToString(this.curUpLoadTask.CallBackParam["CompleteCbScript"]), Convert.ToString(this.curUpLoadTask.CallBackParam["CompleteCbFunction"]), this.curUpLoadTask.CallBackParam["CompleteCbFunctionParam"], this.fileUUID);
            this.uploadState = UpFile.UploadState.Ready;
        }

        /// <summary>
        /// Ready takes the next task, GetUUID chooses the file name, and ReadyUpload puts the file.
        /// UploadFail and UploadComplete run the matching callback and return to Ready. Busy makes
        /// Update wait.
        /// </summary>
        private enum UploadState
        {
            Ready,
            GetUUID,
            ReadyUpload,
            UploadFail,
            UploadComplete,
            Busy,
        }

        /// <summary>
        /// One queued upload. FileLocalDir is the full local file path that is read or put.
        /// LocalUUID is used only when IsNeedUUID is false.
        /// </summary>
        public class UploadTask
        {
            public string UploadFolder;
            public string FileSuffix;
            public string FileLocalDir;
            public LuaTable CallBackParam;
            public bool IsNeedUUID;
            public string LocalUUID;
        }
    }
}
