// Stand-in for URP's UnityEngine.Rendering.Universal RenderingUtils and ShadowUtils (engine stand-in, not Unity's code; draws nothing).

namespace UnityEngine.Rendering.Universal
{
    public static class RenderingUtils
    {
        /// <summary>Records one SetViewProjectionMatrices command (with the flag) on cmd.</summary>
        public static void SetViewAndProjectionMatrices(CommandBuffer cmd, Matrix4x4 viewMatrix, Matrix4x4 projectionMatrix, bool setInverseMatrices)
        {
            cmd.RecordViewProjection(viewMatrix, projectionMatrix, setInverseMatrices);
        }
    }

    public static class ShadowUtils
    {
        /// <summary>A temporary render texture (see RenderTexture.heldTemporaries) with that depth.</summary>
        public static RenderTexture GetTemporaryShadowTexture(int width, int height, int bits)
        {
            return RenderTexture.GetTemporary(width, height, bits);
        }
    }
}
