using UnityEngine;

/// <summary>
/// One cell of the board; a click on it goes to the PieceSwitcher.
/// </summary>
public class Tile : MonoBehaviour
{
    int x;
    int y;
    PieceSwitcher pieceSwitcher;
    public int X { get { return x; } }
    public int Y { get { return y; } }
    public void Init(int x, int y, PieceSwitcher pieceSwitcher)
    {
        this.x = x;
        this.y = y;
        this.pieceSwitcher = pieceSwitcher;
    }
    void OnMouseDown()
    {
        pieceSwitcher.ClickTile(this);
    }
}
