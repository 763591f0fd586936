/*
 * Static helpers: a random sign and a logging entry point that takes a severity.
 */
using UnityEngine;

public static class EGUtils
{
    public enum LogType
    {
        Normal,
        Error
    }

    public static int GetRandomOneOrMinusOne()
    {
        return Random.Range(0, 2) == 0 ? -1 : 1;
    }

    public static void DebugLog(object v, LogType typeVal = LogType.Normal)
    {
    }
}
