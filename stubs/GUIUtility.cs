// Engine stand-in: the system copy buffer, held in memory.
namespace UnityEngine;

public static class GUIUtility
{
    public static string systemCopyBuffer;
}
