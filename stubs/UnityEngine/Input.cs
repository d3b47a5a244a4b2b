// Stand-in for the Unity engine (not Unity's code): input from the player's host. Nothing is
// pressed unless a test presses it.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled,
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>
        /// The fingers on the screen this frame.
        /// </summary>
        public static readonly List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition;

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        /// <summary>
        /// The keys that went down this frame.
        /// </summary>
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    /// <summary>
    /// Saved settings, kept in a file under persistentDataPath.
    /// </summary>
    public static class PlayerPrefs
    {
        static string File
        {
            get { return Application.persistentDataPath + "/PlayerPrefs.txt"; }
        }

        static Dictionary<string, string> Load()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (System.IO.File.Exists(File))
            {
                foreach (string line in System.IO.File.ReadAllLines(File))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                        prefs[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            }
            return prefs;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Load();
            prefs[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pref in prefs)
                lines.Add(pref.Key + "\t" + pref.Value);
            System.IO.File.WriteAllLines(File, lines);
        }

        public static string GetString(string key)
        {
            string value;
            return Load().TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
