using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Assertions;

/// <summary>
/// Holds the board's pieces: places, creates and removes them, attaches bombs, and works out which
/// bomb a match earns and what a colour bomb switch clears.
/// </summary>
public class PieceManager : MonoBehaviour
{
    [SerializeField] private GameObject basicPiecePrefab;
    [SerializeField] private GameObject bombPrefab;
    [SerializeField] private StringIntDictionary scoreValues = new StringIntDictionary
    {
        dictionary = new Dictionary<string, int>
        {
            { "Blue", 20 }, { "Green", 20 }, { "Grey", 20 }, { "Purple", 20 }, { "Red", 20 }, { "Yellow", 20 },
            { "Block", 200 }, { "Color", 500 }, { "Column", 100 }, { "Row", 100 }
        }
    };
    [SerializeField] private StringColorDictionary pieceColors = new StringColorDictionary
    {
        dictionary = new Dictionary<string, Color>
        {
            { "Blue", Color.blue }, { "Green", Color.green }, { "Grey", Color.grey },
            { "Purple", Color.magenta }, { "Red", Color.red }, { "Yellow", Color.yellow }
        }
    };
    ArrayWrapper<Piece> pieceArrayWrapper;
    public ArrayWrapper<Piece> PieceArrayWrapper { get { return pieceArrayWrapper; } }
    public void Init(int width, int height)
    {
        pieceArrayWrapper = new ArrayWrapper<Piece>(width, height);
    }
    public bool IsWithinBounds(int x, int y)
    {
        return x >= 0 && x < pieceArrayWrapper.Width && y >= 0 && y < pieceArrayWrapper.Height;
    }
    public void PlacePiece(Piece piece, int x, int y)
    {
        Assert.IsNotNull(piece, "No piece to place.");
        piece.transform.position = new Vector3(x, y, 0);
        piece.transform.rotation = Quaternion.identity;
        pieceArrayWrapper[x, y] = piece;
        piece.SetCoordinates(x, y);
    }
    /// <summary>Puts the piece in the cell at once and moves it there from where it stands.</summary>
    public void MovePiece(Piece piece, int x, int y, float moveTime)
    {
        Vector3 startPosition = piece.transform.position;
        PlacePiece(piece, x, y);
        piece.transform.position = startPosition;
        piece.Move(new Vector3(x, y, 0), moveTime);
    }
    /// <summary>
    /// Creates a piece of the type in the cell; with an offset above 0 it starts that many cells
    /// higher and falls in over moveTime seconds.
    /// </summary>
    public Piece CreatePiece(int type, int x, int y, int offset, float moveTime)
    {
        GameObject pieceObject = Instantiate(basicPiecePrefab, new Vector3(x, y + offset, 0), Quaternion.identity);
        pieceObject.transform.parent = transform;
        Piece piece = pieceObject.GetComponent<Piece>();
        piece.Type = (PieceType)type;
        piece.ScoreValue = scoreValues.dictionary[piece.Type.ToString()];
        MovePiece(piece, x, y, moveTime);
        return piece;
    }
    public Piece CreateRandomPiece(int x, int y, int offset, float moveTime)
    {
        return CreatePiece(Random.Range(0, System.Enum.GetValues(typeof(PieceType)).Length), x, y, offset, moveTime);
    }
    /// <summary>
    /// Removes the piece in the cell, if any: its score and its bomb's, times the multiplier, go to
    /// the GameManager, and it explodes in its colour.
    /// </summary>
    public void RemovePiece(int x, int y, int scoreMultiplier)
    {
        Piece piece = pieceArrayWrapper[x, y];
        if (piece == null)
            return;
        Bomb bomb = piece.Bomb;
        GetComponent<GameManager>().AddScore((piece.ScoreValue + (bomb != null ? bomb.ScoreValue : 0)) * scoreMultiplier);
        GetComponent<ParticleManager>().PlayPieceExplosion(x, y, GetPieceColor(piece.Type));
        pieceArrayWrapper[x, y] = null;
        Destroy(piece.gameObject);
    }
    public void RemovePiece(List<Piece> pieces, int scoreMultiplier)
    {
        foreach (Piece piece in pieces.Where(p => p != null))
            RemovePiece(piece.X, piece.Y, scoreMultiplier);
    }
    /// <summary>A type without a colour in pieceColors gets white.</summary>
    Color GetPieceColor(PieceType type)
    {
        Color color;
        return pieceColors.dictionary.TryGetValue(type.ToString(), out color) ? color : Color.white;
    }
    public void AttachBomb(int x, int y, BombType bombType)
    {
        Assert.IsTrue(IsWithinBounds(x, y), "No cell at " + x + ", " + y + ".");
        Piece piece = pieceArrayWrapper[x, y];
        GameObject bombObject = Instantiate(bombPrefab, piece.transform.position, Quaternion.identity);
        bombObject.transform.parent = piece.transform;
        bombObject.GetComponent<Bomb>().Init(bombType, scoreValues.dictionary[bombType.ToString()], GetPieceColor(piece.Type));
    }
    /// <summary>True where one piece has two others of the match in its row and two in its column.</summary>
    public bool IsCornerMatch(List<Piece> pieces)
    {
        return pieces.Any(corner => pieces.Count(p => p.X == corner.X) >= 3 && pieces.Count(p => p.Y == corner.Y) >= 3);
    }
    /// <summary>
    /// The bomb that a match of four or more earns in the cell: Block for a corner match, Color
    /// for five in a line, else Column for a sideways switch and Row for an upright one. Null for
    /// a smaller match.
    /// </summary>
    public BombData CreateBombData(int x, int y, Vector2 direction, List<Piece> pieces)
    {
        if (pieces.Count < 4)
            return null;
        BombType bombType;
        if (IsCornerMatch(pieces))
            bombType = BombType.Block;
        else if (pieces.Count >= 5)
            bombType = BombType.Color;
        else
            bombType = direction.x != 0 ? BombType.Column : BombType.Row;
        return new BombData { x = x, y = y, bombType = bombType, createdPieceType = pieces[0].Type };
    }
    /// <summary>
    /// What a switch of two pieces clears when a colour bomb is in it: every cell when both carry
    /// one; else the bomb's piece and every piece of the partner's type without a colour bomb.
    /// </summary>
    public List<Piece> GetColorBombMatches(Piece selectedPiece, Piece targetPiece)
    {
        List<Piece> matches = new List<Piece>();
        if (selectedPiece.HasColorBomb && targetPiece.HasColorBomb)
            matches.AddRange(pieceArrayWrapper);
        else if (selectedPiece.HasColorBomb || targetPiece.HasColorBomb)
        {
            Piece bombPiece = selectedPiece.HasColorBomb ? selectedPiece : targetPiece;
            Piece partner = bombPiece == selectedPiece ? targetPiece : selectedPiece;
            matches.Add(bombPiece);
            matches.AddRange(pieceArrayWrapper.Where(p => p != null && p.Type == partner.Type && !p.HasColorBomb));
        }
        return matches;
    }
}
