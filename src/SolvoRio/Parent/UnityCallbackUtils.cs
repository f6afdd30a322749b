/*
 * On the first Register, creates the Java helper object and hands it a single UnityCallback proxy.
 * Each Register then replaces the one stored callback instead of adding to it.
 */
using System;
using UnityEngine;

namespace SolvoRio.Parent
{
	public class UnityCallbackUtils
	{
		private static AndroidJavaObject jo;

		private static UnityCallback ucallback;

		public static Action<string> onMessageCallback;

		public static Action<string> onAthenaMessageCallback;

		private static void Init()
		{
			if (jo == null)
			{
				jo = new AndroidJavaObject("com.giant.sdk.MessageUtils");
				ucallback = new UnityCallback();
				jo.CallStatic("SetUnityCallback", ucallback);
			}
		}

		public static void Register(Action<string> callback)
		{
			Init();
			onMessageCallback = callback;
		}
	}
}
