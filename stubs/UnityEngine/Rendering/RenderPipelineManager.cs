// Stand-in for Unity's UnityEngine.Rendering.RenderPipelineManager (engine stand-in, not Unity's code; it renders nothing).
// EngineLoop.Tick calls RenderFrame once a frame (after LateUpdate and the UI rebuild) and
// EngineLoop.Reset calls ResetAll.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public static class RenderPipelineManager
    {
        public static event Action<ScriptableRenderContext, Camera[]> beginFrameRendering;

        /// <summary>Raises beginFrameRendering with a new context and the enabled cameras, lowest depth first.</summary>
        internal static void RenderFrame()
        {
            List<Camera> cameras = new List<Camera>();
            foreach (Camera c in Object.FindObjectsOfType<Camera>())
            {
                if (c != null && c.isActiveAndEnabled)
                    cameras.Add(c);
            }
            // Stable sort by depth, as Unity orders its cameras.
            Camera[] ordered = new Camera[cameras.Count];
            int n = 0;
            foreach (Camera c in cameras)
            {
                int i = n++;
                while (i > 0 && ordered[i - 1].depth > c.depth)
                {
                    ordered[i] = ordered[i - 1];
                    i--;
                }
                ordered[i] = c;
            }
            ScriptableRenderContext context = new ScriptableRenderContext();
            ScriptableRenderContext.lastFrame = context;
            if (beginFrameRendering == null)
                return;
            // As with the engine's script calls, an exception in one handler is logged and the others still run.
            foreach (Delegate d in beginFrameRendering.GetInvocationList())
            {
                try
                {
                    ((Action<ScriptableRenderContext, Camera[]>)d)(context, ordered);
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                }
            }
        }

        /// <summary>Clears the subscribers, Shader's globals, the held temporaries and the pool.</summary>
        internal static void ResetAll()
        {
            beginFrameRendering = null;
            Shader.ClearGlobals();
            RenderTexture.ReleaseAllTemporaries();
            CommandBufferPool.ResetAll();
            ScriptableRenderContext.lastFrame = null;
        }
    }
}
