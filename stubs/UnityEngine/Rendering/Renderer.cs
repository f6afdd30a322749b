// Stand-in for Unity's UnityEngine.Renderer (engine stand-in, not Unity's code; it draws nothing).
// materials hands out per-renderer copies, made the first time a slot is read through it (as Unity
// does); sharedMaterials sets up and reads the originals. bounds is the renderer's world box.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField]
        private Material[] m_Materials = new Material[0];
        // The copies this renderer made or was given through materials; a clone starts with none.
        private readonly HashSet<Material> m_Owned = new HashSet<Material>();

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                {
                    Material m = m_Materials[i];
                    if (m == null || m_Owned.Contains(m))
                        continue;
                    Material copy = new Material(m);
                    copy.name = m.name + " (Instance)";
                    m_Materials[i] = copy;
                    m_Owned.Add(copy);
                }
                return (Material[])m_Materials.Clone();
            }
            set
            {
                sharedMaterials = value;
                foreach (Material m in m_Materials)
                {
                    if (m != null)
                        m_Owned.Add(m);
                }
            }
        }

        public Bounds bounds { get { return WorldBounds(); } }

        // A plain renderer has no mesh: a zero-size box at its position.
        internal virtual Bounds WorldBounds()
        {
            return new Bounds(transform.position, Vector3.zero);
        }
    }
}
