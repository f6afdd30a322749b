/*
 * Java interface proxy: SendMessageToUnity forwards each message to
 * UnityCallbackUtils.onMessageCallback, or drops it when no callback is set.
 */
using UnityEngine;

namespace SolvoRio.Parent
{
	public class UnityCallback : AndroidJavaProxy
	{
		public UnityCallback()
			: base("com.giant.sdk.UnityCallbackInterface")
		{
		}

		public void SendMessageToUnity(string msg)
		{
			if (UnityCallbackUtils.onMessageCallback != null)
			{
				UnityCallbackUtils.onMessageCallback(msg);
			}
		}
	}
}
