// Stand-in for the Java class com.giant.sdk.MessageUtils of the game-service SDK (a plain stand-in,
// not the maker's code): it keeps the Unity callback proxy, and a run sends messages through it.
using UnityEngine;

namespace com.giant.sdk
{
    public class MessageUtils
    {
        public static AndroidJavaProxy callback;

        public static void SetUnityCallback(AndroidJavaProxy proxy)
        {
            callback = proxy;
        }

        // For a run: deliver msg as the Java side would, through the proxy's SendMessageToUnity.
        // Returns false when no callback has been set.
        public static bool Send(string msg)
        {
            if (callback == null)
            {
                return false;
            }
            callback.Invoke("SendMessageToUnity", new object[] { msg });
            return true;
        }
    }
}
