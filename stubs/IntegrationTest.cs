// Stand-in for Unity Test Tools' IntegrationTest, which no registry serves: it keeps the result
// of the running integration test. The first result stands.
using UnityEngine;

public static class IntegrationTest
{
    static string result;

    /// <summary>"Passed", the first failure's message, or null while the test runs.</summary>
    public static string Result { get { return result; } }

    public static void Pass()
    {
        if (result == null)
            result = "Passed";
    }

    public static void Fail(GameObject gameObject, string message)
    {
        if (result == null)
            result = gameObject.name + ": " + message;
    }

    internal static void Reset()
    {
        result = null;
    }
}
