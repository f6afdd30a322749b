// Stand-in for Unity's UnityEngine.UI Graphic and MaskableGraphic (engine stand-in, not Unity's code).
// There is no canvas: SetVerticesDirty queues the graphic, and EngineLoop.Tick calls RebuildDirty,
// which fills a VertexHelper through OnPopulateMesh, runs every IMeshModifier on the GameObject and
// keeps the result in the stand-in-only property `vertices`.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : MonoBehaviour
    {
        private static readonly List<Graphic> s_Dirty = new List<Graphic>();

        [SerializeField] protected Color m_Color = Color.white;

        private bool m_VertsDirty;
        private readonly List<UIVertex> m_Vertices = new List<UIVertex>();

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color.Equals(value)) return;
                m_Color = value;
                SetVerticesDirty();
            }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        /// <summary>
        /// Stand-in only: the vertices of the last rebuild (OnPopulateMesh, then the IMeshModifiers),
        /// in the graphic's local units. Empty until the first EngineLoop.Tick after the graphic is
        /// marked dirty, and emptied when it is disabled.
        /// </summary>
        public List<UIVertex> vertices
        {
            get { return m_Vertices; }
        }

        /// <summary>Queues the graphic for the next rebuild. Inactive ones are dropped then.</summary>
        public virtual void SetVerticesDirty()
        {
            if (m_VertsDirty) return;
            m_VertsDirty = true;
            s_Dirty.Add(this);
        }

        protected virtual void OnEnable()
        {
            SetVerticesDirty();
        }

        protected virtual void OnDisable()
        {
            m_VertsDirty = false;
            s_Dirty.Remove(this);
            m_Vertices.Clear();
        }

        /// <summary>The default mesh: one quad over the rect in the graphic's colour.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = GetPixelAdjustedRect();
            Color32 c = color;
            vh.Clear();
            vh.AddUIVertexQuad(new[]
            {
                new UIVertex { position = new Vector3(r.x, r.y + r.height, 0f), color = c, uv0 = new Vector2(0f, 1f) },
                new UIVertex { position = new Vector3(r.x + r.width, r.y + r.height, 0f), color = c, uv0 = new Vector2(1f, 1f) },
                new UIVertex { position = new Vector3(r.x + r.width, r.y, 0f), color = c, uv0 = new Vector2(1f, 0f) },
                new UIVertex { position = new Vector3(r.x, r.y, 0f), color = c, uv0 = new Vector2(0f, 0f) },
            });
        }

        /// <summary>No canvas and no pixel-perfect mode: the rect as it is.</summary>
        public Rect GetPixelAdjustedRect()
        {
            return rectTransform.rect;
        }

        public Vector2 PixelAdjustPoint(Vector2 point)
        {
            return point;
        }

        /// <summary>
        /// Called by EngineLoop.Tick after LateUpdate. Graphics dirtied while this runs wait for the
        /// next frame. Like Unity, every IMeshModifier component is run, enabled or not. An
        /// exception is logged and the vertices made so far are kept.
        /// </summary>
        internal static void RebuildDirty()
        {
            if (s_Dirty.Count == 0) return;
            Graphic[] batch = s_Dirty.ToArray();
            s_Dirty.Clear();
            foreach (Graphic g in batch)
            {
                g.m_VertsDirty = false;
                if (g == null || !g.isActiveAndEnabled) continue;
                var vh = new VertexHelper();
                try
                {
                    g.OnPopulateMesh(vh);
                    foreach (IMeshModifier modifier in g.GetComponents<IMeshModifier>())
                    {
                        modifier.ModifyMesh(vh);
                    }
                }
                catch (Exception e)
                {
                    // As with other script code, the exception is logged and the frame goes on.
                    Debug.LogError(e.ToString());
                }
                g.m_Vertices.Clear();
                g.m_Vertices.AddRange(vh.GetVertices());
            }
        }

        internal static void ResetAll()
        {
            foreach (Graphic g in s_Dirty) g.m_VertsDirty = false;
            s_Dirty.Clear();
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
