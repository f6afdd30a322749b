/*
 * Declares DoubleInfo, a holder with two payload slots, and a static string-keyed hub. The hub's
 * private StringKeySender keeps its listeners apart from every other hub's, so an event name used
 * in two hubs never crosses between them.
 */
using System;

namespace EventG
{
	public class DoubleInfo
	{
		public object info1;

		public object info2;

		public DoubleInfo(object pInfo1, object pInfo2)
		{
			info1 = pInfo1;
			info2 = pInfo2;
		}
	}

	public class GlobalLayoutEvent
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
