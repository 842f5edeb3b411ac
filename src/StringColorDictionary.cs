/*
 * Serializable wrapper for a name-to-colour map, which PieceManager uses for piece colours.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class StringColorDictionary
{
    public Dictionary<string, Color> dictionary;
}
