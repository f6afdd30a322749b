// Stand-in for Unity's UnityEngine.GL (engine stand-in, not Unity's code; it draws nothing).
// There is no graphics API to adapt to, so the GPU projection is the projection as given.

namespace UnityEngine
{
    public static class GL
    {
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture)
        {
            return proj;
        }
    }
}
