// Stand-in for the Unity engine (not Unity's code): the running application, a desktop player.
// The player sets the data paths before the scene starts.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }

    public class Application
    {
        public static string dataPath { get; set; }
        public static string streamingAssetsPath { get; set; }
        public static string persistentDataPath { get; set; }
        public static int targetFrameRate { get; set; }

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static bool isMobilePlatform
        {
            get { return false; }
        }

        internal static bool quitRequested;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void Raise(object message, LogType type)
        {
            LogCallback callback = logMessageReceived;
            if (callback != null)
                callback(message == null ? "Null" : message.ToString(), string.Empty, type);
        }

        public static void Quit()
        {
            quitRequested = true;
        }

        /// <summary>
        /// There is no browser: the address is logged.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        /// <summary>
        /// There is no renderer, so no picture is taken.
        /// </summary>
        public static void CaptureScreenshot(string filename)
        {
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }
}
