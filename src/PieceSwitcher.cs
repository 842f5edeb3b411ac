using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Switches two neighbouring pieces that the player clicks, over switchSpeed seconds. A switch
/// that makes no match is switched back; one with a colour bomb always matches. Matches are
/// removed with what their bombs hit, a match of four or more leaves a bomb in the moved piece's
/// cell, the pieces above fall and new ones fall in, and the matches that the refill makes are
/// cleared, one score multiplier higher each round.
/// </summary>
public class PieceSwitcher : MonoBehaviour
{
    [SerializeField] private float switchSpeed = 0.3f;
    PieceManager pieceManager;
    Tile selectedTile;
    bool isSwitching;
    public bool IsSwitching { get { return isSwitching; } }
    void Start()
    {
        pieceManager = GetComponent<PieceManager>();
    }
    /// <summary>
    /// The first click selects; a click on a neighbouring tile switches the two; any other click
    /// selects anew. Clicks during a switch are ignored.
    /// </summary>
    public void ClickTile(Tile tile)
    {
        if (isSwitching)
            return;
        if (selectedTile != null && Mathf.Abs(selectedTile.X - tile.X) + Mathf.Abs(selectedTile.Y - tile.Y) == 1)
        {
            StartCoroutine(SwitchPieces(selectedTile, tile));
            selectedTile = null;
        }
        else
            selectedTile = tile;
    }
    IEnumerator SwitchPieces(Tile selectedTile, Tile targetTile)
    {
        isSwitching = true;
        ArrayWrapper<Piece> pieces = pieceManager.PieceArrayWrapper;
        Piece selectedPiece = pieces[selectedTile.X, selectedTile.Y];
        Piece targetPiece = pieces[targetTile.X, targetTile.Y];
        pieceManager.MovePiece(selectedPiece, targetTile.X, targetTile.Y, switchSpeed);
        pieceManager.MovePiece(targetPiece, selectedTile.X, selectedTile.Y, switchSpeed);
        yield return new WaitForSeconds(switchSpeed);
        Vector2 direction = new Vector2(targetTile.X - selectedTile.X, targetTile.Y - selectedTile.Y);
        List<Piece> selectedMatches = FindMatches(selectedPiece);
        List<Piece> targetMatches = FindMatches(targetPiece);
        List<BombData> bombs = new List<BombData>
        {
            pieceManager.CreateBombData(targetTile.X, targetTile.Y, direction, selectedMatches),
            pieceManager.CreateBombData(selectedTile.X, selectedTile.Y, direction, targetMatches)
        };
        List<Piece> matches = selectedMatches.Union(targetMatches)
            .Union(pieceManager.GetColorBombMatches(selectedPiece, targetPiece)).ToList();
        if (matches.Count == 0)
        {
            pieceManager.MovePiece(selectedPiece, selectedTile.X, selectedTile.Y, switchSpeed);
            pieceManager.MovePiece(targetPiece, targetTile.X, targetTile.Y, switchSpeed);
            yield return new WaitForSeconds(switchSpeed);
        }
        for (int scoreMultiplier = 1; matches.Count > 0; scoreMultiplier++)
        {
            pieceManager.RemovePiece(AddBombedPieces(matches), scoreMultiplier);
            foreach (BombData bomb in bombs.Where(bomb => bomb != null))
            {
                pieceManager.CreatePiece((int)bomb.createdPieceType, bomb.x, bomb.y, 0, 0f);
                pieceManager.AttachBomb(bomb.x, bomb.y, bomb.bombType);
            }
            bombs.Clear();
            CollapseAndRefill();
            yield return new WaitForSeconds(switchSpeed);
            matches = pieces.SelectMany(piece => FindMatches(piece)).Distinct().ToList();
        }
        isSwitching = false;
    }
    /// <summary>
    /// The pieces with those that their bombs hit, and so on: a Row bomb its row, a Column bomb its
    /// column, a Block bomb the 3 by 3 block around it.
    /// </summary>
    List<Piece> AddBombedPieces(List<Piece> pieces)
    {
        List<Piece> removed = new List<Piece>(pieces);
        for (int i = 0; i < removed.Count; i++)
        {
            Piece bombed = removed[i];
            BombType? bombType = bombed.Bomb != null ? bombed.Bomb.BombType : (BombType?)null;
            removed.AddRange(pieceManager.PieceArrayWrapper.Where(piece => !removed.Contains(piece)
                && (bombType == BombType.Row && piece.Y == bombed.Y || bombType == BombType.Column && piece.X == bombed.X
                || bombType == BombType.Block && Mathf.Abs(piece.X - bombed.X) <= 1 && Mathf.Abs(piece.Y - bombed.Y) <= 1)).ToList());
        }
        return removed;
    }
    /// <summary>The piece's row and column through it, each where three or more of its type stand in a line.</summary>
    List<Piece> FindMatches(Piece piece)
    {
        List<Piece> matches = new List<Piece>();
        foreach (List<Piece> line in new List<Piece>[] { FindLine(piece, 1, 0), FindLine(piece, 0, 1) })
        {
            if (line.Count >= 3)
                matches = matches.Union(line).ToList();
        }
        return matches;
    }
    List<Piece> FindLine(Piece piece, int stepX, int stepY)
    {
        ArrayWrapper<Piece> pieces = pieceManager.PieceArrayWrapper;
        List<Piece> line = new List<Piece> { piece };
        for (int sign = -1; sign <= 1; sign += 2)
        {
            int x = piece.X + sign * stepX;
            int y = piece.Y + sign * stepY;
            for (; pieceManager.IsWithinBounds(x, y) && pieces[x, y].Type == piece.Type; x += sign * stepX, y += sign * stepY)
                line.Add(pieces[x, y]);
        }
        return line;
    }
    /// <summary>The pieces above emptied cells fall into them, and new pieces fall in from above the board.</summary>
    void CollapseAndRefill()
    {
        ArrayWrapper<Piece> pieces = pieceManager.PieceArrayWrapper;
        for (int x = 0; x < pieces.Width; x++)
        {
            int emptyCells = 0;
            for (int y = 0; y < pieces.Height; y++)
            {
                if (pieces[x, y] == null)
                    emptyCells++;
                else if (emptyCells > 0)
                    pieceManager.MovePiece(pieces[x, y], x, y - emptyCells, switchSpeed);
            }
            for (int y = pieces.Height - emptyCells; y < pieces.Height; y++)
                pieceManager.CreateRandomPiece(x, y, emptyCells, switchSpeed);
        }
    }
}
