/// <summary>
/// Bomb kinds; their names also key their score values in PieceManager.
/// </summary>
public enum BombType
{
    Block,
    Color,
    Column,
    Row
}
