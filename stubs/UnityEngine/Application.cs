// Stand-in for the Unity engine (not Unity's code): the running application. The player sets
// the data paths before the scene starts.
namespace UnityEngine
{
    public class Application
    {
        public static string dataPath { get; set; }
        public static string streamingAssetsPath { get; set; }
        public static string persistentDataPath { get; set; }
        public static int targetFrameRate { get; set; }

        internal static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}
