// Stand-in for Unity's Component, Behaviour and MonoBehaviour (engine stand-in, not Unity's code).
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_Awoken;
        internal bool m_EnableCalled;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        /// <summary>
        /// A destroyed component still gives its GameObject's transform here, where Unity throws
        /// MissingReferenceException.
        /// </summary>
        public Transform transform
        {
            get { return m_GameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return m_GameObject.GetComponents<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }

        internal virtual bool IsEnabled
        {
            get { return true; }
        }

        internal void CallEnable()
        {
            if (m_EnableCalled || !IsEnabled || !m_Awoken || !m_GameObject.activeInHierarchy) return;
            m_EnableCalled = true;
            EngineLoop.Call(this, "OnEnable");
        }

        internal void CallDisable()
        {
            if (!m_EnableCalled) return;
            m_EnableCalled = false;
            EngineLoop.Call(this, "OnDisable");
        }
    }

    public class Behaviour : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        internal bool m_Started;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (value) CallEnable();
                else CallDisable();
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
        }

        internal override bool IsEnabled
        {
            get { return m_Enabled; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }
}
