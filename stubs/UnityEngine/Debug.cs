// Stand-in for the Unity engine (not Unity's code): the log, printed to the console and handed to
// Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Application.Raise(message, LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
            Application.Raise(message, LogType.Warning);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
            Application.Raise(message, LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine("Exception: " + exception);
            // Listeners get the bare message and no stack trace; Unity gives the exception type
            // and trace.
            Application.Raise(exception.Message, LogType.Exception);
        }
    }
}
