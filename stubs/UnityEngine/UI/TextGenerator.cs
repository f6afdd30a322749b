// Stand-in for Unity's UnityEngine TextGenerator, TextGenerationSettings, UICharInfo and UILineInfo
// (engine stand-in, not Unity's code). A plain monospace layout, upper-left aligned:
// - every visible character is one quad fontSize/2 wide and fontSize high, four vertices in the
//   order top-left, top-right, bottom-right, bottom-left; space and tab advance fontSize/2 with no
//   quad; '\n' makes no quad and starts a new line; lines are fontSize high;
// - with richText on, the tags <b> </b> <i> </i> <color=..> </color> <size=..> </size>
//   <material=..> </material> and <quad ..> make no quad and take no room; <color=#RRGGBB> or
//   <color=#RRGGBBAA> colours the quads up to its </color>, the other quads get settings.color;
//   size tags do not change the size, and a font is not needed;
// - with horizontalOverflow Wrap and generationExtents.x > 0 a line breaks before the word that
//   would pass that width (inside the word when it is the line's first);
// - origin: x = -pivot.x * extents.x is the left edge, y = (1 - pivot.y) * extents.y the top of
//   the first line (both 0 for zero extents); there is no vertical truncation and no best fit
//   (fontSizeUsedForBestFit is fontSize).
// characters holds one entry per character of the string (tags included, width 0) and lines
// one per line, with startCharIdx an index into the string given.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public FontStyle fontStyle;
        public bool richText;
        public bool resizeTextForBestFit;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
    }

    public struct UICharInfo
    {
        public Vector2 cursorPos;
        public float charWidth;
    }

    public struct UILineInfo
    {
        public int startCharIdx;
        public int height;
        public float topY;
    }

    public class TextGenerator
    {
        private const byte Glyph = 0, Blank = 1, Break = 2, Tag = 3;
        private static readonly string[] s_ClosedTags = { "<b>", "</b>", "<i>", "</i>", "</color>", "</size>", "</material>" };
        private static readonly string[] s_OpenTags = { "<color=", "<size=", "<material=", "<quad " };

        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<UICharInfo> m_Characters = new List<UICharInfo>();
        private readonly List<UILineInfo> m_Lines = new List<UILineInfo>();
        private float m_Width;
        private float m_Height;

        public IList<UIVertex> verts
        {
            get { return m_Verts.AsReadOnly(); }
        }

        public IList<UICharInfo> characters
        {
            get { return m_Characters.AsReadOnly(); }
        }

        public IList<UILineInfo> lines
        {
            get { return m_Lines.AsReadOnly(); }
        }

        public int fontSizeUsedForBestFit { get; private set; }

        public bool PopulateWithErrors(string str, TextGenerationSettings settings, GameObject context)
        {
            Populate(str, settings);
            return true;
        }

        /// <summary>The widest line, laid out without wrapping.</summary>
        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            settings.horizontalOverflow = HorizontalWrapMode.Overflow;
            Populate(str, settings);
            return m_Width;
        }

        /// <summary>Line count times fontSize, wrapped as the settings say; at least one line.</summary>
        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            Populate(str, settings);
            return m_Height;
        }

        private void Populate(string s, TextGenerationSettings settings)
        {
            s = s ?? "";
            int n = s.Length;
            int size = settings.fontSize;
            float adv = size / 2f;
            float maxWidth = settings.generationExtents.x;
            bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap && maxWidth > 0f;
            fontSizeUsedForBestFit = size;

            var kind = new byte[n];
            var lineOf = new int[n];
            var xOf = new float[n];
            var colorOf = new Color32[n];
            var colors = new List<Color32> { settings.color };
            var starts = new List<int> { 0 };
            var widths = new List<float>();
            int line = 0, lineStart = 0, wordStart = 0;
            float x = 0f;
            for (int i = 0; i < n; i++)
            {
                char ch = s[i];
                int tag = settings.richText ? TagLength(s, i) : 0;
                if (tag > 0)
                {
                    ApplyColorTag(s.Substring(i, tag), colors);
                    for (int k = i; k < i + tag; k++)
                    {
                        kind[k] = Tag;
                        lineOf[k] = line;
                        xOf[k] = x;
                    }
                    i += tag - 1;
                    continue;
                }
                if (ch == '\n')
                {
                    kind[i] = Break;
                    lineOf[i] = line;
                    xOf[i] = x;
                    widths.Add(x);
                    line++;
                    starts.Add(i + 1);
                    lineStart = wordStart = i + 1;
                    x = 0f;
                    continue;
                }
                if (ch == ' ' || ch == '\t')
                {
                    kind[i] = Blank;
                    lineOf[i] = line;
                    xOf[i] = x;
                    x += adv;
                    wordStart = i + 1;
                    continue;
                }
                if (wrap && x > 0f && x + adv > maxWidth + 1e-4f)
                {
                    // Moves the word begun on this line to the next one, or breaks before this
                    // character when the word is all the line has.
                    int newStart = wordStart > lineStart ? wordStart : i;
                    float shift = newStart < i ? xOf[newStart] : x;
                    widths.Add(shift);
                    line++;
                    for (int k = newStart; k < i; k++)
                    {
                        lineOf[k] = line;
                        xOf[k] -= shift;
                    }
                    x -= shift;
                    starts.Add(newStart);
                    lineStart = wordStart = newStart;
                }
                kind[i] = Glyph;
                lineOf[i] = line;
                xOf[i] = x;
                colorOf[i] = colors[colors.Count - 1];
                x += adv;
            }
            widths.Add(x);

            float left = -settings.pivot.x * settings.generationExtents.x;
            float top = (1f - settings.pivot.y) * settings.generationExtents.y;
            m_Verts.Clear();
            m_Characters.Clear();
            m_Lines.Clear();
            for (int l = 0; l < starts.Count; l++)
            {
                m_Lines.Add(new UILineInfo { startCharIdx = starts[l], height = size, topY = top - l * size });
            }
            for (int i = 0; i < n; i++)
            {
                float x0 = left + xOf[i];
                float y0 = top - lineOf[i] * size;
                bool advances = kind[i] == Glyph || kind[i] == Blank;
                m_Characters.Add(new UICharInfo { cursorPos = new Vector2(x0, y0), charWidth = advances ? adv : 0f });
                if (kind[i] != Glyph) continue;
                AddVert(x0, y0, colorOf[i], 0f, 1f);
                AddVert(x0 + adv, y0, colorOf[i], 1f, 1f);
                AddVert(x0 + adv, y0 - size, colorOf[i], 1f, 0f);
                AddVert(x0, y0 - size, colorOf[i], 0f, 0f);
            }
            m_Width = 0f;
            foreach (float w in widths) m_Width = Math.Max(m_Width, w);
            m_Height = starts.Count * size;
        }

        private void AddVert(float x, float y, Color32 color, float u, float v)
        {
            m_Verts.Add(new UIVertex { position = new Vector3(x, y, 0f), color = color, uv0 = new Vector2(u, v) });
        }

        /// <summary>The length of the rich-text tag starting at i, or 0 when none starts there.</summary>
        private static int TagLength(string s, int i)
        {
            if (s[i] != '<') return 0;
            ReadOnlySpan<char> rest = s.AsSpan(i);
            foreach (string t in s_ClosedTags)
            {
                if (rest.StartsWith(t, StringComparison.Ordinal)) return t.Length;
            }
            foreach (string t in s_OpenTags)
            {
                if (!rest.StartsWith(t, StringComparison.Ordinal)) continue;
                int end = s.IndexOf('>', i + t.Length);
                return end < 0 ? 0 : end - i + 1;
            }
            return 0;
        }

        private static void ApplyColorTag(string tag, List<Color32> colors)
        {
            if (tag == "</color>")
            {
                if (colors.Count > 1) colors.RemoveAt(colors.Count - 1);
                return;
            }
            if (!tag.StartsWith("<color=", StringComparison.Ordinal)) return;
            string value = tag.Substring(7, tag.Length - 8).Trim('"', '\'');
            Color32 c = colors[colors.Count - 1];
            if (value.Length == 7 || value.Length == 9)
            {
                if (value[0] == '#' && uint.TryParse(value.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uint hex))
                {
                    if (value.Length == 7) hex = (hex << 8) | 0xFF;
                    c = new Color32((byte)(hex >> 24), (byte)(hex >> 16), (byte)(hex >> 8), (byte)hex);
                }
            }
            colors.Add(c);
        }
    }
}
