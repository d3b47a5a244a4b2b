using System;
using System.Collections.Generic;
using UnityEngine;

namespace Core.Utility
{
    /// <summary>
    /// The client's battle timers: each callback runs once its time has passed (a repeating one
    /// again every interval), checked on every frame by a behaviour on the object
    /// "GameTimerManager". A timer can be fired at once by its key; Disponse drops them all.
    /// </summary>
    public class GameTimerManager : MonoBehaviour
    {
        private class Timer
        {
            public string key;
            public float time;
            public float interval;
            public Action callBack;
        }

        private static GameTimerManager mInstance;
        private readonly List<Timer> mTimers = new List<Timer>();
        private int mNextKey;

        public static GameTimerManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    GameObject go = new GameObject("GameTimerManager");
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<GameTimerManager>();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Runs the callback once after time seconds; gives the timer's key.
        /// </summary>
        public string AddTimer(float time, Action callBack)
        {
            Timer timer = new Timer { key = (++mNextKey).ToString(), time = Time.time + time, callBack = callBack };
            mTimers.Add(timer);
            return timer.key;
        }

        public void AddTimerRepeat(float interval, Action callBack)
        {
            mTimers.Add(new Timer { key = (++mNextKey).ToString(), time = Time.time + interval, interval = interval, callBack = callBack });
        }

        /// <summary>
        /// Runs the timer of this key now instead of at its time.
        /// </summary>
        public void ImmediatelyTimerEvent(string key)
        {
            Timer timer = mTimers.Find(t => t.key == key);
            if (timer != null)
            {
                mTimers.Remove(timer);
                if (timer.callBack != null) timer.callBack();
            }
        }

        public void Disponse()
        {
            mTimers.Clear();
        }

        void Update()
        {
            foreach (Timer timer in mTimers.ToArray())
            {
                if (!mTimers.Contains(timer) || Time.time < timer.time)
                {
                    continue;
                }
                if (timer.interval > 0)
                {
                    timer.time += timer.interval;
                }
                else
                {
                    mTimers.Remove(timer);
                }
                if (timer.callBack != null) timer.callBack();
            }
        }
    }
}
