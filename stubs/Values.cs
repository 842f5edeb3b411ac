// Stand-in for Unity's value types (UnityEngine.dll can't be had here): only the members that
// the game's scripts and tests call.
namespace UnityEngine;

public struct Vector2
{
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static Vector2 zero { get { return new Vector2(0f, 0f); } }
}

public struct Vector3
{
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static float Distance(Vector3 a, Vector3 b)
    {
        Vector3 d = a - b;
        return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }

    /// <summary>The point a fraction t of the way from a to b, t clamped to 0..1.</summary>
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = System.Math.Max(0f, System.Math.Min(1f, t));
        return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}

/// <summary>
/// This stub holds only w, unlike Unity's Quaternion, which has x, y, z and w; identity sets just w
/// to 1.
/// </summary>
public struct Quaternion
{
    public float w;

    public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
}

public struct Color
{
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b, float a)
    {
        this.r = r;
        this.g = g;
        this.b = b;
        this.a = a;
    }

    public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
    public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
    public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
    public static Color magenta { get { return new Color(1f, 0f, 1f, 1f); } }
    public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
    public static Color yellow { get { return new Color(1f, 0.92f, 0.016f, 1f); } }
    public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
}

/// <summary>
/// Rect has no members in this stub, unlike Unity's Rect, which holds a position and a size.
/// </summary>
public struct Rect
{
}
