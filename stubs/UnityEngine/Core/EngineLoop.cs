// The engine stand-in's host hook (not a Unity API): EngineLoop.Tick runs one frame the way the
// engine would, and Time holds that frame's clock.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_Scene = new List<GameObject>();
        internal static readonly List<Component> s_Components = new List<Component>();
        internal static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        // One frame: the clock, pending Starts, Update, LateUpdate, the UI rebuild, the render
        // pipeline's frame event, then the Destroy requests of the frame.
        public static void Tick(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            var live = s_Components.ToArray();
            foreach (var c in live)
            {
                if (c is Behaviour b && !b.m_Destroyed && b.isActiveAndEnabled && !b.m_Started)
                {
                    b.m_Started = true;
                    Call(b, "Start");
                }
            }
            Run(live, "Update");
            Run(live, "LateUpdate");
            UI.Graphic.RebuildDirty();
            Rendering.RenderPipelineManager.RenderFrame();
            var pending = s_PendingDestroy.ToArray();
            s_PendingDestroy.Clear();
            foreach (var o in pending) Object.DestroyImmediate(o);
            s_Components.RemoveAll(c => c.m_Destroyed);
        }

        // Destroys every object and zeroes the clock, so each test starts from an empty scene.
        public static void Reset()
        {
            foreach (var go in s_Scene.ToArray()) Object.DestroyImmediate(go);
            s_Scene.Clear();
            s_Components.Clear();
            s_PendingDestroy.Clear();
            Time.deltaTime = 0;
            Time.time = 0;
            Time.frameCount = 0;
            UI.Graphic.ResetAll();
            Rendering.RenderPipelineManager.ResetAll();
        }

        static void Run(Component[] live, string method)
        {
            foreach (var c in live)
            {
                if (c is Behaviour b && !b.m_Destroyed && b.m_Started && b.isActiveAndEnabled) Call(b, method);
            }
        }

        // Lifecycle methods are found by name whatever their access; the most derived one wins.
        internal static void Call(Component c, string method)
        {
            Type type = c.GetType();
            if (!s_Methods.TryGetValue((type, method), out var m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                {
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                s_Methods[(type, method)] = m;
            }
            if (m != null) Invoke(c, m, null);
        }

        // As in Unity, an exception in a script is logged and the frame goes on.
        internal static void Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.ToString());
            }
        }
    }
}
