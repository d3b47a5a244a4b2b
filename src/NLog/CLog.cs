/*
 * Maps the core log interface onto ACTDebug, passing each message to one of its log, warning or
 * error channels. Each overload that takes arguments expands them with string.Format first. Trace,
 * Warn and the formatted Info go to the warning channel, Error goes to the error channel, and
 * Debug, Fatal and the single-argument Info go to the ordinary log.
 */
using System.Diagnostics;
namespace NLog
{
    public class CLog : Core.Objects.ILog
    {
        /// <summary>
        /// No formatting happens here, so braces in the message are printed as they are.
        /// </summary>
        public void Info(string message)
        {
            AltaZa.ACTDebug.Log(message);

        }
        public void Info(string message, params object[] args)
        {

            // string.Format throws FormatException when a placeholder index exceeds the supplied
            // arguments.
            AltaZa.ACTDebug.LogWarning(string.Format(message, args));

        }
        public void Trace(string message, params object[] args)
        {
            AltaZa.ACTDebug.LogWarning(string.Format(message, args));

        }
        public void Warn(string message, params object[] args)
        {
            AltaZa.ACTDebug.LogWarning(string.Format(message, args));

        }
        public void Debug(string message, params object[] args)
        {
            AltaZa.ACTDebug.Log(string.Format(message, args));

        }
        public void Error(string message, params object[] args)
        {
            AltaZa.ACTDebug.LogError(string.Format(message, args));

        }
        public void Fatal(string message, params object[] args)
        {
            AltaZa.ACTDebug.Log(string.Format(message, args));

        }
    }
}
