// Stand-in for Unity's UnityEngine.UI Text (engine stand-in, not Unity's code). Layout comes from the
// stand-in TextGenerator (monospace, upper-left aligned). With no font the mesh stays empty, as in
// Unity; preferred sizes do not need one.
using System;

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        [SerializeField] protected string m_Text = "";
        [SerializeField] private Font m_Font;
        [SerializeField] private int m_FontSize = 14;
        [SerializeField] private FontStyle m_FontStyle = FontStyle.Normal;
        [SerializeField] private bool m_RichText = true;
        [SerializeField] private bool m_BestFit;
        [SerializeField] private HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;

        /// <summary>While true, a font texture rebuild does not mark this graphic dirty again.</summary>
        [NonSerialized] protected bool m_DisableFontTextureRebuiltCallback = false;

        private TextGenerator m_TextCache;
        private TextGenerator m_TextCacheForLayout;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    if (string.IsNullOrEmpty(m_Text)) return;
                    m_Text = "";
                    SetVerticesDirty();
                }
                else if (m_Text != value)
                {
                    m_Text = value;
                    SetVerticesDirty();
                }
            }
        }

        public Font font
        {
            get { return m_Font; }
            set
            {
                if (m_Font == value) return;
                m_Font = value;
                SetVerticesDirty();
            }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            set { SetField(ref m_FontSize, value); }
        }

        public FontStyle fontStyle
        {
            get { return m_FontStyle; }
            set { SetField(ref m_FontStyle, value); }
        }

        public bool supportRichText
        {
            get { return m_RichText; }
            set { SetField(ref m_RichText, value); }
        }

        public bool resizeTextForBestFit
        {
            get { return m_BestFit; }
            set { SetField(ref m_BestFit, value); }
        }

        public HorizontalWrapMode horizontalOverflow
        {
            get { return m_HorizontalOverflow; }
            set { SetField(ref m_HorizontalOverflow, value); }
        }

        /// <summary>
        /// Fixed at 1 in this stub, so every division by it changes nothing; Unity derives it from
        /// the canvas scale factor.
        /// </summary>
        public float pixelsPerUnit
        {
            get { return 1f; }
        }

        public TextGenerator cachedTextGenerator
        {
            get { return m_TextCache ?? (m_TextCache = new TextGenerator()); }
        }

        public TextGenerator cachedTextGeneratorForLayout
        {
            get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); }
        }

        public virtual float preferredWidth
        {
            get { return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; }
        }

        public virtual float preferredHeight
        {
            get
            {
                var settings = GetGenerationSettings(new Vector2(GetPixelAdjustedRect().size.x, 0f));
                return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, settings) / pixelsPerUnit;
            }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                font = m_Font,
                color = color,
                fontSize = m_FontSize,
                fontStyle = m_FontStyle,
                richText = m_RichText,
                resizeTextForBestFit = m_BestFit,
                horizontalOverflow = m_HorizontalOverflow,
                generationExtents = extents,
                pivot = rectTransform.pivot
            };
        }

        /// <summary>One quad per generated glyph, in the rect's local units.</summary>
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            if (font == null) return;
            m_DisableFontTextureRebuiltCallback = true;
            cachedTextGenerator.PopulateWithErrors(m_Text, GetGenerationSettings(rectTransform.rect.size), gameObject);
            var verts = cachedTextGenerator.verts;
            var quad = new UIVertex[4];
            for (int i = 0; i + 3 < verts.Count; i += 4)
            {
                for (int k = 0; k < 4; k++)
                {
                    quad[k] = verts[i + k];
                    quad[k].position = quad[k].position / pixelsPerUnit;
                }
                toFill.AddUIVertexQuad(quad);
            }
            m_DisableFontTextureRebuiltCallback = false;
        }

        private void SetField<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            SetVerticesDirty();
        }
    }
}
