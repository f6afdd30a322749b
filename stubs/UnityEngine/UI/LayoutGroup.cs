// Stand-in for Unity's UnityEngine.UI LayoutGroup (engine stand-in, not Unity's code). Unity's is
// abstract with padding, alignment and child-size rules; this one is concrete and does one thing:
// each time it is enabled (OnEnable) it stacks its active children top to bottom in its own rect,
// the first child's top edge on the rect's top and each next child directly under the one before
// (by RectTransform rect height, no spacing). Only localPosition.y changes. So toggling enabled
// off and on lays the children out again.
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class LayoutGroup : MonoBehaviour
    {
        protected virtual void OnEnable()
        {
            var own = transform as RectTransform;
            float top = own != null ? own.rect.yMax : 0f;
            for (int i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i) as RectTransform;
                if (child == null || !child.gameObject.activeSelf) continue;
                float h = child.rect.height;
                Vector3 p = child.localPosition;
                child.localPosition = new Vector3(p.x, top - (1f - child.pivot.y) * h, p.z);
                top -= h;
            }
        }
    }
}
