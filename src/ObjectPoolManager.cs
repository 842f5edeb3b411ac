/*
 * Keeps a stack of returned copies for each prefab, keyed by the prefab object itself. Get pops
 * the most recently returned copy and moves it to the position, or else instantiates a new copy
 * under the manager. A copy should be returned with the same prefab that was passed to Get, or it
 * lands in another prefab's stack.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out copies of a prefab and takes them back, so that a returned copy is used again.
/// </summary>
public class ObjectPoolManager : MonoBehaviour
{
    static ObjectPoolManager instance;
    Dictionary<GameObject, Stack<GameObject>> freeObjects = new Dictionary<GameObject, Stack<GameObject>>();
    public static ObjectPoolManager Instance { get { return instance; } }
    void Awake()
    {
        instance = this;
    }
    public GameObject Get(GameObject prefab, Vector3 position)
    {
        Stack<GameObject> free;
        if (freeObjects.TryGetValue(prefab, out free) && free.Count > 0)
        {
            GameObject pooledObject = free.Pop();
            pooledObject.transform.position = position;
            return pooledObject;
        }
        GameObject createdObject = Instantiate(prefab, position, Quaternion.identity);
        createdObject.transform.parent = transform;
        return createdObject;
    }
    public void Return(GameObject prefab, GameObject pooledObject)
    {
        // A prefab's stack is made on its first Return, so every Get before that instantiates.
        if (!freeObjects.ContainsKey(prefab))
            freeObjects[prefab] = new Stack<GameObject>();
        freeObjects[prefab].Push(pooledObject);
    }
}
