/*
 * After more than three seconds of game time, checks that the Board's children hold exactly one
 * Tile and one Piece per cell, and reports the result on the parent object. Setting tiles makes
 * the check run only once.
 */
using System.Reflection;
using UnityEngine;

public class CheckBoardInit : MonoBehaviour
{
    Tile[] tiles;
    void Update()
    {
        if(tiles == null && Time.time > 3f)
        {
            // width and height are static, so GetValue ignores the object passed to it.
            FieldInfo widthInfo = gameObject.GetComponent<Board>().GetType().GetField("width", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo heightInfo = gameObject.GetComponent<Board>().GetType().GetField("height", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            tiles = gameObject.GetComponentsInChildren<Tile>();
            // For example, an 8 by 8 board needs exactly 64 tiles.
            if (tiles.Length != (int)widthInfo.GetValue(gameObject) * (int)heightInfo.GetValue(gameObject))
                IntegrationTest.Fail(transform.parent.gameObject, "Not enough tiles in initialized board.");
            if (gameObject.GetComponentsInChildren<Piece>().Length != (int)widthInfo.GetValue(gameObject) * (int)heightInfo.GetValue(gameObject))
                IntegrationTest.Fail(transform.parent.gameObject, "Not enough pieces in initialized board.");
            IntegrationTest.Pass();
        }
    }
}
