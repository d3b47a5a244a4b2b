/*
 * Declares a command interface that executes given one IMessage.
 */
using Core.Interface;

public interface ICommand
{
    void Execute(IMessage message);
}
