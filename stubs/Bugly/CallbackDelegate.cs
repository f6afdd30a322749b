// Stand-in for the Bugly SDK's CallbackDelegate (a plain stand-in, not the maker's code): the log
// handler only records each log it is given as "type: condition".
using System.Collections.Generic;
using UnityEngine;

public class CallbackDelegate
{
    public static readonly CallbackDelegate Instance = new CallbackDelegate();

    public readonly List<string> logs = new List<string>();

    public void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type)
    {
        logs.Add(type + ": " + condition);
    }
}
