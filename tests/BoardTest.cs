using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Integration tests on the example's scene, with the Board object under a test object and
/// CheckBoardInit and BoardIntegrationTestHelper on it, as Unity Test Tools places them.
/// </summary>
public class BoardTest
{
    private GameObject boardObject;
    private BoardIntegrationTestHelper helper;

    [SetUp]
    protected void SetUp()
    {
        Host.LoadEmptyScene();
        UnityEngine.Random.InitState(1);
        boardObject = Program.BuildScene();
        boardObject.transform.parent = new GameObject("BoardInitTest").transform;
        boardObject.AddComponent<CheckBoardInit>();
        helper = boardObject.AddComponent<BoardIntegrationTestHelper>();
    }

    [Test]
    public void BoardInitTest()
    {
        Host.RunFrames(3.5f);
        Assert.AreEqual("Passed", IntegrationTest.Result);
        Assert.IsTrue(helper.IsInitialized);
        Assert.AreEqual(0.3f, helper.WaitTime);
        Assert.AreEqual(64, helper.PieceArrayWrapper.Count);
    }

    /// <summary>Lets the board stand, then types every piece (x + 2y) mod 6: no neighbours match.</summary>
    private ArrayWrapper<Piece> StandWithoutMatches()
    {
        Host.RunFrames(1f);
        foreach (Piece piece in helper.PieceArrayWrapper)
            piece.Type = (PieceType)((piece.X + 2 * piece.Y) % 6);
        return helper.PieceArrayWrapper;
    }

    private void Click(int x, int y)
    {
        Host.Click(boardObject.transform.Find("Tile " + x + " " + y).gameObject);
    }

    private void SwitchUntilStill(int x1, int y1, int x2, int y2)
    {
        Click(x1, y1);
        Click(x2, y2);
        while (boardObject.GetComponent<PieceSwitcher>().IsSwitching)
            Host.RunFrame();
    }

    private int Score()
    {
        return int.Parse(GameObject.Find("ScoreText").GetComponent<Text>().text);
    }

    [Test]
    public void MatchingSwitchTest()
    {
        ArrayWrapper<Piece> pieces = StandWithoutMatches();
        // Switching (3,0) with (2,0) makes Yellow, Yellow, Yellow in row 0.
        List<Piece> matched = new List<Piece> { pieces[0, 0], pieces[1, 0], pieces[3, 0] };
        matched.ForEach(piece => piece.Type = PieceType.Yellow);
        SwitchUntilStill(3, 0, 2, 0);
        Assert.IsFalse(pieces.Intersect(matched).Any(), BoardIntegrationTestHelper.MatchingPieceString(true));
        Assert.AreEqual(64, pieces.Where(piece => piece != null).Distinct().Count());
        Assert.AreEqual(3 * 20, Score());
    }

    [Test]
    public void NonMatchingSwitchTest()
    {
        ArrayWrapper<Piece> pieces = StandWithoutMatches();
        Piece left = pieces[4, 4];
        Piece right = pieces[5, 4];
        // A click on a diagonal neighbour of the selected tile selects anew.
        Click(5, 5);
        Click(4, 4);
        Click(5, 4);
        Host.RunFrames(helper.WaitTime / 2);
        Assert.AreEqual(left, pieces[5, 4]);
        // Clicks during a switch are ignored.
        Piece corner = pieces[0, 0];
        Click(0, 0);
        Click(0, 1);
        Assert.AreEqual(corner, pieces[0, 0]);
        Host.RunFrames(helper.WaitTime * 2);
        Assert.AreEqual(left, pieces[4, 4], BoardIntegrationTestHelper.MatchingPieceString(false));
        Assert.AreEqual(right, pieces[5, 4]);
        Assert.AreEqual(new Vector3(4, 4, 0), left.transform.position);
        Assert.AreEqual(0, Score());
    }

    [Test]
    public void FourInALineLeavesBombTest()
    {
        ArrayWrapper<Piece> pieces = StandWithoutMatches();
        // Moving the Yellow at (2,1) down makes four Yellow in row 0: an upright switch, a Row bomb.
        foreach (Piece piece in new Piece[] { pieces[0, 0], pieces[1, 0], pieces[3, 0], pieces[2, 1] })
            piece.Type = PieceType.Yellow;
        SwitchUntilStill(2, 1, 2, 0);
        Assert.AreEqual(PieceType.Yellow, pieces[2, 0].Type);
        Assert.AreEqual(BombType.Row, pieces[2, 0].Bomb.BombType);
    }

    [Test]
    public void BombsGoOffTest()
    {
        ArrayWrapper<Piece> pieces = StandWithoutMatches();
        new List<Piece> { pieces[0, 0], pieces[1, 0], pieces[3, 0] }.ForEach(piece => piece.Type = PieceType.Yellow);
        // The matched Row bomb at (0,0) hits the Column bomb at (6,0), which hits the Block bomb at (6,5).
        PieceManager pieceManager = helper.AutoTester.PieceManager;
        pieceManager.AttachBomb(0, 0, BombType.Row);
        pieceManager.AttachBomb(6, 0, BombType.Column);
        pieceManager.AttachBomb(6, 5, BombType.Block);
        List<Piece> hit = pieces.Where(piece => piece.Y == 0 || piece.X == 6 || Mathf.Abs(piece.X - 6) <= 1 && Mathf.Abs(piece.Y - 5) <= 1).ToList();
        SwitchUntilStill(3, 0, 2, 0);
        Assert.IsFalse(pieces.Intersect(hit).Any());
        Assert.GreaterOrEqual(Score(), hit.Count * 20 + 400);
    }

    [Test]
    public void ColorBombSwitchTest()
    {
        ArrayWrapper<Piece> pieces = StandWithoutMatches();
        // Switching the Blue colour bomb at (4,4) with the Green at (5,4) clears every Green piece.
        helper.AutoTester.PieceManager.AttachBomb(4, 4, BombType.Color);
        List<Piece> cleared = pieces.Where(piece => piece.Type == PieceType.Green).Concat(new Piece[] { pieces[4, 4] }).ToList();
        SwitchUntilStill(4, 4, 5, 4);
        Assert.IsFalse(pieces.Intersect(cleared).Any(), BoardIntegrationTestHelper.MatchingPieceString(true));
    }
}
