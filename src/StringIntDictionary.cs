/*
 * Serializable wrapper for a name-to-number map, which PieceManager uses for score values.
 */
using System.Collections.Generic;

[System.Serializable]
public class StringIntDictionary
{
    public Dictionary<string, int> dictionary;
}
