// Stand-in for Unity's UnityEngine.Shader (engine stand-in, not Unity's code; it draws nothing).
// A shader here is a name and a list of pass names. The global shader values live in plain
// dictionaries keyed by property id; the GetGlobal* members read them back.
// RenderPipelineManager.ResetAll clears the globals (not the ids).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        private static readonly Dictionary<int, float> s_Floats = new Dictionary<int, float>();
        private static readonly Dictionary<int, Vector4> s_Vectors = new Dictionary<int, Vector4>();
        private static readonly Dictionary<int, Matrix4x4> s_Matrices = new Dictionary<int, Matrix4x4>();
        private static readonly Dictionary<int, Texture> s_Textures = new Dictionary<int, Texture>();

        private readonly string[] m_Passes;

        /// <summary>Stand-in only (Unity loads shaders from assets): a shader with these passes.</summary>
        public Shader(string name, params string[] passNames)
        {
            this.name = name;
            m_Passes = passNames ?? new string[0];
        }

        internal int FindPass(string passName)
        {
            for (int i = 0; i < m_Passes.Length; i++)
            {
                if (string.Equals(m_Passes[i], passName, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public static int PropertyToID(string name)
        {
            lock (s_Ids)
            {
                if (!s_Ids.TryGetValue(name, out int id))
                {
                    // Ids here count up from 1 in the order names are first asked for: the first
                    // name gets 1 and the next new name gets 2. ClearGlobals leaves them in place.
                    // Unity's ids are opaque numbers that can differ between runs, so no code
                    // should depend on these values.
                    id = s_Ids.Count + 1;
                    s_Ids.Add(name, id);
                }
                return id;
            }
        }

        public static void SetGlobalFloat(string name, float value) { SetGlobalFloat(PropertyToID(name), value); }
        public static void SetGlobalFloat(int nameID, float value) { s_Floats[nameID] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { SetGlobalVector(PropertyToID(name), value); }
        public static void SetGlobalVector(int nameID, Vector4 value) { s_Vectors[nameID] = value; }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { SetGlobalMatrix(PropertyToID(name), value); }
        public static void SetGlobalMatrix(int nameID, Matrix4x4 value) { s_Matrices[nameID] = value; }
        public static void SetGlobalTexture(string name, Texture value) { SetGlobalTexture(PropertyToID(name), value); }
        public static void SetGlobalTexture(int nameID, Texture value) { s_Textures[nameID] = value; }

        public static float GetGlobalFloat(string name) { return GetGlobalFloat(PropertyToID(name)); }
        public static float GetGlobalFloat(int nameID) { return s_Floats.TryGetValue(nameID, out float v) ? v : 0f; }
        public static Vector4 GetGlobalVector(string name) { return GetGlobalVector(PropertyToID(name)); }
        public static Vector4 GetGlobalVector(int nameID) { return s_Vectors.TryGetValue(nameID, out Vector4 v) ? v : new Vector4(0f, 0f, 0f, 0f); }
        public static Matrix4x4 GetGlobalMatrix(string name) { return GetGlobalMatrix(PropertyToID(name)); }
        public static Matrix4x4 GetGlobalMatrix(int nameID) { return s_Matrices.TryGetValue(nameID, out Matrix4x4 v) ? v : Matrix4x4.identity; }
        public static Texture GetGlobalTexture(string name) { return GetGlobalTexture(PropertyToID(name)); }
        public static Texture GetGlobalTexture(int nameID) { return s_Textures.TryGetValue(nameID, out Texture v) ? v : null; }

        internal static void ClearGlobals()
        {
            s_Floats.Clear();
            s_Vectors.Clear();
            s_Matrices.Clear();
            s_Textures.Clear();
        }
    }
}
