// Stand-in for Unity's platform facts, logging and small engine services (engine stand-in, not
// Unity's code): Application, SystemInfo, Screen, PlayerPrefs, Debug, LayerMask, Animator,
// Gizmos, the attributes the scripts use and CustomYieldInstruction. The facts are plain
// defaults that a run may set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum SystemLanguage
    {
        Chinese = 6,
        English = 10,
        ChineseSimplified = 40,
        ChineseTraditional = 41
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum DeviceType
    {
        Unknown,
        Handheld,
        Console,
        Desktop
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "game-persistent");
        public static string streamingAssetsPath { get; set; } = Path.Combine(Path.GetTempPath(), "game-streaming");
        public static string version { get; set; } = "1.0.0";
        public static string unityVersion { get; set; } = "2021.3.0f1";
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isMobilePlatform { get; set; } = true;

        // Not in Unity: records that the game asked to quit, where a run can read it.
        public static bool quitRequested { get; set; }

        /// <summary>
        /// Nothing stops here. Unity's Quit ends the player.
        /// </summary>
        public static void Quit()
        {
            quitRequested = true;
        }

        internal static void Log(string text, LogType type)
        {
            if (type == LogType.Log) Console.Out.WriteLine(text);
            else Console.Error.WriteLine(text);
            // Listeners get an empty stack trace here, where Unity passes the trace it captured
            // for the message.
            logMessageReceived?.Invoke(text, "", type);
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; set; } = "0123456789abcdef0123456789abcdef";
        public static string deviceModel { get; set; } = "Stand-in Phone";
        public static string deviceName { get; set; } = "stand-in";
        public static DeviceType deviceType { get; set; } = DeviceType.Handheld;
        public static int graphicsDeviceID { get; set; } = 1;
        public static string graphicsDeviceName { get; set; } = "Stand-in GPU";
        public static string graphicsDeviceVendor { get; set; } = "Stand-in";
        public static string graphicsDeviceVersion { get; set; } = "OpenGL ES 3.2";
        public static int graphicsDeviceVendorID { get; set; } = 1;
        public static int graphicsMemorySize { get; set; } = 1024;
        public static int systemMemorySize { get; set; } = 4096;
        public static string processorType { get; set; } = "ARM64 FP ASIMD AES";
        public static bool usesReversedZBuffer { get; set; } = true;
    }

    public static class Screen
    {
        /// <summary>
        /// Settable here. In Unity these report the real screen and can't be assigned.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    // Kept in memory for the life of the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> s_Strings = new Dictionary<string, string>();

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return s_Strings.TryGetValue(key, out var v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            s_Strings[key] = value;
        }

        public static void DeleteAll()
        {
            s_Strings.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // A null message reaches the console as an empty line here. Unity's Debug.Log prints
            // "Null".
            Application.Log(message?.ToString(), LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Application.Log(message?.ToString(), LogType.Warning);
        }

        public static void LogError(object message)
        {
            Application.Log(message?.ToString(), LogType.Error);
        }
    }

    public static class LayerMask
    {
        static readonly string[] s_BuiltIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        /// <summary>
        /// Only the built-in names are known. A layer named in a project's own settings gives -1
        /// here, unlike in Unity.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(s_BuiltIn, layerName);
        }
    }

    public class Animator : Behaviour
    {
        // A stable 32-bit FNV-1a hash of the UTF-8 name.
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                h = (h ^ b) * 16777619;
            }
            return (int)h;
        }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime { get; set; }
        public float length { get; set; }
    }

    // Draws nothing.
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        /// <summary>
        /// The bounds are dropped here. Unity's RangeAttribute keeps them in its min and max fields
        /// for the Inspector.
        /// </summary>
        public RangeAttribute(float min, float max)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_Type;

        public RequireComponent(Type requiredComponent)
        {
            m_Type = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName, int order)
        {
        }
    }
}

namespace UnityEngine.Networking
{
    // Only named in `using` lines of the scripts.
    public class UnityWebRequest
    {
    }
}

namespace UnityEngine.SceneManagement
{
    // Only named in `using` lines of the scripts.
    public static class SceneManager
    {
    }
}
