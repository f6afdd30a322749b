/*
 * Static event hub keyed by enum values. Every call forwards to one shared EnumKeySender, so all
 * callers share one registry of listeners.
 */
using System;

namespace EventG
{
	public class BattleEnumEvent
	{
		private static EnumKeySender oneSender = new EnumKeySender();

		public static void AddListener(Enum eventType, Action<object> eventHandler)
		{
			oneSender.AddListener(eventType, eventHandler);
		}

		public static void RemoveListener(Enum eventType, Action<object> eventHandler)
		{
			oneSender.RemoveListener(eventType, eventHandler);
		}

		public static void SendMessage(Enum eventType, object pObj)
		{
			oneSender.SendMessage(eventType, pObj);
		}
	}
}
