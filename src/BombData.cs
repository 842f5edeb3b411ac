/// <summary>
/// The bomb that a match earns: its type, the cell it goes in and the type of the piece that
/// carries it.
/// </summary>
public class BombData
{
    public int x;
    public int y;
    public BombType bombType;
    public PieceType createdPieceType;
}
