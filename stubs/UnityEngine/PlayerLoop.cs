// Stand-in for the Unity engine (not Unity's code): the frame loop, which the player drives.
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly Stopwatch clock = new Stopwatch();

        public static bool quitRequested
        {
            get { return Application.quitRequested; }
        }

        /// <summary>
        /// One frame: each behaviour not yet started gets its Start, then every started one its
        /// Update. A behaviour added during the frame starts on the next one.
        /// </summary>
        public static void RunFrame()
        {
            Time.frameCount++;
            clock.Start();
            Time.time = (float)clock.Elapsed.TotalSeconds;
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.Send("Update");
            }
        }

        /// <summary>
        /// Ends the application: every behaviour gets OnApplicationQuit, then the scene is emptied.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                behaviour.Send("OnApplicationQuit");
            }
            GameObject.scene.Clear();
            Application.quitRequested = false;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                foreach (Component component in go.components)
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            return behaviours;
        }
    }
}
