using System;
using System.IO;
using System.Security.Cryptography;
using DG.Tweening;
using UnityEngine;

namespace LuaFramework {
    public static class Util {
        /// <summary>
        /// Whether the client shows the battle; TG_ClientHandle sets it.
        /// </summary>
        public static bool IsShow = true;

        /// <summary>
        /// Where the downloaded bundles live: persistentDataPath/luaframework/.
        /// </summary>
        public static string DataPath {
            get { return Application.persistentDataPath + "/luaframework/"; }
        }

        /// <summary>
        /// The bundle cache, where StreamingAssets is unpacked and updates are downloaded.
        /// </summary>
        public static string BundleCachePath {
            get { return DataPath; }
        }

        public static string BundleConfigFileDir {
            get { return BundleCachePath + "config.txt"; }
        }

        /// <summary>
        /// StreamingAssets as the platform reads it, ending in "/".
        /// </summary>
        public static string AppContentPath() {
            switch (Application.platform) {
                case RuntimePlatform.Android:
                    return "jar:file://" + Application.dataPath + "!/assets/";
                case RuntimePlatform.IPhonePlayer:
                    return Application.dataPath + "/Raw/";
                default:
                    return Application.streamingAssetsPath + "/";
            }
        }

        /// <summary>
        /// The folder of this platform's bundles, named as BuildPlatform names it.
        /// </summary>
        public static string GetCurPlatform() {
            switch (Application.platform) {
                case RuntimePlatform.Android:
                    return BuildPlatform.Android.ToString();
                case RuntimePlatform.IPhonePlayer:
                    return BuildPlatform.IOS.ToString();
                default:
                    return BuildPlatform.Standalones.ToString();
            }
        }

        /// <summary>
        /// Line n of the text, counting from 1; empty past the end.
        /// </summary>
        public static string ReadTxtSpecialLine(string text, int n) {
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            return n >= 1 && n <= lines.Length ? lines[n - 1] : string.Empty;
        }

        public static string md5file(string file) {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(file)) {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToLower();
            }
        }

        public static void ExitGame() {
            Application.Quit();
        }

        public static void ClearTextureRes(UITexture texture) {
            texture.mainTexture = null;
        }

        /// <summary>
        /// Text the platform sends percent-encoded as UTF-8, decoded.
        /// </summary>
        public static string ToUTF8String(string text) {
            return Uri.UnescapeDataString(text);
        }

        /// <summary>
        /// The bundle version the game runs, from line 1 of its config.txt.
        /// </summary>
        public static string GetGameVersion() {
            if (!File.Exists(BundleConfigFileDir)) {
                return string.Empty;
            }
            string[] version = ReadTxtSpecialLine(File.ReadAllText(BundleConfigFileDir), 1).Split(',');
            return version.Length > 1 ? version[1] : string.Empty;
        }

        /// <summary>
        /// The greatest common divisor.
        /// </summary>
        public static int GetCommonNum(int a, int b) {
            while (b != 0) {
                int rest = a % b;
                a = b;
                b = rest;
            }
            return a;
        }

        /// <summary>
        /// Tweens the object to the position over the duration, in local or world space, played
        /// for the loops of the loop type.
        /// </summary>
        public static void Move(GameObject go, Vector3 position, float duration, bool isLocal, int loops, int loopType) {
            Tweener tween = isLocal ? go.transform.DOLocalMove(position, duration) : go.transform.DOMove(position, duration);
            tween.SetLoops(loops, (LoopType)loopType);
        }

        static bool logWriting;

        /// <summary>
        /// From now on every log message is also appended to log.txt under persistentDataPath.
        /// </summary>
        public static void OpenLogWrite() {
            if (logWriting) {
                return;
            }
            logWriting = true;
            Application.logMessageReceived += (condition, stackTrace, type) =>
                File.AppendAllText(Application.persistentDataPath + "/log.txt", type + ": " + condition + "\n");
        }

        public static void LogException(string message) {
            AltaZa.ACTDebug.LogError(message);
        }

        /// <summary>
        /// Calls module.func in Lua and gives back its results; null before Lua has started.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args) {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (luaMgr == null) {
                return null;
            }
            return luaMgr.CallFunction(module + "." + func, args);
        }
    }
}
