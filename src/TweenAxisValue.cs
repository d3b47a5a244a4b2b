using System;

/// <summary>
/// A tween setting kept on a piece's animator, set in the editor.
/// </summary>
[Serializable]
public class TweenAxisValue
{
}
