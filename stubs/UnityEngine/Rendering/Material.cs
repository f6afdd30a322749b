// Stand-in for Unity's UnityEngine.Material (engine stand-in, not Unity's code; it draws nothing).
// Keeps its shader, the enabled keywords and the disabled pass names.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly HashSet<string> m_Keywords = new HashSet<string>();
        private readonly HashSet<string> m_DisabledPasses = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Material(Shader shader)
        {
            this.shader = shader;
            name = "";
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Keywords.UnionWith(source.m_Keywords);
            m_DisabledPasses.UnionWith(source.m_DisabledPasses);
        }

        public Shader shader { get; set; }

        public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }

        public void SetShaderPassEnabled(string passName, bool enabled)
        {
            if (enabled)
                m_DisabledPasses.Remove(passName);
            else
                m_DisabledPasses.Add(passName);
        }

        public bool GetShaderPassEnabled(string passName) { return !m_DisabledPasses.Contains(passName); }

        /// <summary>Index of the shader's pass with this name, -1 when the shader has none.</summary>
        public int FindPass(string passName) { return shader == null ? -1 : shader.FindPass(passName); }
    }
}
