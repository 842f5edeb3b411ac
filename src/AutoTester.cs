/// <summary>
/// What the board hands to tests once it stands: the PieceManager that holds its pieces.
/// </summary>
public class AutoTester
{
    PieceManager pieceManager;
    public AutoTester(PieceManager pieceManager)
    {
        this.pieceManager = pieceManager;
    }
    public PieceManager PieceManager { get { return pieceManager; } }
}
