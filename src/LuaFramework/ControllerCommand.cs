using Core.Interface;

/// <summary>
/// Base of the commands registered by name on the facade; a new one is made for each message.
/// </summary>
public class ControllerCommand : ICommand {
    public virtual void Execute(IMessage message) {
    }
}
