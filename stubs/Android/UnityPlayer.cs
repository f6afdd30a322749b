// Stand-in for the Java classes com.unity3d.player.UnityPlayer and the game's current activity, as
// reached through AndroidJavaClass/AndroidJavaObject (a plain stand-in, not the maker's code).
// Answers are plain settable fields; every call is recorded in `calls` as "method(arg, ...)".
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();
    }

    public class UnityPlayerActivity
    {
        public string channelInfo;
        public string resDomain = "out|1";
        public string cpuAbi = "arm64-v8a";
        public bool installedLaunch;
        public long availMemory = 2L * 1024 * 1024 * 1024;
        public readonly List<string> calls = new List<string>();

        public string getChannelInfo()
        {
            calls.Add("getChannelInfo()");
            return channelInfo;
        }

        public string GetResDomain()
        {
            calls.Add("GetResDomain()");
            return resDomain;
        }

        // Text of the file under Application.streamingAssetsPath; empty when missing, as a device
        // that finds nothing returns.
        public string LoadAssetbundleText(string path)
        {
            calls.Add("LoadAssetbundleText(" + path + ")");
            string full = Path.Combine(Application.streamingAssetsPath, path);
            return File.Exists(full) ? File.ReadAllText(full) : "";
        }

        public bool IsExistAssetbundle(string path)
        {
            calls.Add("IsExistAssetbundle(" + path + ")");
            return File.Exists(Path.Combine(Application.streamingAssetsPath, path));
        }

        public void MoveStreamAssetbundle(string target, string sPath1)
        {
            calls.Add("MoveStreamAssetbundle(" + target + ", " + sPath1 + ")");
        }

        public void applicationQuit()
        {
            calls.Add("applicationQuit()");
        }

        public string getCPUABI()
        {
            calls.Add("getCPUABI()");
            return cpuAbi;
        }

        public void installAPKNative(string url)
        {
            calls.Add("installAPKNative(" + url + ")");
        }

        public void jumpAppStore(string url)
        {
            calls.Add("jumpAppStore(" + url + ")");
        }

        public void flashToRestartApp()
        {
            calls.Add("flashToRestartApp()");
        }

        public bool isInstalledLaunch()
        {
            calls.Add("isInstalledLaunch()");
            return installedLaunch;
        }

        public long getAvailMemory()
        {
            calls.Add("getAvailMemory()");
            return availMemory;
        }
    }
}
