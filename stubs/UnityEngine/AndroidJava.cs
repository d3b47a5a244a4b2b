// Stand-in for the Unity engine's Android bridge (not Unity's code). There is no device: each call
// to the Java side is logged and recorded in calls, and nothing answers; a reply comes back as the
// device would send it, through GameObject.SendMessage.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static readonly List<string> calls = new List<string>();
        readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(className + "." + fieldName);
            return default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            string call = className + "." + methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Debug.Log("android: " + call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public sealed class HideInInspector : System.Attribute
    {
    }
}
