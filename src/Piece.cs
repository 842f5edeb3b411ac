using System.Collections;
using UnityEngine;

/// <summary>
/// One piece on the board: its cell, type, score value and the bomb it may carry.
/// </summary>
public class Piece : MonoBehaviour
{
    [SerializeField] private Sprite[] sprites;
    PieceType type;
    int x;
    int y;
    public int X { get { return x; } }
    public int Y { get { return y; } }
    public int ScoreValue { get; set; }
    /// <summary>Setting the type shows its sprite, where the piece has a renderer and sprites.</summary>
    public PieceType Type
    {
        get { return type; }
        set
        {
            type = value;
            SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
            if (spriteRenderer != null && sprites != null)
                spriteRenderer.sprite = sprites[(int)value];
        }
    }
    public Bomb Bomb { get { return GetComponentInChildren<Bomb>(); } }
    public bool HasColorBomb { get { return Bomb != null && Bomb.BombType == BombType.Color; } }
    public void SetCoordinates(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
    public void Move(Vector3 destination, float moveTime)
    {
        StartCoroutine(MoveRoutine(destination, moveTime));
    }
    IEnumerator MoveRoutine(Vector3 destination, float moveTime)
    {
        Vector3 startPosition = transform.position;
        for (float elapsedTime = 0f; elapsedTime < moveTime; )
        {
            elapsedTime += Time.deltaTime;
            transform.position = Vector3.Lerp(startPosition, destination, elapsedTime / moveTime);
            yield return null;
        }
    }
}
