// Stand-in for Unity's UnityEngine.UI VertexHelper and IMeshModifier (engine stand-in, not Unity's
// code). Quads are kept as four vertices each; there is no index buffer.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        private readonly List<UIVertex> m_Vertices = new List<UIVertex>();

        public int currentVertCount
        {
            get { return m_Vertices.Count; }
        }

        public void Clear()
        {
            m_Vertices.Clear();
        }

        /// <summary>Adds the four vertices of a quad in the order given.</summary>
        public void AddUIVertexQuad(UIVertex[] verts)
        {
            for (int i = 0; i < 4; i++) m_Vertices.Add(verts[i]);
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i)
        {
            vertex = m_Vertices[i];
        }

        public void SetUIVertex(UIVertex vertex, int i)
        {
            m_Vertices[i] = vertex;
        }

        /// <summary>Stand-in only: a copy of the vertices, four per quad.</summary>
        public List<UIVertex> GetVertices()
        {
            return new List<UIVertex>(m_Vertices);
        }
    }

    public interface IMeshModifier
    {
        void ModifyMesh(VertexHelper verts);
    }
}
