// Stand-in for Unity's UnityEngine.UIVertex (engine stand-in, not Unity's code). uv0 is a Vector2, as
// in Unity's older UI versions.
namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }
}
