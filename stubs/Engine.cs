// Stand-in for the Unity engine's object model (UnityEngine.dll can't be had here): only the
// members that the game's scripts call, doing their work without a renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name { get; set; }

    /// <summary>
    /// Copies a GameObject with its children and its components' public and [SerializeField]
    /// fields. References into the copied hierarchy point at the copies; others are kept.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
        GameObject copy = CopyHierarchy(original, null, copies);
        foreach (KeyValuePair<Object, Object> pair in copies.Where(p => p.Key is Component && !(p.Key is Transform)))
        {
            for (Type type = pair.Key.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), false))
                        continue;
                    object value = field.GetValue(pair.Key);
                    Object mapped;
                    if (value is Object && copies.TryGetValue((Object)value, out mapped))
                        value = mapped;
                    field.SetValue(pair.Value, value);
                }
            }
        }
        copy.name = original.name + "(Clone)";
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (Component component in copies.Values.OfType<Component>().ToArray())
            Host.Send(component, "Awake");
        return copy;
    }

    static GameObject CopyHierarchy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
    {
        GameObject copy = new GameObject(original.name);
        copies[original] = copy;
        copies[original.transform] = copy.transform;
        copy.transform.parent = parent;
        copy.transform.localPosition = original.transform.localPosition;
        foreach (Component component in original.components)
            copies[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType()));
        foreach (Transform child in original.transform.children)
            CopyHierarchy(child.gameObject, copy.transform, copies);
        return copy;
    }

    /// <summary>Takes the object and its children out of the scene at once.</summary>
    public static void Destroy(GameObject obj)
    {
        obj.transform.parent = null;
        foreach (Transform part in obj.GetComponentsInChildren<Transform>())
        {
            part.gameObject.destroyed = true;
            Host.sceneObjects.Remove(part.gameObject);
        }
    }
}

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();
    internal bool destroyed;

    public GameObject() : this("New Game Object")
    {
    }

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Host.sceneObjects.Add(this);
    }

    public Transform transform { get; private set; }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = (T)Attach(new T());
        Host.Send(component, "Awake");
        return component;
    }

    internal Component Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public T GetComponentInChildren<T>()
    {
        return GetComponentsInChildren<T>().FirstOrDefault();
    }

    /// <summary>This object's components of type T, then its children's, depth first.</summary>
    public T[] GetComponentsInChildren<T>()
    {
        IEnumerable<Component> own = new Component[] { transform }.Concat(components);
        return own.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
    }

    public static GameObject Find(string name)
    {
        return Host.sceneObjects.FirstOrDefault(obj => obj.name == name);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform { get { return gameObject.transform; } }

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }

    public T GetComponentInChildren<T>()
    {
        return gameObject.GetComponentInChildren<T>();
    }
}

/// <summary>Position and rotation in the world; a child keeps its offset from its parent.</summary>
public class Transform : Component
{
    internal readonly List<Transform> children = new List<Transform>();
    internal Vector3 localPosition;
    Transform parentTransform;

    public Quaternion rotation = Quaternion.identity;

    public Vector3 position
    {
        get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
        set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
    }

    /// <summary>Setting the parent keeps the world position, as Unity does.</summary>
    public Transform parent
    {
        get { return parentTransform; }
        set
        {
            Vector3 worldPosition = position;
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = value;
            if (value != null)
                value.children.Add(this);
            position = worldPosition;
        }
    }

    public Transform Find(string name)
    {
        return children.FirstOrDefault(child => child.gameObject.name == name);
    }
}

public class MonoBehaviour : Component
{
    internal readonly List<Coroutine> coroutines = new List<Coroutine>();
    internal bool started;

    /// <summary>Runs the routine at once up to its first yield, then on from frame to frame.</summary>
    public void StartCoroutine(IEnumerator routine)
    {
        Coroutine coroutine = new Coroutine(routine);
        if (coroutine.MoveNext())
            coroutines.Add(coroutine);
    }
}

internal class Coroutine
{
    readonly IEnumerator routine;
    int resumeFrame;
    float resumeTime;

    public Coroutine(IEnumerator routine)
    {
        this.routine = routine;
    }

    public bool IsDue { get { return Host.frameCount >= resumeFrame && Time.time >= resumeTime; } }

    /// <summary>Runs to the next yield; false once the routine has ended.</summary>
    public bool MoveNext()
    {
        if (!routine.MoveNext())
            return false;
        WaitForSeconds wait = routine.Current as WaitForSeconds;
        resumeFrame = Host.frameCount + 1;
        resumeTime = Time.time + (wait == null ? 0f : wait.seconds);
        return true;
    }
}

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}

[AttributeUsage(AttributeTargets.Field)]
public class SerializeField : Attribute
{
}

public static class Time
{
    public static float time { get; internal set; }

    /// <summary>
    /// The frame's length in play; outside a frame, as in the editor out of play mode, Unity's
    /// longest step of a third of a second.
    /// </summary>
    public static float deltaTime { get { return Host.inFrame ? Host.FrameTime : 1f / 3f; } }
}

public static class Random
{
    static System.Random generator = new System.Random();

    public static void InitState(int seed)
    {
        generator = new System.Random(seed);
    }

    public static int Range(int min, int max)
    {
        return generator.Next(min, max);
    }
}

public static class Mathf
{
    public static int Abs(int value)
    {
        return Math.Abs(value);
    }
}
