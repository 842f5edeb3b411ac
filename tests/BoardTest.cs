using NUnit.Framework;
using UnityEngine;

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
}
