// Stand-in for Unity's UnityEngine.Events UnityEvent and UnityAction (engine stand-in, not Unity's
// code). Only runtime listeners exist; they are not serialized, so an Instantiate copy starts with
// none, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent
    {
        [NonSerialized] private List<UnityAction> m_Calls;

        public void AddListener(UnityAction call)
        {
            (m_Calls ?? (m_Calls = new List<UnityAction>())).Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            if (m_Calls != null) m_Calls.RemoveAll(c => c == call);
        }

        /// <summary>Calls the listeners present when it starts, in the order added.</summary>
        public void Invoke()
        {
            if (m_Calls == null) return;
            foreach (UnityAction call in m_Calls.ToArray()) call();
        }
    }
}
