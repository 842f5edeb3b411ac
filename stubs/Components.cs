// Stand-in for Unity's art, effect and UI components (UnityEngine.dll can't be had here). Nothing
// is drawn: each keeps the state that the scripts set.
namespace UnityEngine
{
    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
        }
    }

    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite();
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;

        public void Play()
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.Assertions
{
    // Stand-in for Unity's assertions: a failed one throws.
    public class AssertionException : System.Exception
    {
        public AssertionException(string message) : base(message)
        {
        }
    }

    public static class Assert
    {
        public static void IsTrue(bool condition, string message)
        {
            if (!condition)
                throw new AssertionException(message);
        }

        public static void IsNotNull(object value, string message)
        {
            IsTrue(value != null, message);
        }
    }
}
