// Stand-in for Unity's UnityEngine.Rendering.CommandBuffer (engine stand-in, not Unity's code; it draws nothing).
// Each call appends a CommandBuffer.Command to `commands` (stand-in only, in call order);
// ScriptableRenderContext.ExecuteCommandBuffer carries them out. Clear empties the list.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public class CommandBuffer
    {
        /// <summary>Stand-in only: what a recorded command does.</summary>
        public enum CommandKind
        {
            SetRenderTarget,
            ClearRenderTarget,
            SetGlobalVector,
            SetViewProjectionMatrices,
            DrawRenderer
        }

        /// <summary>Stand-in only: one recorded command; the fields its kind uses are set.</summary>
        public sealed class Command
        {
            public CommandKind kind;
            public RenderTexture target;                          // SetRenderTarget
            public RenderBufferLoadAction loadAction;
            public RenderBufferStoreAction storeAction;
            public bool clearDepth;                               // ClearRenderTarget
            public bool clearColor;
            public Color backgroundColor;
            public int nameID;                                    // SetGlobalVector
            public Vector4 vector;
            public Matrix4x4 view;                                // SetViewProjectionMatrices
            public Matrix4x4 projection;
            public bool setInverseMatrices;
            public Renderer renderer;                             // DrawRenderer
            public Material material;
            public int submeshIndex;
            public int shaderPass;
        }

        private readonly List<Command> m_Commands = new List<Command>();

        public CommandBuffer()
        {
            name = "";
        }

        public string name { get; set; }

        /// <summary>Stand-in only: the commands recorded since the last Clear.</summary>
        public IReadOnlyList<Command> commands { get { return m_Commands; } }

        public void Clear() { m_Commands.Clear(); }

        public void SetRenderTarget(RenderTexture rt, RenderBufferLoadAction loadAction, RenderBufferStoreAction storeAction)
        {
            m_Commands.Add(new Command { kind = CommandKind.SetRenderTarget, target = rt, loadAction = loadAction, storeAction = storeAction });
        }

        public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor)
        {
            m_Commands.Add(new Command { kind = CommandKind.ClearRenderTarget, clearDepth = clearDepth, clearColor = clearColor, backgroundColor = backgroundColor });
        }

        public void SetGlobalVector(string name, Vector4 value) { SetGlobalVector(Shader.PropertyToID(name), value); }

        public void SetGlobalVector(int nameID, Vector4 value)
        {
            m_Commands.Add(new Command { kind = CommandKind.SetGlobalVector, nameID = nameID, vector = value });
        }

        public void SetViewProjectionMatrices(Matrix4x4 view, Matrix4x4 proj)
        {
            RecordViewProjection(view, proj, false);
        }

        internal void RecordViewProjection(Matrix4x4 view, Matrix4x4 proj, bool setInverseMatrices)
        {
            m_Commands.Add(new Command { kind = CommandKind.SetViewProjectionMatrices, view = view, projection = proj, setInverseMatrices = setInverseMatrices });
        }

        /// <summary>
        /// Nothing checks the renderer here, so a null one is recorded and later kept as a draw by
        /// ExecuteCommandBuffer. Unity's DrawRenderer throws ArgumentNullException for a null
        /// renderer.
        /// </summary>
        public void DrawRenderer(Renderer renderer, Material material, int submeshIndex = 0, int shaderPass = -1)
        {
            m_Commands.Add(new Command { kind = CommandKind.DrawRenderer, renderer = renderer, material = material, submeshIndex = submeshIndex, shaderPass = shaderPass });
        }
    }

    /// <summary>Hands out cleared command buffers and takes them back.</summary>
    public static class CommandBufferPool
    {
        private static readonly Stack<CommandBuffer> s_Free = new Stack<CommandBuffer>();

        public static CommandBuffer Get(string name)
        {
            CommandBuffer cmd = s_Free.Count > 0 ? s_Free.Pop() : new CommandBuffer();
            cmd.name = name;
            return cmd;
        }

        public static void Release(CommandBuffer buffer)
        {
            buffer.Clear();
            if (!s_Free.Contains(buffer))
                s_Free.Push(buffer);
        }

        internal static void ResetAll() { s_Free.Clear(); }
    }
}
