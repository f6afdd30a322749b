// Stand-in for Unity's UnityEngine.RenderTexture (engine stand-in, not Unity's code; it holds no pixels).
// GetTemporary makes a texture and keeps it in RenderTexture.heldTemporaries until ReleaseTemporary,
// so a run can see what is held and what was given back. RenderPipelineManager.ResetAll empties it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        private static readonly List<RenderTexture> s_Held = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        /// <summary>Stand-in only: the temporaries taken with GetTemporary and not yet released.</summary>
        public static IReadOnlyList<RenderTexture> heldTemporaries { get { return s_Held; } }

        /// <summary>Depth buffer bits.</summary>
        public int depth { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;

        public bool Create()
        {
            return true;
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0)
        {
            RenderTexture rt = new RenderTexture(width, height, depthBuffer);
            rt.name = "TempBuffer " + width + "x" + height;
            s_Held.Add(rt);
            return rt;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            s_Held.Remove(temp);
        }

        internal static void ReleaseAllTemporaries()
        {
            s_Held.Clear();
        }
    }
}
