namespace AltaZa
{
    /// <summary>
    /// What an EventCallback is handed when an event is raised.
    /// </summary>
    public class Event
    {
    }
}
