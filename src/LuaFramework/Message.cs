using Core.Interface;

/// <summary>
/// The message the facade builds for each notification it sends to a command.
/// </summary>
public class Message : IMessage {
    public Message(object body) {
        Body = body;
    }

    public object Body { get; private set; }
}
