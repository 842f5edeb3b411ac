/*
 * Caches the Board's AutoTester, the tester's piece array wrapper and the PieceSwitcher's
 * switchSpeed value for use as a wait time. Start finds the sibling Board and launches Initialize,
 * which polls every frame until the Board exposes an AutoTester. IsInitialized turns true only
 * after every value is set, so callers should wait for it before reading the other properties.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class BoardIntegrationTestHelper : MonoBehaviour
{
    Board board;
    AutoTester autoTester;
    ArrayWrapper<Piece> pieceArrayWrapper;
    float waitTime;
    bool isInitialized;
    public Board Board { get { return board; } }
	public AutoTester AutoTester { get { return autoTester; } }
    public ArrayWrapper<Piece> PieceArrayWrapper { get { return pieceArrayWrapper; } }
    public float WaitTime { get { return waitTime; } }
    public bool IsInitialized { get { return isInitialized; } }
    public static string MatchingPieceString(bool isMatchingPieceMoved)
    {
        if (!isMatchingPieceMoved)
            return "Non-matching piece moved.";
        return "Matching piece moved.";
    }
    void Start ()
    {
        board = gameObject.GetComponent<Board>();
        StartCoroutine(Initialize());
    }
    IEnumerator Initialize()
    {
        while (board.AutoTester == null)
            yield return null;
        autoTester = board.AutoTester;

        PieceSwitcher pieceSwitcher = board.GetComponent<PieceSwitcher>();
        // Reflection reads switchSpeed even if it is private; if the field is renamed,
        // waitTimeInfo is null and the next line throws.
        FieldInfo waitTimeInfo = pieceSwitcher.GetType().GetField("switchSpeed", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        waitTime = (float)waitTimeInfo.GetValue(pieceSwitcher);

        pieceArrayWrapper = autoTester.PieceManager.PieceArrayWrapper;
        isInitialized = true;
    }
}
