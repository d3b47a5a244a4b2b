// Stand-in for the Unity engine (not Unity's code): frame time, kept by the PlayerLoop.
namespace UnityEngine
{
    public class Time
    {
        public static int frameCount { get; internal set; }

        /// <summary>
        /// Seconds since the first frame began.
        /// </summary>
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float fixedDeltaTime { get; set; }

        static readonly System.Diagnostics.Stopwatch sinceStartup = System.Diagnostics.Stopwatch.StartNew();

        public static float realtimeSinceStartup
        {
            get { return (float)sinceStartup.Elapsed.TotalSeconds; }
        }
    }
}
