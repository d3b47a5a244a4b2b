// Stand-in for the engine's player (not Unity's code): sets the data paths, creates the scene's
// one object, "GameManager" with LuaFramework.Main, and runs frames at Application.targetFrameRate
// until the game quits or the given frames or seconds have passed. The log goes to the console.
//
//   dotnet run --project stubs/Player [--data DIR] [--persistent DIR] [--frames N] [--seconds S]
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        const int DefaultFrameRate = 60;

        public static int Main(string[] args)
        {
            string dataPath = "Assets";
            string persistentDataPath = Path.Combine(Path.GetTempPath(), "GamePersistent");
            int frames = 0;
            double seconds = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": dataPath = args[i + 1]; break;
                    case "--persistent": persistentDataPath = args[i + 1]; break;
                    case "--frames": frames = int.Parse(args[i + 1]); break;
                    case "--seconds": seconds = double.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; Application.Quit(); };
            Run(dataPath, persistentDataPath, frames, seconds);
            return 0;
        }

        /// <summary>
        /// Plays the game in this process; no limit (0) runs until the game quits.
        /// </summary>
        public static void Run(string dataPath, string persistentDataPath, int frames, double seconds)
        {
            Start(dataPath, persistentDataPath);
            Stopwatch clock = Stopwatch.StartNew();
            double nextFrame = 0;
            for (int frame = 0; !PlayerLoop.quitRequested; frame++)
            {
                if ((frames > 0 && frame >= frames) || (seconds > 0 && clock.Elapsed.TotalSeconds >= seconds))
                {
                    break;
                }
                PlayerLoop.RunFrame();
                int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : DefaultFrameRate;
                nextFrame += 1000.0 / rate;
                double wait = nextFrame - clock.Elapsed.TotalMilliseconds;
                if (wait > 0)
                {
                    Thread.Sleep((int)wait);
                }
            }
            PlayerLoop.Quit();
            Console.WriteLine("player: stopped after " + Time.frameCount + " frames");
        }

        /// <summary>
        /// Lays out the data paths, builds the bundles into StreamingAssets and creates the scene:
        /// the objects the code finds by name, "GameManager" with the sharing SDK, Main and the
        /// loading panel under GUI/Camera, and "EffectRoot". The frames are PlayerLoop's.
        /// </summary>
        public static void Start(string dataPath, string persistentDataPath)
        {
            Application.dataPath = Path.GetFullPath(dataPath).Replace('\\', '/').TrimEnd('/');
            Application.streamingAssetsPath = Application.dataPath + "/StreamingAssets";
            Application.persistentDataPath = Path.GetFullPath(persistentDataPath).Replace('\\', '/').TrimEnd('/');
            Directory.CreateDirectory(Application.persistentDataPath);
            BundleBuilder.Build(Application.dataPath, Application.streamingAssetsPath);

            GameObject game = new GameObject("GameManager");
            GameObject camera = Child(Child(game, "GUI"), "Camera");
            camera.AddComponent<Camera>();
            Child(camera, "LoadingPanel").AddComponent<UILoading>();
            new GameObject("EffectRoot");
            game.AddComponent<cn.sharesdk.unity3d.ShareSDK>();
            game.AddComponent<LuaFramework.Main>();
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            return child;
        }
    }
}
