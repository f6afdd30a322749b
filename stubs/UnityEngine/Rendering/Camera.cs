// Stand-in for Unity's UnityEngine.Camera (engine stand-in, not Unity's code; it renders nothing).
// Holds the camera settings and works out the view and projection matrices from its transform
// and fields. RenderPipelineManager.RenderFrame hands the enabled cameras to beginFrameRendering.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [SerializeField] private RenderingPath m_RenderingPath = RenderingPath.UsePlayerSettings;
        [SerializeField] private CameraClearFlags m_ClearFlags = CameraClearFlags.Skybox;
        [SerializeField] private DepthTextureMode m_DepthTextureMode = DepthTextureMode.None;
        [SerializeField] private bool m_OcclusionCulling = true;
        [SerializeField] private bool m_Orthographic;
        [SerializeField] private float m_OrthographicSize = 5f;
        [SerializeField] private float m_Depth;
        [SerializeField] private float m_Aspect;
        [SerializeField] private float m_NearClipPlane = 0.3f;
        [SerializeField] private float m_FarClipPlane = 1000f;

        public RenderingPath renderingPath { get { return m_RenderingPath; } set { m_RenderingPath = value; } }
        public CameraClearFlags clearFlags { get { return m_ClearFlags; } set { m_ClearFlags = value; } }
        public DepthTextureMode depthTextureMode { get { return m_DepthTextureMode; } set { m_DepthTextureMode = value; } }
        public bool useOcclusionCulling { get { return m_OcclusionCulling; } set { m_OcclusionCulling = value; } }
        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
        public float depth { get { return m_Depth; } set { m_Depth = value; } }
        public float nearClipPlane { get { return m_NearClipPlane; } set { m_NearClipPlane = value; } }
        public float farClipPlane { get { return m_FarClipPlane; } set { m_FarClipPlane = value; } }

        /// <summary>Width over height; until set it follows the screen, as in Unity.</summary>
        public float aspect
        {
            get
            {
                if (m_Aspect > 0f)
                    return m_Aspect;
                return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f;
            }
            set { m_Aspect = value; }
        }

        /// <summary>World to view space: the inverse of the unscaled transform, z negated (view space looks down -z).</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Matrix4x4 m = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
                m.m20 = -m.m20;
                m.m21 = -m.m21;
                m.m22 = -m.m22;
                m.m23 = -m.m23;
                return m;
            }
        }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                float a = aspect, n = m_NearClipPlane, f = m_FarClipPlane;
                float s = m_OrthographicSize;
                return Matrix4x4.Ortho(-s * a, s * a, -s, s, n, f);
            }
        }
    }
}
