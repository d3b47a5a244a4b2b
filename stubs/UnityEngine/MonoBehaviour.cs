// Stand-in for the Unity engine (not Unity's code): a script component. The engine calls its
// messages (Awake, Start, Update, OnDestroy, OnApplicationQuit) by name, whatever their access,
// and steps its coroutines once a frame after Update.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal bool awoken;

        internal void RunAwake()
        {
            awoken = true;
            Send("Awake");
        }
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Calls the parameterless message of this name, if the script has one; an exception it
        /// throws is logged and does not stop the frame.
        /// </summary>
        internal void Send(string message)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, flags, null, Type.EmptyTypes, null);
                if (method == null)
                {
                    continue;
                }
                try
                {
                    method.Invoke(this, null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException);
                }
                return;
            }
        }

        /// <summary>
        /// Runs the routine at once up to its first yield; the frames then go on with it.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            coroutine.Step();
            if (!coroutine.done)
                coroutines.Add(coroutine);
            return coroutine;
        }

        internal void StepCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                coroutine.Step();
                if (coroutine.done)
                    coroutines.Remove(coroutine);
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// A running routine: a yield of null or WaitForEndOfFrame waits a frame, WaitForSeconds that
    /// long, a WWW until it is done, a routine or Coroutine until it has finished.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        object waitingFor;
        float resumeAt;
        internal bool done;

        internal Coroutine(IEnumerator routine)
        {
            routines.Push(routine);
        }

        bool Waiting()
        {
            if (waitingFor is WaitForSeconds)
                return Time.time < resumeAt;
            if (waitingFor is WWW)
                return !((WWW)waitingFor).isDone;
            if (waitingFor is Coroutine)
                return !((Coroutine)waitingFor).done;
            return false;
        }

        internal void Step()
        {
            if (done || Waiting())
                return;
            waitingFor = null;
            while (routines.Count > 0)
            {
                IEnumerator routine = routines.Peek();
                bool more;
                try
                {
                    more = routine.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    routines.Clear();
                    break;
                }
                if (!more)
                {
                    routines.Pop();
                    continue;
                }
                object yielded = routine.Current;
                if (yielded is IEnumerator)
                {
                    routines.Push((IEnumerator)yielded);
                    continue;
                }
                waitingFor = yielded;
                if (yielded is WaitForSeconds)
                    resumeAt = Time.time + ((WaitForSeconds)yielded).seconds;
                return;
            }
            done = true;
        }
    }
}
