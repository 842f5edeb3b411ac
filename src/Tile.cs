using UnityEngine;

/// <summary>
/// One cell of the board.
/// </summary>
public class Tile : MonoBehaviour
{
    int x;
    int y;
    public int X { get { return x; } }
    public int Y { get { return y; } }
    public void Init(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
}
