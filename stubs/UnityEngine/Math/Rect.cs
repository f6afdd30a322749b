// Stand-in for Unity's Rect (engine stand-in maths, not Unity's code).
using System.Globalization;

namespace UnityEngine
{
    public struct Rect
    {
        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; }
        public float height { get; set; }

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// These are read-only here; in Unity each also has a setter, and setting xMin there moves
        /// only the left edge, keeping xMax by changing width.
        /// </summary>
        public float xMin => x;
        public float yMin => y;
        public float xMax => x + width;
        public float yMax => y + height;
        public Vector2 size => new Vector2(width, height);

        public Vector2 center => new Vector2(x + width / 2f, y + height / 2f);

        // Strict: rects that only touch do not overlap.
        public bool Overlaps(Rect other)
        {
            return other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax;
        }

        // With allowInverse, a rect with negative width or height is first flipped to positive.
        public bool Overlaps(Rect other, bool allowInverse)
        {
            if (!allowInverse)
            {
                return Overlaps(other);
            }
            return Flipped(this).Overlaps(Flipped(other));
        }

        private static Rect Flipped(Rect r)
        {
            if (r.width < 0f)
            {
                r.x += r.width;
                r.width = -r.width;
            }
            if (r.height < 0f)
            {
                r.y += r.height;
                r.height = -r.height;
            }
            return r;
        }

        public override string ToString()
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            return "(x:" + x.ToString("F2", c) + ", y:" + y.ToString("F2", c) + ", width:" + width.ToString("F2", c)
                + ", height:" + height.ToString("F2", c) + ")";
        }
    }
}
