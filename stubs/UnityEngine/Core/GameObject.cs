// Stand-in for Unity's GameObject (engine stand-in, not Unity's code): components, activation and
// the lifecycle calls that follow from them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_InScene;
        bool m_WasActive;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (var t in components) AddComponent(t);
        }

        // A GameObject made outside the scene (a prefab, or a clone being built) gets no lifecycle
        // calls until EnterScene.
        internal GameObject(string name, bool inScene)
        {
            m_Name = name;
            var t = new Transform();
            t.m_GameObject = this;
            m_Components.Add(t);
            if (inScene)
            {
                m_InScene = true;
                m_WasActive = true;
                EngineLoop.s_Scene.Add(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)m_Components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_InScene || !m_ActiveSelf) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(req.m_Type) == null) AddComponent(req.m_Type);
            }
            if (type == typeof(RectTransform))
            {
                if (transform is RectTransform existing) return existing;
                var rt = new RectTransform();
                rt.m_GameObject = this;
                rt.TakeOver(transform);
                m_Components[0] = rt;
                return rt;
            }
            if (type == typeof(Transform)) return transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (activeInHierarchy) Activate(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in m_Components)
            {
                if (c is T t) return t;
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            return m_Components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T[] GetComponents<T>()
        {
            return m_Components.OfType<T>().ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            CollectInChildren(result, includeInactive);
            return result.ToArray();
        }

        void CollectInChildren<T>(List<T> result, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            result.AddRange(m_Components.OfType<T>());
            Transform t = transform;
            for (int i = 0; i < t.childCount; i++) t.GetChild(i).gameObject.CollectInChildren(result, includeInactive);
        }

        public void SetActive(bool value)
        {
            m_ActiveSelf = value;
            RefreshActive();
        }

        public static GameObject Find(string name)
        {
            // The name must match as a whole, so a path such as "Parent/Child" finds nothing here.
            // Unity walks such a path down the hierarchy.
            return EngineLoop.s_Scene.FirstOrDefault(g => !g.m_Destroyed && g.activeInHierarchy && g.m_Name == name);
        }

        /// <summary>
        /// Components are searched whatever the object's active state, while Unity sends no message
        /// to an inactive GameObject.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (var c in m_Components.ToArray())
            {
                for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                {
                    var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
                    if (m == null) continue;
                    EngineLoop.Invoke(c, m, m.GetParameters().Length == 1 ? new[] { value } : null);
                    received = true;
                    break;
                }
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // Runs Awake and OnEnable (or OnDisable) for every object below this one whose
        // activeInHierarchy changed.
        internal void RefreshActive()
        {
            bool now = activeInHierarchy;
            if (now != m_WasActive)
            {
                m_WasActive = now;
                foreach (var c in m_Components.ToArray())
                {
                    if (now) Activate(c);
                    else c.CallDisable();
                }
            }
            Transform t = transform;
            for (int i = 0; i < t.childCount; i++) t.GetChild(i).gameObject.RefreshActive();
        }

        static void Activate(Component c)
        {
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                EngineLoop.s_Components.Add(c);
                EngineLoop.Call(c, "Awake");
            }
            c.CallEnable();
        }

        internal void EnterScene()
        {
            m_InScene = true;
            EngineLoop.s_Scene.Add(this);
            Transform t = transform;
            for (int i = 0; i < t.childCount; i++) t.GetChild(i).gameObject.EnterScene();
            if (t.parent == null || t.parent.gameObject.m_InScene) RefreshActive();
        }

        internal void RemoveComponent(Component c)
        {
            if (c.m_Destroyed) return;
            c.CallDisable();
            if (c.m_Awoken) EngineLoop.Call(c, "OnDestroy");
            c.m_Destroyed = true;
            m_Components.Remove(c);
        }

        internal void DestroyTree()
        {
            if (m_Destroyed) return;
            Transform t = transform;
            while (t.childCount > 0) t.GetChild(t.childCount - 1).gameObject.DestroyTree();
            foreach (var c in m_Components.ToArray())
            {
                c.CallDisable();
                if (c.m_Awoken) EngineLoop.Call(c, "OnDestroy");
                c.m_Destroyed = true;
            }
            m_InScene = false;
            m_Destroyed = true;
            t.SetParent(null, false);
            EngineLoop.s_Scene.Remove(this);
        }
    }
}
