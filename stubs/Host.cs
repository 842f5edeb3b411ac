// Stand-in for the Unity player loop, which no script calls: it loads an empty scene, runs frames
// (Start before a behaviour's first Update, Update, coroutines, Time) and hands out clicks.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Host
{
    /// <summary>
    /// Each frame advances time by a fixed 1/60 second in this stub, whereas Unity's frame time
    /// follows the real frame rate.
    /// </summary>
    public const float FrameTime = 1f / 60f;
    internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
    internal static int frameCount;
    internal static bool inFrame;

    public static void LoadEmptyScene()
    {
        sceneObjects.Clear();
        frameCount = 0;
        Time.time = 0f;
        IntegrationTest.Reset();
    }

    public static void RunFrames(float seconds)
    {
        float end = Time.time + seconds;
        while (Time.time < end)
            RunFrame();
    }

    public static void RunFrame()
    {
        frameCount++;
        Time.time += FrameTime;
        InFrame(() =>
        {
            MonoBehaviour[] behaviours = sceneObjects.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.gameObject.destroyed))
                Send(behaviour, "Update");
            foreach (MonoBehaviour behaviour in behaviours)
            {
                foreach (Coroutine coroutine in behaviour.coroutines.ToArray())
                {
                    if (!behaviour.gameObject.destroyed && coroutine.IsDue && !coroutine.MoveNext())
                        behaviour.coroutines.Remove(coroutine);
                }
            }
        });
    }

    /// <summary>A mouse click on the object: Unity sends it OnMouseDown.</summary>
    public static void Click(GameObject target)
    {
        InFrame(() =>
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
                Send(behaviour, "OnMouseDown");
        });
    }

    static void InFrame(System.Action action)
    {
        inFrame = true;
        try
        {
            action();
        }
        finally
        {
            inFrame = false;
        }
    }

    internal static void Send(Component component, string message)
    {
        MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
            method.Invoke(component, null);
    }
}
