namespace Core.Objects
{
    /// <summary>
    /// The engine's log. The overloads with args format the message with them.
    /// </summary>
    public interface ILog
    {
        void Info(string message);
        void Info(string message, params object[] args);
        void Trace(string message, params object[] args);
        void Warn(string message, params object[] args);
        void Debug(string message, params object[] args);
        void Error(string message, params object[] args);
        void Fatal(string message, params object[] args);
    }
}
