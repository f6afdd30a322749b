// Stand-in for Unity's UnityEngine Texture, Texture2D, Sprite and Mesh (engine stand-in, not Unity's
// code). A Texture2D keeps RGBA32 pixels in memory, row by row from the bottom (index y * width + x);
// they start transparent black, SetPixel writes them at once and Apply has nothing left to do.
// Coordinates outside the texture repeat, as with Unity's default wrap mode.
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        private readonly Color32[] m_Pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_Pixels = new Color32[width * height];
        }

        public void SetPixel(int x, int y, Color color)
        {
            m_Pixels[Index(x, y)] = color;
        }

        public Color GetPixel(int x, int y)
        {
            return m_Pixels[Index(x, y)];
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])m_Pixels.Clone();
        }

        public void Apply()
        {
        }

        private int Index(int x, int y)
        {
            x %= width;
            y %= height;
            if (x < 0) x += width;
            if (y < 0) y += height;
            return y * width + x;
        }
    }

    public class Sprite : Object
    {
        private Sprite()
        {
        }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        /// <summary>The pivot (0..1 of the rect) is not kept: nothing reads it.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    /// <summary>Only a type here: the one caller (an obsolete IMeshModifier overload) uses no member.</summary>
    public class Mesh : Object
    {
    }
}
