// The start: the host's part of the game's scene, which is not written. It builds the scene's
// objects, runs frames until the board stands and prints it; then each line `x1 y1 x2 y2` of
// standard input clicks the tiles at those cells, and the board is printed once it is still.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Host.LoadEmptyScene();
        UnityEngine.Random.InitState(args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount);
        GameObject boardObject = BuildScene();
        while (boardObject.GetComponent<Board>().AutoTester == null)
            Host.RunFrame();
        Print(boardObject);
        PieceSwitcher pieceSwitcher = boardObject.GetComponent<PieceSwitcher>();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            int[] cells = Regex.Matches(line, @"-?\d{1,9}").Cast<Match>().Select(number => int.Parse(number.Value)).ToArray();
            for (int i = 0; i + 1 < cells.Length; i += 2)
            {
                foreach (Tile tile in boardObject.GetComponentsInChildren<Tile>().Where(tile => tile.X == cells[i] && tile.Y == cells[i + 1]))
                    Host.Click(tile.gameObject);
            }
            do
                Host.RunFrame();
            while (pieceSwitcher.IsSwitching);
            Print(boardObject);
        }
    }

    /// <summary>The game's scene: Gui with ScoreText, the pool, the prefabs and the Board object.</summary>
    public static GameObject BuildScene()
    {
        GameObject scoreText = new GameObject("ScoreText");
        scoreText.transform.parent = new GameObject("Gui").transform;
        scoreText.AddComponent<Text>();
        new GameObject("ObjectPoolManager").AddComponent<ObjectPoolManager>();

        GameObject piecePrefab = new GameObject("Piece");
        piecePrefab.AddComponent<SpriteRenderer>();
        SetField(piecePrefab.AddComponent<Piece>(), "sprites", Enum.GetValues(typeof(PieceType)).Cast<PieceType>().Select(type => BlankSprite()).ToArray());
        GameObject bombPrefab = new GameObject("Bomb");
        bombPrefab.AddComponent<SpriteRenderer>().sprite = BlankSprite();
        GameObject sparkle = new GameObject("Sparkle");
        sparkle.transform.parent = bombPrefab.transform;
        SetField(bombPrefab.AddComponent<Bomb>(), "bombSparkleColor", sparkle.AddComponent<ParticleSystem>());
        GameObject explosionPrefab = new GameObject("PieceExplosion");
        explosionPrefab.AddComponent<ParticleSystem>();

        GameObject boardObject = new GameObject("Board");
        boardObject.AddComponent<Board>();
        PieceManager pieceManager = boardObject.AddComponent<PieceManager>();
        SetField(pieceManager, "basicPiecePrefab", piecePrefab);
        SetField(pieceManager, "bombPrefab", bombPrefab);
        SetField(boardObject.AddComponent<ParticleManager>(), "pieceExplosionPrefab", explosionPrefab);
        boardObject.AddComponent<GameManager>();
        boardObject.AddComponent<PieceSwitcher>();
        return boardObject;
    }

    /// <summary>Missing art: a blank placeholder.</summary>
    static Sprite BlankSprite()
    {
        return Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero);
    }

    static void SetField(object target, string name, object value)
    {
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>Rows from the top, each cell's piece type and its bomb where it has one.</summary>
    static void Print(GameObject boardObject)
    {
        ArrayWrapper<Piece> pieces = boardObject.GetComponent<PieceManager>().PieceArrayWrapper;
        for (int y = pieces.Height - 1; y >= 0; y--)
        {
            Console.WriteLine(y + " " + string.Concat(Enumerable.Range(0, pieces.Width).Select(x =>
                (pieces[x, y].Type + (pieces[x, y].Bomb != null ? "+" + pieces[x, y].Bomb.BombType : "")).PadRight(14))));
        }
        Console.WriteLine("  " + string.Concat(Enumerable.Range(0, pieces.Width).Select(x => x.ToString().PadRight(14))));
        Console.WriteLine("Score: " + GameObject.Find("Gui").transform.Find("ScoreText").GetComponent<Text>().text);
    }
}
