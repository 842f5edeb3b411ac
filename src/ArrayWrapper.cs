using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A width by height grid, indexed [x, y]. Enumerating it gives every cell, empty ones included.
/// </summary>
public class ArrayWrapper<T> : IEnumerable<T>
{
    T[,] array;
    public ArrayWrapper(int width, int height)
    {
        array = new T[width, height];
    }
    public T this[int x, int y]
    {
        get { return array[x, y]; }
        set { array[x, y] = value; }
    }
    public int Count { get { return array.Length; } }
    public int Width { get { return array.GetLength(0); } }
    public int Height { get { return array.GetLength(1); } }
    public IEnumerator<T> GetEnumerator()
    {
        foreach (T item in array)
            yield return item;
    }
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
