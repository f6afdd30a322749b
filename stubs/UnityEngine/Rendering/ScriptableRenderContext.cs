// Stand-in for Unity's UnityEngine.Rendering.ScriptableRenderContext (engine stand-in, not Unity's code; it draws nothing).
// ExecuteCommandBuffer carries a buffer's commands out at once, in order: SetGlobalVector sets
// Shader's globals (read back with Shader.GetGlobalVector); SetRenderTarget and
// SetViewProjectionMatrices set the context's current target and matrices; each DrawRenderer is
// kept as a DrawRecord in `draws`, with the target and matrices current at that point.
// Reading it back (stand-in only): `context.draws` and `context.commands` (every executed command),
// and the static `ScriptableRenderContext.lastFrame`, the context that RenderPipelineManager
// passed to beginFrameRendering in the last EngineLoop.Tick (null after EngineLoop.Reset).
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public class ScriptableRenderContext
    {
        /// <summary>Stand-in only: one draw carried out by ExecuteCommandBuffer.</summary>
        public sealed class DrawRecord
        {
            public Renderer renderer;
            public Material material;
            public int submeshIndex;
            public int shaderPass;
            public RenderTexture target;      // null: the camera's target
            public Matrix4x4 view;
            public Matrix4x4 projection;
        }

        private readonly List<DrawRecord> m_Draws = new List<DrawRecord>();
        private readonly List<CommandBuffer.Command> m_Commands = new List<CommandBuffer.Command>();
        private RenderTexture m_Target;
        private Matrix4x4 m_View = Matrix4x4.identity;
        private Matrix4x4 m_Projection = Matrix4x4.identity;

        /// <summary>Stand-in only: the context of the last frame rendered by EngineLoop.Tick.</summary>
        public static ScriptableRenderContext lastFrame { get; internal set; }

        /// <summary>Stand-in only: the draws carried out on this context, in order.</summary>
        public IReadOnlyList<DrawRecord> draws { get { return m_Draws; } }

        /// <summary>Stand-in only: every command executed on this context, in order.</summary>
        public IReadOnlyList<CommandBuffer.Command> commands { get { return m_Commands; } }

        public void ExecuteCommandBuffer(CommandBuffer commandBuffer)
        {
            foreach (CommandBuffer.Command c in commandBuffer.commands)
            {
                m_Commands.Add(c);
                switch (c.kind)
                {
                    case CommandBuffer.CommandKind.SetRenderTarget:
                        m_Target = c.target;
                        break;
                    case CommandBuffer.CommandKind.SetGlobalVector:
                        Shader.SetGlobalVector(c.nameID, c.vector);
                        break;
                    case CommandBuffer.CommandKind.SetViewProjectionMatrices:
                        m_View = c.view;
                        m_Projection = c.projection;
                        break;
                    case CommandBuffer.CommandKind.DrawRenderer:
                        m_Draws.Add(new DrawRecord
                        {
                            renderer = c.renderer,
                            material = c.material,
                            submeshIndex = c.submeshIndex,
                            shaderPass = c.shaderPass,
                            target = m_Target,
                            view = m_View,
                            projection = m_Projection
                        });
                        break;
                }
            }
        }
    }
}
