// Stand-in for Unity's UnityEngine.UI Image (engine stand-in, not Unity's code). Its mesh is the
// plain Graphic quad over the rect; the sprite is kept but not sampled.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        [SerializeField] private Sprite m_Sprite;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set
            {
                if (m_Sprite == value) return;
                m_Sprite = value;
                SetVerticesDirty();
            }
        }
    }
}
