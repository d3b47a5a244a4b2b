/*
 * Declares an event enum, a callback delegate and a listener interface.
 */
namespace AltaZa
{
    public enum EEvent
    {
        Num,
        
    }

    // 事件处理
    public delegate void EventCallback(Event args);
    public interface IEventListener
    {
        bool isValidEventListener { get; }
    }
}
