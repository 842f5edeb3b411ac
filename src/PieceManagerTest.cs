/*
 * NUnit tests for PieceManager. Each test gets a fresh 8x8 manager from SetUp, with
 * ParticleManager, GameManager and ObjectPoolManager components alongside it and a Gui object
 * holding a ScoreText child. Private prefab and table fields are filled through reflection before
 * the tests call the manager. The tests cover placing, creating and removing pieces, attaching
 * bombs, choosing a bomb type from the shape of a match, and collecting color bomb matches, and
 * they read the board back through PieceArrayWrapper.
 */
using System.Collections.Generic;
using NUnit.Framework;
using UnityEngine;
using AssertionException = UnityEngine.Assertions.AssertionException;
using System.Reflection;
using System.Linq;
using UnityEngine.UI;

public class PieceManagerTest
{
    #region Test Objects

    /// <summary>
    /// Board size passed to Init. InitTest expects width * height cells (8 * 8 = 64), and
    /// RemovePieceMultiPieceTest fills a whole row of this width.
    /// </summary>
    private int width = 8;
    private int height = 8;

    private PieceManager testPieceManager;

    private GameObject pieceContainerDummy;
    private GameObject pieceManagerHolder;
    private GameObject objectPoolManagerHolder;
    private GameObject gui;
    private GameObject scoreText;

    /// <summary>
    /// Replaces the manager's scoreValues table. Keys are enum names as strings, so AttachBombTest
    /// can look up the expected bomb score by calling ToString on a BombType. Every piece type
    /// scores 20, so CreatePieceTest's expected 20 holds whichever PieceType index 0 names.
    /// </summary>
    Dictionary<string, int> scoreValuesDict = new Dictionary<string, int>()
    {
        {PieceType.Blue.ToString(), 20},
        {PieceType.Green.ToString(), 20},
        {PieceType.Grey.ToString(), 20},
        {PieceType.Purple.ToString(), 20},
        {PieceType.Red.ToString(), 20},
        {PieceType.Yellow.ToString(), 20},
        { BombType.Block.ToString(), 200},
        { BombType.Color.ToString(),500},
        { BombType.Column.ToString(), 100},
        { BombType.Row.ToString(), 100}
    };

    /// <summary>
    /// Replaces the manager's pieceColors table and holds an entry for Blue only.
    /// </summary>
    Dictionary<string, Color> pieceColorsDict = new Dictionary<string, Color>()
    {
        {PieceType.Blue.ToString(), Color.blue}
    };

    #endregion

    #region Setup and Teardown

