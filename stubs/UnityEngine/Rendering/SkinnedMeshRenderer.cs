// Stand-in for Unity's UnityEngine.SkinnedMeshRenderer (engine stand-in, not Unity's code; it draws nothing).
// There is no mesh or skinning: bounds is the world box around localBounds' 8 corners taken
// through transform.localToWorldMatrix.

namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        [SerializeField]
        private Bounds m_LocalBounds;

        public Bounds localBounds
        {
            get { return m_LocalBounds; }
            set { m_LocalBounds = value; }
        }

        internal override Bounds WorldBounds()
        {
            Matrix4x4 m = transform.localToWorldMatrix;
            Vector3 c = m_LocalBounds.center;
            Vector3 e = m_LocalBounds.extents;
            Vector3 min = Vector3.zero, max = Vector3.zero;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = new Vector3(
                    c.x + ((i & 1) == 0 ? -e.x : e.x),
                    c.y + ((i & 2) == 0 ? -e.y : e.y),
                    c.z + ((i & 4) == 0 ? -e.z : e.z));
                Vector3 p = m.MultiplyPoint(corner);
                if (i == 0)
                {
                    min = p;
                    max = p;
                    continue;
                }
                min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
                max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
    }
}
