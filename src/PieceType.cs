/// <summary>
/// Piece kinds; names key PieceManager's scores and colours, order indexes sprites.
/// </summary>
public enum PieceType
{
    Blue,
    Green,
    Grey,
    Purple,
    Red,
    Yellow
}
