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
        /// One frame: each active behaviour not yet started gets its Start, then every started
        /// one its Update, then its coroutines step. A behaviour added during the frame starts on
        /// the next one.
        /// </summary>
        public static void RunFrame()
        {
            Time.frameCount++;
            clock.Start();
            float now = (float)clock.Elapsed.TotalSeconds;
            Time.deltaTime = now - Time.time;
            Time.time = now;
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.awoken && Running(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && Running(behaviour))
                    behaviour.Send("Update");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.destroyed && behaviour.gameObject.activeInHierarchy)
                    behaviour.StepCoroutines();
            }
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Ends the application: every behaviour gets OnApplicationQuit, then the scene is
        /// destroyed.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                behaviour.Send("OnApplicationQuit");
            }
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go.transform.parent == null)
                    Object.Destroy(go);
            }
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
