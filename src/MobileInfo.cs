/*
 * Supplies a persistent device identifier for login and reads available memory on Android.
 * diviceInfo is resolved once per process: first from its cache, then from the PlayerPrefs entry
 * under LoginClientKey, then from a value derived from SystemInfo.deviceUniqueIdentifier. New
 * values are saved back to PlayerPrefs, and getDeviceInfo returns the same value.
 */
using System;
using UnityEngine;


public class MobileInfo
{

    /// <summary>
    /// Identifier values that are never kept: a matching value is swapped for a random one and
    /// saved.
    /// </summary>
    private const string miui13Device = "1e4a1b03d1b6cd8a174a826f76e009f4";
    private const string OS9Device = "da74407413c3d3a89ee77309d47d8f4c";

    public static string LoginClientKey
    {
        get
        {
            return "LoginClientKey";
        }
    }

    private static string _diviceInfo;
    public static string diviceInfo
    {
        get
        {
            if (string.IsNullOrEmpty(_diviceInfo))
            {
                _diviceInfo = PlayerPrefs.GetString(LoginClientKey, string.Empty);
                if (string.IsNullOrEmpty(_diviceInfo))
                {
                    _diviceInfo = getOriginDeviceInfo();
                    PlayerPrefs.SetString(LoginClientKey, _diviceInfo);
                }

                // Checked for both stored and freshly derived values, so a previously saved match
                // is replaced too.
                if (_diviceInfo.Equals(miui13Device) || _diviceInfo.Equals(OS9Device))
                {
                    _diviceInfo = getRandomDeviceInfo();
                    PlayerPrefs.SetString(LoginClientKey, _diviceInfo);
                }
            }
            return _diviceInfo;
        }
    }

    public static string getDeviceInfo()
    {
        return diviceInfo;
    }


    private static string getOriginDeviceInfo()
    {
        string info = SystemInfo.deviceUniqueIdentifier;
        // Pulls the value of the second comma-separated entry from a braced form; e.g.
        // {"a":"x","b":"abc"} gives abc, the text after the first colon with quotes and closing
        // braces trimmed.
        if (info.Contains("{"))
        {
            string[] parts = info.Split(',');
            if (parts.Length > 1)
            {
                string[] keyValue = parts[1].Split(':');
                if (keyValue.Length > 1)
                {
                    info = keyValue[1].Trim(new char[] { '\"', '}' });
                }
            }
        }
        // Empty results and x86 processors get a random identifier instead.
        if (string.IsNullOrEmpty(info) || isSimulator())
        {
            info = getRandomDeviceInfo();
        }

        return info;
    }

    public static string getRandomDeviceInfo()
    {
        // The int overload of Random.Range excludes the maximum, so the number runs from 1 to
        // 1999999998; the tick count adds a time-based part.
        return string.Format("QQPD{0}-{1}", UnityEngine.Random.Range(1, 1999999999), System.DateTime.Now.Ticks.ToString());
    }

    public static bool isSimulator()
    {
        string processType = SystemInfo.processorType;
        if(string.IsNullOrEmpty(processType))
        {
            return false;
        }
        // Case-sensitive, so it also matches x86_64 but not X86; an empty processor type counts as
        // not a simulator.
        return processType.Contains("x86");
    }

    /// <summary>
    /// 获取可用内存
    /// </summary>
    public static int GetAvailMemory()
    {
        long availMemorySize = 0;
        try
        {
            using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (unityPlayer != null)
            {
                using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                if (activity != null)
                {
                    availMemorySize = activity.Call<long>("getAvailMemory");
                    // The native value is divided by 1024 twice, e.g. 3221225472 becomes 3072; any
                    // exception, including one off Android, leaves the result at 0.
                    availMemorySize = availMemorySize / 1024 / 1024;
                }

            }
        }
        catch (Exception)
        {

        }
        return (int)availMemorySize;
    }


}
