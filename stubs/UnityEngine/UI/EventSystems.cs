// Stand-in for Unity's UnityEngine.EventSystems PointerEventData, RaycastResult, EventSystem,
// IEventSystemHandler and IPointerClickHandler (engine stand-in, not Unity's code). Nothing raises
// events by itself: a run builds a PointerEventData and calls OnPointerClick.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public struct RaycastResult
    {
        public Vector3 worldPosition;
    }

    /// <summary>Only here so PointerEventData has Unity's constructor; it does nothing.</summary>
    public class EventSystem : MonoBehaviour
    {
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem)
        {
        }

        public RaycastResult pointerCurrentRaycast { get; set; }
    }
}
