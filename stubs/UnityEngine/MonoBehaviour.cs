// Stand-in for the Unity engine (not Unity's code): a script component. The engine calls its
// messages (Awake, Start, Update, OnApplicationQuit) by name, whatever their access.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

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
    }
}
