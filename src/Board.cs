using System.Collections;
using UnityEngine;

/// <summary>
/// Builds the width by height board at start: a Tile for each cell and a random piece falling into
/// it. Once the pieces stand it hands out its AutoTester.
/// </summary>
public class Board : MonoBehaviour
{
    private static int width = 8;
    private static int height = 8;
    [SerializeField] private float fillTime = 0.5f;
    AutoTester autoTester;
    public AutoTester AutoTester { get { return autoTester; } }
    void Start()
    {
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                GameObject tileObject = new GameObject("Tile " + x + " " + y);
                tileObject.transform.parent = transform;
                tileObject.transform.position = new Vector3(x, y, 0);
                tileObject.AddComponent<Tile>().Init(x, y, GetComponent<PieceSwitcher>());
            }
        }
        StartCoroutine(Fill());
    }
    IEnumerator Fill()
    {
        PieceManager pieceManager = GetComponent<PieceManager>();
        pieceManager.Init(width, height);
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
                pieceManager.CreateRandomPiece(x, y, height, fillTime);
        }
        yield return new WaitForSeconds(fillTime);
        autoTester = new AutoTester(pieceManager);
    }
}
