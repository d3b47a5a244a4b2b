namespace Core.Interface
{
    /// <summary>
    /// What a command is handed when a notification is sent: the payload that came with it.
    /// </summary>
    public interface IMessage
    {
        object Body { get; }
    }
}
