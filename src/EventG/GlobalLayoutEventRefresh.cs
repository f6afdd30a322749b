/*
 * Another static string-keyed hub with its own private StringKeySender. An event sent here reaches
 * only the listeners added here, even when another hub uses the same name.
 */
using System;

namespace EventG
{
	public class GlobalLayoutEventRefresh
	{
		private static StringKeySender oneSender = new StringKeySender();

		public static void AddListener(string eventType, Action<object> eventHandler)
		{
			oneSender.AddListener(eventType, eventHandler);
		}

		public static void RemoveListener(string eventType, Action<object> eventHandler)
		{
			oneSender.RemoveListener(eventType, eventHandler);
		}

		public static void SendMessage(string eventType, object pObj)
		{
			oneSender.SendMessage(eventType, pObj);
		}
	}
}
