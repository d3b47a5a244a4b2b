/*
 * Passes each message or exception straight to UnityEngine.Debug at the matching level, adding
 * nothing, so every game log line goes wherever the engine's own log goes.
 */
using System;
using UnityEngine;

namespace AltaZa
{
    /// <summary>
    /// The game's log, written through the engine's Debug log.
    /// </summary>
    public static class ACTDebug
    {
        public static void Log(object message)
        {
            Debug.Log(message);
        }

        public static void LogWarning(object message)
        {
            Debug.LogWarning(message);
        }

        public static void LogError(object message)
        {
            Debug.LogError(message);
        }

        public static void LogException(Exception exception)
        {
            Debug.LogException(exception);
        }
    }
}
