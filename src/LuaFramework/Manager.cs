/// <summary>
/// Base of the managers that the facade adds to the GameManager object.
/// </summary>
public class Manager : Base {
}
