/*
 * Maps each key to a single multicast delegate. Adding a handler combines it into that delegate,
 * and removing one strips it and drops the key once no handlers remain. Sending invokes the key's
 * chain with the value, or does nothing when the key has no handlers.
 */
using System;
using System.Collections.Generic;

namespace EventG
{
	public class EventSender<TKey, TValue>
	{
		private Dictionary<TKey, Action<TValue>> dic = new Dictionary<TKey, Action<TValue>>();

		public void AddListener(TKey pKey, Action<TValue> pAction)
		{
			if (dic.TryGetValue(pKey, out var value))
			{
				// A handler added twice stays in the chain twice and runs twice on each send.
				dic[pKey] = (Action<TValue>)Delegate.Combine(value, pAction);
			}
			else
			{
				dic.Add(pKey, pAction);
			}
		}

		public void RemoveListener(TKey pKey, Action<TValue> pAction)
		{
			if (dic.TryGetValue(pKey, out var value))
			{
				value -= pAction;
				if (value == null)
				{
					dic.Remove(pKey);
				}
				else
				{
					dic[pKey] = value;
				}
			}
		}

		public bool HasListener(TKey pKey)
		{
			return dic.ContainsKey(pKey);
		}

		public void SendMessage(TKey pKey, TValue pValue)
		{
			if (dic.TryGetValue(pKey, out var value))
			{
				value(pValue);
			}
		}

		public void Clear()
		{
			dic.Clear();
		}
	}
}
