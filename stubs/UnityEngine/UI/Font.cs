// Stand-in for Unity's UnityEngine Font, CharacterInfo, FontStyle and HorizontalWrapMode (engine
// stand-in, not Unity's code). The font has no atlas: every character is the same glyph, covering
// uv (0,0)..(1,1) with a glyphHeight of 2 pixels, and the layout (TextGenerator) never consults it.
namespace UnityEngine
{
    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }

    public enum HorizontalWrapMode
    {
        Wrap,
        Overflow
    }

    public struct CharacterInfo
    {
        public Vector2 uvBottomLeft { get; set; }
        public Vector2 uvBottomRight { get; set; }
        public Vector2 uvTopLeft { get; set; }
        public Vector2 uvTopRight { get; set; }
        public int glyphHeight { get; set; }
    }

    public class Font : Object
    {
        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }

        /// <summary>Characters are always available; nothing to request.</summary>
        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = new CharacterInfo
            {
                uvBottomLeft = new Vector2(0f, 0f),
                uvBottomRight = new Vector2(1f, 0f),
                uvTopLeft = new Vector2(0f, 1f),
                uvTopRight = new Vector2(1f, 1f),
                glyphHeight = 2
            };
            return true;
        }
    }
}
