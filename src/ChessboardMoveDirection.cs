/// <summary>
/// Which way a piece is nudged on the board.
/// </summary>
public enum ChessboardMoveDirection
{
    Left,
    Right,
    Up,
    Down,
}
