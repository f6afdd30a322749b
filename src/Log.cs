/*
 * Thin wrappers that pass info, warning and error messages to the Unity Debug log.
 */
using UnityEngine;

public static class Log
{
    public static void Info(string message)
    {
        Debug.Log(message);
    }

    public static void Warning(string message)
    {
        Debug.LogWarning(message);
    }

    public static void Error(string message)
    {
        Debug.LogError(message);
    }
}
