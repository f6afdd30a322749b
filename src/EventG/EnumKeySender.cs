/*
 * Wraps an EventSender keyed by Enum with object payloads. Clear empties the sender and then sets
 * it to null, so Clear must be the last call on an instance.
 */
using System;

namespace EventG
{
	public class EnumKeySender
	{
		private EventSender<Enum, object> sender = new EventSender<Enum, object>();

		public void Clear()
		{
			sender.Clear();
			sender = null;
		}

		public void AddListener(Enum eventType, Action<object> eventHandler)
		{
			sender.AddListener(eventType, eventHandler);
		}

		public void RemoveListener(Enum eventType, Action<object> eventHandler)
		{
			sender.RemoveListener(eventType, eventHandler);
		}

		public void SendMessage(Enum eventType, object pObj)
		{
			sender.SendMessage(eventType, pObj);
		}
	}
}
