// Stand-in for the Bugly crash-report SDK's BuglyAgent (a plain stand-in, not the maker's code):
// it reports nothing, it keeps what the game hands it where a run can read it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class BuglyAgent
{
    public static bool debugMode;
    public static bool exceptionHandlerEnabled;
    public static Func<Dictionary<string, string>> logCallbackExtrasHandler;
    public static Application.LogCallback logCallback;
    public static string appId;
    public static string userId;

    public static void ConfigDebugMode(bool enable)
    {
        debugMode = enable;
    }

    public static void EnableExceptionHandler()
    {
        exceptionHandlerEnabled = true;
    }

    public static void SetLogCallbackExtrasHandler(Func<Dictionary<string, string>> handler)
    {
        logCallbackExtrasHandler = handler;
    }

    public static void RegisterLogCallback(Application.LogCallback handler)
    {
        logCallback = handler;
    }

    public static void InitWithAppId(string id)
    {
        appId = id;
    }

    public static void SetUserId(string id)
    {
        userId = id;
    }

    // For tests: forget everything given so far.
    public static void Reset()
    {
        debugMode = false;
        exceptionHandlerEnabled = false;
        logCallbackExtrasHandler = null;
        logCallback = null;
        appId = null;
        userId = null;
        CallbackDelegate.Instance.logs.Clear();
    }
}