    [SetUp]
    protected void SetUp()
    {
        #region GameObjects
        pieceManagerHolder = new GameObject();
        pieceContainerDummy = new GameObject();
        objectPoolManagerHolder = new GameObject();

        // The ParticleManager sits on the same GameObject as the PieceManager. Its explosion
        // prefab is set by reflection, and the binding flags include non-public members so the
        // field is found whether or not it is public.
        var particleManager = pieceManagerHolder.AddComponent<ParticleManager>();
        var explosionPrefab = new GameObject();
        explosionPrefab.AddComponent<ParticleSystem>();
        particleManager.GetType().GetField("pieceExplosionPrefab", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(particleManager, explosionPrefab);

        // Builds a Gui object with a ScoreText child that carries a UI Text component.
        gui = new GameObject("Gui");
        scoreText = new GameObject("ScoreText");
        scoreText.transform.parent = gui.transform;
        scoreText.AddComponent<Text>();

        // Init runs before the tables are swapped. The 'as' casts give null if the fields do not
        // already hold StringIntDictionary and StringColorDictionary instances, and the
        // assignments would then throw.
        testPieceManager = pieceManagerHolder.AddComponent<PieceManager>();
        testPieceManager.Init(width, height);
        (testPieceManager.GetType().GetField("scoreValues", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(testPieceManager) 
            as StringIntDictionary).dictionary = scoreValuesDict;
        (testPieceManager.GetType().GetField("pieceColors", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(testPieceManager)
            as StringColorDictionary).dictionary = pieceColorsDict;
        // GameManager and ObjectPoolManager are added after the PieceManager has been initialised.
        pieceManagerHolder.AddComponent<GameManager>();
        objectPoolManagerHolder.AddComponent<ObjectPoolManager>();
        #endregion
    }
    #endregion

    #region Tests

    #region Init

    [Test]
    public void InitTest()
    {
        Assert.AreEqual(width * height, testPieceManager.PieceArrayWrapper.Count);
    }

    #endregion

    #region Place Piece

    [Test]
    public void PlacePieceTest()
    {
        // PlacePiece must store the piece at the given cell, move it to (x, y, 0) with no
        // rotation, and write the coordinates into the piece.
        var testPiece = new GameObject().AddComponent<Piece>();
        testPieceManager.PlacePiece(testPiece, 4, 5);
        Assert.AreEqual(testPiece, testPieceManager.PieceArrayWrapper[4,5]);
        Assert.AreEqual(new Vector3(4,5,0), testPiece.transform.position);
        Assert.AreEqual(Quaternion.identity, testPiece.transform.rotation);
        Assert.AreEqual(4, testPiece.X);
        Assert.AreEqual(5, testPiece.Y);
    }

    [Test]
    public void PlacePieceNullPieceTest()
    {
        // A null piece must fail a Unity assertion rather than be stored.
        Assert.Throws<AssertionException>(() => { testPieceManager.PlacePiece(null, 4, 5); });
    }

    #endregion

    #region Create Piece

    [Test]
    public void CreatePieceTest()
    {
        // A bare GameObject with a Piece component serves as the prefab that CreatePiece
        // instantiates.
        var pieceHolder = new GameObject();
        pieceHolder.AddComponent<Piece>();
        testPieceManager.GetType().GetField("basicPiecePrefab", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testPieceManager, pieceHolder);

        // The arguments are type index 0, cell (4, 5), 0 for the fourth argument and 0.1f. With 0
        // in the fourth place the piece is expected exactly at (4, 5, 0).
        var newPiece = testPieceManager.CreatePiece(0, 4, 5, 0, 0.1f);
        Assert.IsNotNull(newPiece);
        // Created pieces are expected to be parented under the manager's own transform.
        Assert.AreEqual(pieceManagerHolder.transform, newPiece.transform.parent);
        Assert.AreEqual(newPiece, testPieceManager.PieceArrayWrapper[4, 5]);
        Assert.AreEqual(new Vector3(4, 5, 0), newPiece.transform.position);
        Assert.AreEqual(Quaternion.identity, newPiece.transform.rotation);
        Assert.AreEqual(4, newPiece.X);
        Assert.AreEqual(5, newPiece.Y);
        Assert.AreEqual(20, newPiece.ScoreValue);
    }

    [Test]
    public void CreatePieceWithOffsetTest()
    {
        var pieceHolder = new GameObject();
        pieceHolder.AddComponent<Piece>();
        testPieceManager.GetType().GetField("basicPiecePrefab", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testPieceManager, pieceHolder);

        float leniency = 0.5f;
        // With 1 as the fourth argument, the position is only required to lie within 0.5 of (4, 5,
        // 0) (checked below) instead of matching exactly. The grid cell and coordinates must still
        // be (4, 5).
        var newPiece = testPieceManager.CreatePiece(0, 4, 5, 1, 0.1f);
        Assert.IsNotNull(newPiece);
        Assert.AreEqual(pieceManagerHolder.transform, newPiece.transform.parent);
        Assert.AreEqual(newPiece, testPieceManager.PieceArrayWrapper[4, 5]);
        Assert.AreEqual(Quaternion.identity, newPiece.transform.rotation);
        Assert.AreEqual(4, newPiece.X);
        Assert.AreEqual(5, newPiece.Y);
        Assert.IsTrue(Vector3.Distance(newPiece.transform.position, new Vector3(4,5,0)) <leniency);
    }


    #endregion

    #region Remove Piece

    [Test]
    public void RemovePieceSinglePieceTest()
    {
        var pieceHolder = new GameObject("pieceHolder");

        var testPiece = pieceHolder.AddComponent<Piece>();
        testPieceManager.PlacePiece(testPiece, 4, 5);
        Assert.IsNotNull(pieceHolder);
        Assert.IsNotNull(testPieceManager.PieceArrayWrapper[4, 5]);
        // After RemovePiece the cell must read as null.
        testPieceManager.RemovePiece(4, 5, 1);
        Assert.IsNull(testPieceManager.PieceArrayWrapper[4, 5]);
    }

    [Test]
    public void RemovePieceSinglePieceNullTest()
    {
        // Removing from an empty cell must be a no-op rather than an error.
        Assert.DoesNotThrow(() => { testPieceManager.RemovePiece(4, 5, 1); });
    }

    [Test]
    public void RemovePieceMultiPieceTest()
    {
        var pieceHolderPrefab = new GameObject();
        pieceHolderPrefab.AddComponent<Piece>();
        testPieceManager.GetType().GetField("basicPiecePrefab", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testPieceManager, pieceHolderPrefab);

        var pieceHolder = new GameObject("pieceHolder");

        var pieceList = new List<Piece>();

        for (int i = 0; i < width; i++)
        {
            // Fills row y = 0 from x = 0 to 7, collecting the pieces so the list overload of
            // RemovePiece can clear them together.
            var testPiece = testPieceManager.CreatePiece(0, i, 0, 0, 0.1f);
            pieceList.Add(testPiece);
            Assert.IsNotNull(pieceHolder);
            Assert.IsNotNull(testPieceManager.PieceArrayWrapper[i, 0]);
        }

        // The list overload must empty every cell that held a listed piece.
        testPieceManager.RemovePiece(pieceList, 1);

        for (int i = 0; i < width; i++)
        {
            Assert.IsNull(testPieceManager.PieceArrayWrapper[i, 0]);
        }
    }

    #endregion

    #region Bomb
    [Test]
    public void AttachBombTest()
    {
        var bombObj = new GameObject();
        var testBomb = bombObj.AddComponent<Bomb>();

        var sparkleColor = new GameObject();
        var testParticleSystem = sparkleColor.AddComponent<ParticleSystem>();
        // The bomb prefab needs its bombSparkleColor particle system set before AttachBomb
        // instantiates it.
        testBomb.GetType().GetField("bombSparkleColor", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testBomb, testParticleSystem);


        testPieceManager.GetType().GetField("bombPrefab", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testPieceManager, bombObj);

        // Six one-pixel sprites. Each test piece gets this array through its sprites field.
        var pieceSprites = new Sprite[] { Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero) };

        // Places three pieces at (0,0), (1,0) and (2,0). Casting i to BombType attaches the first
        // three enum values in declaration order, one per piece.
        for (int i = 0; i < 3; i++)
        {
            var pieceHolder = new GameObject("pieceHolder" + i);
            pieceHolder.AddComponent<SpriteRenderer>();
            var testPiece = pieceHolder.AddComponent<Piece>();
            testPieceManager.PlacePiece(testPiece, i, 0);
            Assert.IsNotNull(pieceHolder);
            Assert.IsNotNull(testPieceManager.PieceArrayWrapper[i, 0]);
            testPiece.GetType().GetField("sprites", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testPiece,pieceSprites);
            testPieceManager.AttachBomb(i, 0, (BombType)i);
        }
    
        for (int i = 0; i < 3; i++)
        {
            // The bomb is looked up as a child component of the piece and must sit at the piece's
            // position, keep the requested type, and take its score from the table entry for that
            // type's name.
            var bombTest = testPieceManager.PieceArrayWrapper[i, 0].GetComponentInChildren<Bomb>();
            Assert.IsNotNull(bombTest);
            Assert.AreEqual(testPieceManager.PieceArrayWrapper[i, 0].transform.position, bombTest.transform.position);
            Assert.AreEqual((BombType)i, bombTest.BombType);
            Assert.AreEqual(scoreValuesDict[((BombType)i).ToString()], bombTest.ScoreValue);
        }
    }

    [Test]
    public void AttachBombOutOfBoundsTest()
    {

        // (20, 20) lies outside the 8x8 board, so AttachBomb must fail a Unity assertion.
        Assert.Throws<AssertionException>(() => { testPieceManager.AttachBomb(20, 20, BombType.Block); });
    }
    #endregion

    #region CreateBombData

    [Test]
    public void IsCornerMatchTest()
    {
        // All test pieces here are extra Piece components on one GameObject. None is placed on the
        // board; only their coordinates matter.
        var holder = new GameObject();

        List<Piece> testPieces = new List<Piece>();
        // L shape: a column at x = 0 for y = 0..2 and a row at y = 0 for x = 1..2. The two lines
        // share the end cell (0, 0), which must count as a corner match.
        AddTestPiece(0, 0, holder, testPieces);
        AddTestPiece(0, 1, holder, testPieces);
        AddTestPiece(0, 2, holder, testPieces);

        AddTestPiece(1, 0, holder, testPieces);
        AddTestPiece(2, 0, holder, testPieces);

        Assert.IsTrue(testPieceManager.IsCornerMatch(testPieces));


        List<Piece> testPieces02 = new List<Piece>();

        // T shape: a row at y = 0 for x = 0..2 plus (1, 1) and (1, 2). Here the lines meet at the
        // middle of the row, (1, 0), and this must also count as a corner match.
        AddTestPiece(1, 0, holder, testPieces02);
        AddTestPiece(0, 0, holder, testPieces02);
        AddTestPiece(2, 0, holder, testPieces02);

        AddTestPiece(1, 1, holder, testPieces02);
        AddTestPiece(1, 2, holder, testPieces02);

        Assert.IsTrue(testPieceManager.IsCornerMatch(testPieces02));
    }

    /// <summary>
    /// Adds a fresh Piece component to the shared holder, so each call yields a distinct Piece with
    /// its own coordinates.
    /// </summary>
    private void AddTestPiece(int x, int y, GameObject pieceHolder, List<Piece> testPieces)
    {
        var testPieceObj = pieceHolder.AddComponent<Piece>();
        testPieceObj.SetCoordinates(x, y);
        testPieces.Add(testPieceObj);
    }

    [Test]
    public void CreateBombDataLessThan4Test()
    {
        var holder = new GameObject();
        List<Piece> testPieces = new List<Piece>();
        AddTestPiece(0, 0, holder, testPieces);

        AddTestPiece(1, 0, holder, testPieces);
        AddTestPiece(2, 0, holder, testPieces);

        // A straight match of three must produce no bomb data, so null is expected.
        Assert.IsNull(testPieceManager.CreateBombData(0, 0, Vector2.zero, testPieces));
    }

    [Test]
    public void CreateBombDataCornerMatchTest()
    {
        var holder = new GameObject();
        List<Piece> testPieces = new List<Piece>();
        AddTestPiece(0, 0, holder, testPieces);
        AddTestPiece(0, 1, holder, testPieces);
        AddTestPiece(0, 2, holder, testPieces);

        AddTestPiece(1, 0, holder, testPieces);
        AddTestPiece(2, 0, holder, testPieces);
        // The five-piece L shape from IsCornerMatchTest must give a Block bomb at the given cell
        // (0, 0). The expected piece type is Blue even though these test pieces never set a type.
        var data = testPieceManager.CreateBombData(0, 0, Vector2.zero, testPieces);
        Assert.IsNotNull(data);
        Assert.AreEqual(BombType.Block, data.bombType);
        Assert.AreEqual(0, data.x);
        Assert.AreEqual(0, data.y);
        Assert.AreEqual(PieceType.Blue, data.createdPieceType);
    }

    [Test]
    public void CreateBombDataNonCornerMatchRowTest()
    {
        var holder = new GameObject();
        List<Piece> testPieces = new List<Piece>();
        AddTestPiece(0, 0, holder, testPieces);
        AddTestPiece(0, 1, holder, testPieces);
        AddTestPiece(0, 2, holder, testPieces);
        AddTestPiece(0, 3, holder, testPieces);
        // Four pieces stacked along y at x = 0, with direction (0, 1), must give a Row bomb at (0,
        // 0).
        var data = testPieceManager.CreateBombData(0, 0, new Vector2(0, 1), testPieces);
        Assert.IsNotNull(data);
        Assert.AreEqual(BombType.Row, data.bombType);
        Assert.AreEqual(0, data.x);
        Assert.AreEqual(0, data.y);
        Assert.AreEqual(PieceType.Blue, data.createdPieceType);
    }

    [Test]
    public void CreateBombDataNonCornerMatchColumnTest()
    {
        var holder = new GameObject();
        List<Piece> testPieces = new List<Piece>();
        AddTestPiece(0, 0, holder, testPieces);
        AddTestPiece(1, 0, holder, testPieces);
        AddTestPiece(2, 0, holder, testPieces);
        AddTestPiece(3, 0, holder, testPieces);
        // Four pieces along x at y = 0, with direction (1, 0), must give a Column bomb. Together
        // with the previous test, movement along y maps to Row and movement along x maps to
        // Column.
        var data = testPieceManager.CreateBombData(0, 0, new Vector2(1, 0), testPieces);
        Assert.IsNotNull(data);
        Assert.AreEqual(BombType.Column, data.bombType);
        Assert.AreEqual(0, data.x);
        Assert.AreEqual(0, data.y);
        Assert.AreEqual(PieceType.Blue, data.createdPieceType);
    }

    [Test]
    public void CreateBombDataColorBombTest()
    {
        var holder = new GameObject();
        List<Piece> testPieces = new List<Piece>();
        AddTestPiece(0, 0, holder, testPieces);
        AddTestPiece(1, 0, holder, testPieces);
        AddTestPiece(2, 0, holder, testPieces);
        AddTestPiece(3, 0, holder, testPieces);
        AddTestPiece(4, 0, holder, testPieces);
        // Five pieces in a straight line must give a Color bomb, taking precedence over the Column
        // result that four pieces would give.
        var data = testPieceManager.CreateBombData(0, 0, new Vector2(1, 0), testPieces);
        Assert.IsNotNull(data);
        Assert.AreEqual(BombType.Color, data.bombType);
        Assert.AreEqual(0, data.x);
        Assert.AreEqual(0, data.y);
        Assert.AreEqual(PieceType.Blue, data.createdPieceType);
    }
    #endregion

    #region GetColorBombMatches
    [Test]
    public void GetColorBombMatchesBothHaveBombsTest()
    {
        // Here both the selected (0,0) and the target (1,0) carry color bombs, so every piece
        // created in PrepareColorBombTests, all nine, is expected. Null entries are dropped from
        // the result before the set comparison.
        var expected = PrepareColorBombTests();
        var colorBombMatches = testPieceManager.GetColorBombMatches(testPieceManager.PieceArrayWrapper[0, 0], testPieceManager.PieceArrayWrapper[1, 0]);


        Assert.IsTrue(expected.SetEquals(colorBombMatches.Where(e => e != null)));
    }

    [Test]
    public void GetColorBombMatchesSelectedHasBombTest()
    {
        var expected = PrepareColorBombTests();
        // Selected (3,2) is green and carries a color bomb; target (2,2) is green without one.
        // Expected: the green pieces without a color bomb, (2,2), (4,4) and (7,7), plus (3,2)
        // itself. The green (6,5), which holds its own color bomb, is excluded.
        var colorBombMatches = testPieceManager.GetColorBombMatches(testPieceManager.PieceArrayWrapper[3, 2], testPieceManager.PieceArrayWrapper[2, 2]);

        Assert.IsTrue(new HashSet<Piece>(expected.Where(e => (e.Type == PieceType.Green && !e.HasColorBomb) || (e.X == 3 && e.Y == 2))).SetEquals(colorBombMatches.Where(e => e != null)));
    }

    [Test]
    public void GetColorBombMatchesTargetHasBombTest()
    {
        var expected = PrepareColorBombTests();
        // Selected (5,5) is blue without a bomb; target (6,5) carries a color bomb. Expected: the
        // blue pieces without a color bomb, (3,3) and (5,5), plus (6,5). The blue (0,0) and (1,0),
        // which hold color bombs, are left out.
        var colorBombMatches = testPieceManager.GetColorBombMatches(testPieceManager.PieceArrayWrapper[5, 5], testPieceManager.PieceArrayWrapper[6, 5]);

        Assert.IsTrue(new HashSet<Piece>(expected.Where(e => (e.Type == PieceType.Blue && !e.HasColorBomb) || (e.X == 6 && e.Y == 5))).SetEquals(colorBombMatches.Where(e => e != null)));
    }

    /// <summary>
    /// Builds the color bomb board and returns every created piece. Blue pieces sit at (0,0),
    /// (1,0), (3,3) and (5,5); green pieces at (2,2), (3,2), (4,4), (6,5) and (7,7). Color bombs go
    /// on (0,0), (1,0), (3,2) and (6,5).
    /// </summary>
    private HashSet<Piece> PrepareColorBombTests()
    {
        var expected = new HashSet<Piece>();
        // The basic piece prefab gets a SpriteRenderer and the six sprites, so that created pieces
        // have these when their type is applied.
        var piece = new GameObject();
        piece.AddComponent<SpriteRenderer>();
        var testP = piece.AddComponent<Piece>();
        testP.Type = PieceType.Blue;
        var pieceSprites = new Sprite[] { Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(), Vector2.zero) };
        testP.GetType().GetField("sprites", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testP, pieceSprites);
        testPieceManager.GetType().GetField("basicPiecePrefab", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testPieceManager, piece);

        // The bomb prefab carries a SpriteRenderer and the sparkle particle system that AttachBomb
        // needs.
        var bombObj = new GameObject();
        var testBomb = bombObj.AddComponent<Bomb>();
        bombObj.AddComponent<SpriteRenderer>();
        testPieceManager.GetType().GetField("bombPrefab", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testPieceManager, bombObj);
        var sparkleColor = new GameObject();
        var testParticleSystem = sparkleColor.AddComponent<ParticleSystem>();
        testBomb.GetType().GetField("bombSparkleColor", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(testBomb, testParticleSystem);

        // The first argument is the PieceType cast to int, the same index form used by the other
        // CreatePiece calls.
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Blue, 0, 0, 0, 0.1f));
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Blue, 1, 0, 0, 0.1f));
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Green, 2, 2, 0, 0.1f));
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Green, 3, 2, 0, 0.1f));
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Blue, 3, 3, 0, 0.1f));
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Green, 4, 4, 0, 0.1f));
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Blue, 5, 5, 0, 0.1f));
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Green, 6, 5, 0, 0.1f));
        expected.Add(testPieceManager.CreatePiece((int)PieceType.Green, 7, 7, 0, 0.1f));

        testPieceManager.AttachBomb(0, 0, BombType.Color);
        testPieceManager.AttachBomb(1, 0, BombType.Color);
        testPieceManager.AttachBomb(3, 2, BombType.Color);
        testPieceManager.AttachBomb(6, 5, BombType.Color);
        return expected;
    }
    #endregion
    #endregion
}
