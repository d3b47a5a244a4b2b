/*
 * Boots the client: on Awake it applies engine settings, starts crash reporting, finds the loader
 * and sound managers and the loading panel, then brings the local bundle cache up to date before
 * any game code runs. The cache is rebuilt from StreamingAssets when it is missing or older than
 * the packaged copy, then compared with the server's config.txt. Files listed in the server's
 * files.txt that are missing or changed are downloaded after the player confirms the total size.
 * Each stage is a coroutine that hands on to the next, and the last one sets persistentResReady,
 * after which Update drives config parsing, bundle loading and finally Lua startup through
 * OnResourceInited.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LuaInterface;

namespace LuaFramework {
    public class GameManager : Manager {
        /// <summary>
        /// Set by the update coroutines once the cache matches the server; until it is true Update
        /// does nothing.
        /// </summary>
        bool persistentResReady;

        /// <summary>
        /// Loading text shown when a packaged file cannot be read; {0} receives the source path.
        /// </summary>
        private string uncompressionFileInfo = "文件解包失败:>{0}";

        private string downloadingFileInfo = "downloading>>{0}";

        private string loadResFailTips = "加载资源失败!";

        //文件分隔符
        private char splitFileDescChar = '|';

        //路径分隔符号
        private char splitFilePathChar = '/';

        //bundle记录、bundle地址记录分割符
        private char splitBundleInfoChar = ',';

        //lua逻辑中的Game
        private string luaScriptGame = "Game";

        //lua callback FuncName
        private string luaFuncOnApplicationFocus = "OnApplicationFocus";

        EntryLoader entryLoader;

        SoundManager soundManager;

        /// <summary>
        /// Makes Update call entryLoader.StartParse only once; the coroutines reset it to false at
        /// the same moment they set persistentResReady.
        /// </summary>
        bool startParse = false;

        /// <summary>
        /// Total of the size column of files.txt for the files _UpdateBundle found missing or
        /// changed; _DownloadBundle divides the downloaded size by it, so _UpdateBundle must have
        /// run first.
        /// </summary>
        float updateFileSize = 0;

        UILoading loadingManager;

        private List<string> resNames = new List<string>();
        private List<string> resPaths = new List<string>();

        /// <summary>
        /// Server base address, taken from the comma-separated second field of the URL line of the
        /// first config.txt read; file names are appended directly to it, so it must end with a
        /// separator.
        /// </summary>
        private string bundleUrl = string.Empty;

        void Awake() {
            Init();
        }

        /// <summary>
        /// Order matters: loadingManager must be found before CheckBundleResource, because every
        /// coroutine it starts writes to the loading panel.
        /// </summary>
        private void Init() {
            DontDestroyOnLoad(gameObject);  //防止销毁自己
            InitGameSetting();

            InitBugly();

            entryLoader = AppFacade.Instance.GetManager<EntryLoader>("EntryLoader");
            soundManager = AppFacade.Instance.GetManager<SoundManager>("SoundManager");

            InitUILoading();

            CheckBundleResource();
        }

        private void InitUILoading() {
            // If the child is not found, loadingManager stays null.
            Transform uiLoadingTrans = this.transform.FindChild("GUI/Camera/LoadingPanel");
            if (uiLoadingTrans != null) {
                loadingManager = uiLoadingTrans.GetComponent<UILoading>();
            }
        }

        /// <summary>
        /// Keeps the screen awake, caps rendering at 45 frames per second and runs fixed updates
        /// every 0.2 s, which is five physics steps per second; DOTween starts with tween recycling
        /// on, only errors logged, and room for 300 tweens and 120 sequences.
        /// </summary>
        private void InitGameSetting() {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Application.targetFrameRate = 45;
            Time.fixedDeltaTime = 0.2f;
            DG.Tweening.DOTween.Init(true, false, DG.Tweening.LogBehaviour.ErrorsOnly);
            DG.Tweening.DOTween.SetTweensCapacity(300, 120);
        }

        /// <summary>
        /// A failure to start crash reporting is only logged, so startup continues either way.
        /// </summary>
        private void InitBugly() {
            try {

                BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");

                //启动Bugly的C#异常捕获模块
                BuglyAgent.EnableExceptionHandler();
            } catch (Exception exce) {
                AltaZa.ACTDebug.LogError("初始化Bugly失败！");
            }
        }

        #region CheckBundleResource  检查更新bundle资源
        /// <summary>
        /// 检查Bundle资源
        ///  首先判断bundle缓存目录及其config.txt是否存在，如果不存在进行解压Streaming的资源
        ///  如果存在，就检查本地使用的版本和StreamingAssets中的版本比对，如果本地版本不低于StreamingAssets中的版本直接更新bundle
        ///  否则解压StreamingAssets中的资源
        /// </summary>
        public void CheckBundleResource() {
            // The cache folder and its config file must both exist before versions are compared;
            // otherwise the cache is rebuilt from the packaged copy.
            bool dataPathSystemExists = Directory.Exists(Util.BundleCachePath) && File.Exists(Util.BundleConfigFileDir);

            if (dataPathSystemExists) {
                StartCoroutine(_CheckLocalVersionIsLastest());
            } else {
                StartCoroutine(_UncompressStreamingAssets());
            }
        }

        /// <summary>
        /// Compares the version in the cached config.txt with the packaged one and either goes
        /// straight to the server check or re-extracts. In each config the first line is split on
        /// ',' and the second field is the version; for example cached '...,3' against packaged
        /// '...,2' gives 3 &gt;= 2, so UpdateBundle runs.
        /// </summary>
        IEnumerator _CheckLocalVersionIsLastest() {
            string streamingVersionContent = string.Empty;
            string persistentVersionContent = string.Empty;
            string versionFile = "config.txt";
            int persistentVersion = 1;
            string path = string.Empty;
            WWW www = null;

            if (Application.isMobilePlatform) {
                path = string.Format("file://{0}/{1}/{2}", Application.persistentDataPath, "LuaFramework".ToLower(), versionFile);
            } else {
                path = string.Format("file:///{0}/{1}/{2}", Application.persistentDataPath, "LuaFramework".ToLower(), versionFile);
            }

            www = new WWW(path);
            yield return www;
            if (string.IsNullOrEmpty(www.error)) {
                string versionInfo = Util.ReadTxtSpecialLine(www.text, 1);
                string[] splitStr = versionInfo.Split(splitBundleInfoChar);
                if (splitStr != null && splitStr.Length > 1) {
                    persistentVersionContent = splitStr[1];
                }
            } else {
                AltaZa.ACTDebug.LogError("www.error...." + www.error);
            }

            // A missing or unreadable cached config counts as version 1; a value that is present
            // but not a number makes int.TryParse leave 0.
            if (string.IsNullOrEmpty(persistentVersionContent)) {
                persistentVersion = 1;
                AltaZa.ACTDebug.LogError("persistentDataPath目录中config.txt文件有误!");
            } else {
                AltaZa.ACTDebug.Log("persistentVersionContent  is  " + persistentVersionContent);
                int.TryParse(persistentVersionContent, out persistentVersion);
            }

            //2、获取StreamingAssets中的版本
            int streamingVersion = 1;
            string newPath = string.Empty;
            newPath = string.Format("{0}/{1}", Application.streamingAssetsPath, versionFile);
            www = new WWW(newPath);
            yield return www;
            if (string.IsNullOrEmpty(www.error)) {
                string versionInfo = Util.ReadTxtSpecialLine(www.text, 1);
                string[] splitStr = versionInfo.Split(splitBundleInfoChar);
                if (splitStr != null && splitStr.Length > 1) {
                    streamingVersionContent = splitStr[1];
                }

                //解析服务器bundle地址
                if (bundleUrl == string.Empty) {
                    string resUrlInfo = Util.ReadTxtSpecialLine(www.text, 2);
                    splitStr = resUrlInfo.Split(splitBundleInfoChar);
                    if (splitStr != null && splitStr.Length > 1) {
                        bundleUrl = splitStr[1];
                    }
                }
            } else {
                AltaZa.ACTDebug.LogError("www.error...." + www.error);
            }
            // If the packaged config cannot be read, its version is set one above the cached one,
            // which forces re-extraction.
            if (string.IsNullOrEmpty(streamingVersionContent)) {
                streamingVersion = persistentVersion + 1;
                AltaZa.ACTDebug.LogError("StreamingAssets目录中config.txt文件有误!");
            } else {
                int.TryParse(streamingVersionContent, out streamingVersion);
            }

            if (persistentVersion >= streamingVersion) //如果persistent里的本地版本号不低于StreamingAssets的版本号,不需要解压
            {
                UpdateBundle(null);
            } else {
                StartCoroutine(_UncompressStreamingAssets());
            }
        }


        /// <summary>
        /// 解压Streaming的资源
        /// </summary>
        /// <returns></returns>
        IEnumerator _UncompressStreamingAssets() {
            //初始化完UI
            string message = "正在解包文件";
            // Rebuilds the cache from the packaged files: the cache folder is wiped and recreated,
            // files.txt is copied in, every path it lists is copied across, and then UpdateBundle
            // runs.
            string bundleCachePath = Util.BundleCachePath;

            string appContentPath = Util.AppContentPath();

            string stramingDescFile = string.Format("{0}{1}", appContentPath, "files.txt");
            string persistentDescFile = string.Format("{0}{1}", bundleCachePath, "files.txt");

            if (Directory.Exists(bundleCachePath)) {
                Directory.Delete(bundleCachePath, true);
            }
            Directory.CreateDirectory(bundleCachePath);

            if (File.Exists(persistentDescFile)) {
                File.Delete(persistentDescFile);
            }

            //解压 files.txt到持久化目录
            if (Application.platform == RuntimePlatform.Android) {
                WWW www = new WWW(stramingDescFile);
                yield return www;
                if (www.isDone) {
                    File.WriteAllBytes(persistentDescFile, www.bytes);
                }
                yield return 0;
            } else {
                File.Copy(stramingDescFile, persistentDescFile, true);
            }

            yield return new WaitForEndOfFrame();

            //解析files.txt
            string[] files = File.ReadAllLines(persistentDescFile);

            for (int i = 0; i < files.Length; ++i) {
                string[] fileDesc = files[i].Split(splitFileDescChar);
                stramingDescFile = appContentPath + fileDesc[0];
                persistentDescFile = bundleCachePath + fileDesc[0];

                string[] subName = fileDesc[0].Split(splitFilePathChar);

                loadingManager.SetLoadingInfo(message);

                string dir = Path.GetDirectoryName(persistentDescFile);
                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                }

                if (Application.platform == RuntimePlatform.Android) {
                    WWW www = new WWW(stramingDescFile);
                    yield return www;
                    // A read failure shows the failing path and ends the coroutine, so
                    // UpdateBundle is never reached and loading stops on that message.
                    if (!string.IsNullOrEmpty(www.error)) {
                        message = string.Format(uncompressionFileInfo, stramingDescFile);
                        loadingManager.SetLoadingInfo(message);
                        yield break;
                    }

                    if (www.isDone) {
                        File.WriteAllBytes(persistentDescFile, www.bytes);
                    }
                    yield return 0;
                } else {
                    if (File.Exists(persistentDescFile)) {
                        File.Delete(persistentDescFile);
                    }
                    File.Copy(stramingDescFile, persistentDescFile, true);
                }

                // The ratio uses i before it advances, so with 50 files the bar shows 0, 0.02 …
                // 0.98, and the final 1 is set after the loop.
                float progress = (float)i / files.Length;

                loadingManager.SetLoadingInfo(message);
                loadingManager.SetProgress(progress);

                yield return null;
            }
            message = "解包完成!!!";

            loadingManager.SetLoadingInfo(message);
            loadingManager.SetProgress(1);

            yield return null;
            message = string.Empty;

            UpdateBundle(null);
        }
        #endregion

        #region UpdateBundle  更新Bundle
        /// <summary>
        /// 更新bundle资源
        /// </summary>
        private void UpdateBundle(GameObject go) {
            // The GameObject parameter lets OnUpdateFailed hand this method to the loading panel
            // as the retry action; the argument itself is ignored.
            loadingManager.HideDownloadTips();
            StartCoroutine(_UpdateBundle());
        }

        /// <summary>
        /// Decides whether anything must be downloaded: it reads the cached version and fetches the
        /// server config.txt, and when the server version is higher it fetches files.txt and totals
        /// the size of missing or changed files.
        /// </summary>
        IEnumerator _UpdateBundle() {
            string message = "检查更新bundle资源!!!";
            loadingManager.SetLoadingInfo(message);
            int localBundleVersion = 0;

            //获取本地bundle版本
            string localVersionPath = string.Empty;

            localVersionPath = string.Format("file://{0}/{1}/{2}", Application.persistentDataPath, "LuaFramework".ToLower(), "config.txt");
            WWW www = new WWW(localVersionPath);
            yield return www;
            // A failed local read leaves localBundleVersion at 0, so any server version above 0
            // leads on to the file check.
            if (string.IsNullOrEmpty(www.error)) {
                string versionInfo = Util.ReadTxtSpecialLine(www.text, 1);
                string[] splitStr = versionInfo.Split(splitBundleInfoChar);
                if (splitStr != null && splitStr.Length > 1) {
                    int.TryParse(splitStr[1], out localBundleVersion);
                }

                //解析服务器bundle地址
                if (bundleUrl == string.Empty) {
                    string resUrlInfo = Util.ReadTxtSpecialLine(www.text, 2);
                    splitStr = resUrlInfo.Split(splitBundleInfoChar);
                    if (splitStr != null && splitStr.Length > 1) {
                        bundleUrl = splitStr[1];
                    }
                }
            } else {
                AltaZa.ACTDebug.LogError("www.error...." + www.error);
            }

            //获取服务器bundle版本
            string versionFileName = "config.txt";
            string versionFilePath = string.Format("{0}{1}", bundleUrl, versionFileName);
            www = new WWW(versionFilePath);
            yield return www;
            if (www.error != null) {
                OnUpdateFailed(versionFileName);
                yield break;
            }

            int serverBundleVersion = 0;
            if (string.IsNullOrEmpty(www.error)) {
                string versionInfo = Util.ReadTxtSpecialLine(www.text, 1);
                string[] splitStr = versionInfo.Split(splitBundleInfoChar);
                if (splitStr != null && splitStr.Length > 1) {
                    int.TryParse(splitStr[1], out serverBundleVersion);
                }
            }

            //检查服务器的bundle版本和解压本都得bundle做对比
            if (serverBundleVersion <= localBundleVersion) {
                message = "已是最新版本资源! 无需更新!";
                
                loadingManager.SetLoadingInfo(message);

                persistentResReady = true;

                startParse = false;

                yield break;
            }

            //清空进度条
            loadingManager.ClearProgress();

            //获取服务器files.txt
            string dataPath = Util.BundleCachePath;
            string listUrl = string.Format("{0}{1}", bundleUrl, "files.txt"); ;
            www = new WWW(listUrl);
            yield return www;
            if (www.error != null) {
                OnUpdateFailed(listUrl);
                yield break;
            }

            if (!Directory.Exists(dataPath)) {
                Directory.CreateDirectory(dataPath);
            }

            string filesText = www.text;
            // Lines are split on '\n' only, so a trailing '\r' from CRLF files stays on the last
            // field; Trim on the local path and the MD5 removes it, and float.Parse accepts
            // trailing whitespace.
            string[] files = filesText.Split('\n');
            updateFileSize = 0;

            for (int i = 0; i < files.Length; i++) {
                if (string.IsNullOrEmpty(files[i])) {
                    continue;
                }

                string[] keyValue = files[i].Split(splitFileDescChar);
                // A line with fewer than three '|' fields, or a size that is not a number, throws
                // here and ends the coroutine without any message.
                float fileSize = float.Parse(keyValue[2]);

                string f = keyValue[0];//有些路径无法创建，需要进行等号右侧操作  
                string localfile = (dataPath + f).Trim();
                // Entries whose path resolves outside the cache folder, such as ones that climb
                // with '..', are skipped and never counted.
                if (!IsInsideFolder(dataPath, localfile)) {
                    continue;
                }

                string path = Path.GetDirectoryName(localfile);
                if (!Directory.Exists(path)) {
                    Directory.CreateDirectory(path);
                }

                string fileUrl = bundleUrl + keyValue[0];
                // A file needs updating when it is absent or when its MD5 differs from the second
                // field.
                bool canUpdate = !File.Exists(localfile);
                if (!canUpdate) {
                    string remoteMd5 = keyValue[1].Trim();
                    string localMd5 = Util.md5file(localfile);
                    canUpdate = !remoteMd5.Equals(localMd5);
                }

                if (canUpdate) {
                    updateFileSize += fileSize;
                }
            }

            // With nothing to fetch, the client goes straight to parsing; otherwise the panel
            // shows the total size and waits for the player to confirm, which calls
            // DownloadBundle.
            if (updateFileSize > 0) {
                loadingManager.ShowDownloadTips(updateFileSize, DownloadBundle);
            } else {
                persistentResReady = true;

                startParse = false;
            }
        }

        /// <summary>
        /// 开始从服务器下载资源
        /// </summary>
        private void DownloadBundle(GameObject go) {
            loadingManager.HideDownloadTips();
            StartCoroutine(_DownloadBundle());
        }

        /// <summary>
        /// Downloads every listed file that is missing or whose MD5 differs, fetching files.txt
        /// again instead of reusing the earlier copy. config.txt is skipped in the loop and written
        /// only after all other files and the new files.txt, so the cached version advances only
        /// once the downloads are done; if one fails, the old version remains and the next check
        /// finds the difference again.
        /// </summary>
        IEnumerator _DownloadBundle() {
            float upDataLength = 0;
            string message = "开始更新资源!!!";
            loadingManager.SetLoadingInfo(message);

            //清空进度条
            loadingManager.ClearProgress();

            //获取服务器files.txt
            string dataPath = Util.BundleCachePath;
            string listUrl = string.Format("{0}{1}", bundleUrl, "files.txt");
            WWW www = new WWW(listUrl);
            yield return www;
            if (www.error != null) {
                OnUpdateFailed(listUrl);
                message = loadResFailTips;
                loadingManager.SetLoadingInfo(message);
                yield break;
            }

            byte[] fileContentBytes = www.bytes;
            string filesText = www.text;
            string[] files = filesText.Split('\n');
            for (int i = 0; i < files.Length; i++) {
                if (string.IsNullOrEmpty(files[i])) {
                    continue;
                }

                string[] keyValue = files[i].Split(splitFileDescChar);
                float fileSize = float.Parse(keyValue[2]);
                string fileName = keyValue[0];

                if (fileName.Contains("config.txt")) {
                    continue;
                }

                string localfile = string.Format("{0}{1}", dataPath, fileName).Trim();
                if (!IsInsideFolder(dataPath, localfile)) {
                    continue;
                }

                string path = Path.GetDirectoryName(localfile);
                if (!Directory.Exists(path)) {
                    Directory.CreateDirectory(path);
                }

                string fileUrl = bundleUrl + keyValue[0];

                bool canUpdate = !File.Exists(localfile);
                if (!canUpdate) {
                    string remoteMd5 = keyValue[1].Trim();
                    string localMd5 = Util.md5file(localfile);
                    canUpdate = !remoteMd5.Equals(localMd5);
                    // A stale file is deleted before its download, so a failed download leaves it
                    // missing, and the next check counts it as needing an update.
                    if (canUpdate) File.Delete(localfile);
                }

                if (canUpdate) {   //本地缺少文件
                    www = new WWW(fileUrl);
                    yield return www;
                    if (www.error != null) {
                        OnUpdateFailed(fileUrl);
                        message = loadResFailTips;
                        loadingManager.SetLoadingInfo(message);
                        yield break;
                    }

                    upDataLength += fileSize;

                    File.WriteAllBytes(localfile, www.bytes);

                    // Progress is downloaded size over updateFileSize; for files of 200 and 300
                    // the bar reads 0.4, then 1.0.
                    loadingManager.ShowDownloadPorgress(upDataLength, updateFileSize);

                    float progress = (float)upDataLength / updateFileSize;

                    loadingManager.SetProgress(progress);
                }
            }

            File.WriteAllBytes(string.Format("{0}{1}", dataPath, "files.txt"), fileContentBytes);

            //下载部分
            //获取本地配置config.txt
            string localVersionfile = string.Format("{0}{1}", dataPath, "config.txt").Trim();
            string versionFileUrl = string.Format("{0}{1}", bundleUrl, "config.txt");
            www = new WWW(versionFileUrl);
            yield return www;
            if (www.error != null) {
                OnUpdateFailed(versionFileUrl);
                message = loadResFailTips;
                AltaZa.ACTDebug.Log(message);
                loadingManager.SetLoadingInfo(message);

                yield break;
            }

            message = string.Format(downloadingFileInfo, localVersionfile);

            File.WriteAllBytes(localVersionfile, www.bytes);

            message = "更新完成!!";
            loadingManager.SetLoadingInfo(message);

            loadingManager.ForceComplete();

            yield return null;

            persistentResReady = true;

            startParse = false;
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks that the file starts with the folder
        /// plus a trailing separator; the separator keeps '/cache/ab/x' from counting as inside
        /// '/cache/a'. An empty base means the current directory, and the ordinal comparison is
        /// case-sensitive.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string file) {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString())) {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(file).StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// Scratch lists that Recursive fills; RebuildResTxtFile clears both before each walk and
        /// reads Files.
        /// </summary>
        private static List<string> Paths = new List<string>();

        private static List<string> Files = new List<string>();


        /// <summary>
        /// Depth-first walk that adds a folder's files before descending into its subfolders,
        /// skipping '.meta' files and turning backslashes into '/'.
        /// </summary>
        private static void Recursive(string path) {
            string[] names = Directory.GetFiles(path);
            string[] dirs = Directory.GetDirectories(path);
            foreach (string filename in names) {
                string ext = Path.GetExtension(filename);
                if (ext.Equals(".meta")) continue;
                Files.Add(filename.Replace('\\', '/'));
            }
            foreach (string dir in dirs) {
                Paths.Add(dir.Replace('\\', '/'));
                Recursive(dir);
            }
        }

        /// <summary>
        /// Writes files.txt in the 'path|md5|size' form that _UpdateBundle and _DownloadBundle
        /// parse. Paths are made relative by removing AppDataPath, so it must match the
        /// '/'-separated form Recursive produces and must end with a separator.
        /// </summary>
        private static void RebuildResTxtFile(string AppDataPath) {
            string resPath = AppDataPath;

            string filesPath = resPath + "files.txt";

            // Deleting files.txt before the walk keeps it from listing itself and lets
            // FileMode.CreateNew succeed.
            if (File.Exists(filesPath))
                File.Delete(filesPath);

            Paths.Clear(); Files.Clear();
            Recursive(resPath);
            FileStream fs = new FileStream(filesPath, FileMode.CreateNew);
            StreamWriter sw = new StreamWriter(fs);

            FileInfo fileInfo = null;
            //成果写入txt文件
            string versionTxt = string.Empty;
            for (int i = 0; i < Files.Count; i++) {
                string file = Files[i];
                string ext = Path.GetExtension(file);
                if (file.EndsWith(".meta") || file.Contains(".DS_Store")) continue;

                fileInfo = new FileInfo(file);

                string md5New = Util.md5file(file);
                string value = file.Replace(resPath, string.Empty);

                // The config.txt line is held back and written as the last line; with no
                // config.txt the last line is empty.
                if (value.Contains("config.txt"))  //空写进去就不下了
                {
                    versionTxt = value + "|" + md5New + "|" + fileInfo.Length;//添加config.txt到最后一行
                } else {
                    sw.WriteLine(value + "|" + md5New + "|" + fileInfo.Length);//使用WriteLine不会出现连行问题
                }
            }

            sw.WriteLine(versionTxt);
            sw.Close(); fs.Close();
        }

        #endregion


        /// <summary>
        /// Runs the pipeline after the update in order: once the cache is ready it starts config
        /// parsing once. On the frame entryLoader reports parsing done, it clears that flag so this
        /// block runs only once, initialises effects, sounds and time data, and starts bundle
        /// loading, which ends in OnResourceInited.
        /// </summary>
        void Update() {
            if (persistentResReady) {
                if (startParse == false) {
                    startParse = true;

                    loadingManager.SetLoadingInfo("正在加载配置表");
                    loadingManager.SetProgress(0);

                    //开始加载csv/json配置
                    entryLoader.StartParse(loadingManager.SetProgress);
                }
                if (entryLoader.isParseOver) {
                    entryLoader.isParseOver = false;
                    EffManager.Init();
                    SoundManager.Init(this.transform);
                    entryLoader.InitTimeDefine();
                    soundManager.InitAudioResName();
                    loadingManager.ClearProgress();
                    loadingManager.SetLoadingInfo("正在加载资源");
                    ResManager.initBundle(OnResourceInited, loadingManager.SetProgress);
                }

                // Escape is handled only after the cache is ready, and it is passed to the Lua
                // Game table's ExitTheGame.
                if (Input.GetKeyDown(KeyCode.Escape)) {
                    Util.CallMethod(luaScriptGame, "ExitTheGame");
                }
            }
        }

        /// <summary>
        /// Shows the failure choice: retry runs UpdateBundle, which repeats the whole server check,
        /// and quit exits the game.
        /// </summary>
        void OnUpdateFailed(string file) {
            string message = "更新失败!>" + file;
            loadingManager.UpdateFailed(UpdateBundle, QuitGameDelegate);
        }

        /// <summary>
        /// 资源初始化结束
        /// </summary>
        public void OnResourceInited()
        {
            // Lua must be started and Game and Network loaded before NetManager.OnInit and
            // Game.OnInitOK run. loadingManager is cleared after the panel destroys itself, so no
            // later code may call it.
            loadingManager.SetProgress(1f);

            loadingManager.SetLoadingInfo("资源加载完成!");
            loadingManager.SelfDestroy();

            loadingManager = null;

            AltaZa.ACTDebug.Log("开始加载游戏数据");
            LuaManager.InitStart();
            LuaManager.DoFile("Logic/Game");         //加载游戏 
            LuaManager.DoFile("Logic/Network");      //加载网络      

            NetManager.OnInit();
            Util.CallMethod("Game", "OnInitOK");   //初始化完成
            AltaZa.ACTDebug.Log("游戏初始化完成-====================");
        }

        /// <summary>
        /// Each subsystem is released only if it is present, and then the game exits.
        /// </summary>
        void OnDestroy() {
            if (NetManager != null) {
                NetManager.Unload();
            }

            if (LuaManager != null)
                LuaManager.Close();

            if (SoundManager != null) {
                SoundManager.Release();
            }

            Util.ExitGame();
        }


        private void QuitGameDelegate(GameObject go) {
            Util.ExitGame();
        }

        void OnApplicationQuit() {
            Util.ExitGame();
        }


        /// <summary>
        /// 当GameObject获得或失去焦点时发送到具有OnApplicationFocus的所有对象。
        /// </summary>
        /// <param name="hasFocus">如果当前焦点应用程序,为真，否则为假</param>
        private void OnApplicationFocus(bool hasFocus) {
        }
    }
}
