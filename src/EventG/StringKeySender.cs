/*
 * Wraps an EventSender keyed by string with object payloads. Clear empties the inner sender and
 * sets it to null, after which the other calls fail. SenderIsNull tells callers whether Clear has
 * run.
 */
using System;

namespace EventG
{
	public class StringKeySender
	{
		private EventSender<string, object> sender = new EventSender<string, object>();

		public bool SenderIsNull()
		{
			return sender == null;
		}

		public void Clear()
		{
			sender.Clear();
			sender = null;
		}

		public void AddListener(string eventType, Action<object> eventHandler)
		{
			sender.AddListener(eventType, eventHandler);
		}

		public void RemoveListener(string eventType, Action<object> eventHandler)
		{
			sender.RemoveListener(eventType, eventHandler);
		}

		public void SendMessage(string eventType, object pObj)
		{
			sender.SendMessage(eventType, pObj);
		}
	}
}
