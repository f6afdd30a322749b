// Stand-in for Unity's UnityEngine.Light (engine stand-in, not Unity's code; it lights nothing).
// Only a component: the callers read its transform.

namespace UnityEngine
{
    public class Light : Behaviour
    {
    }
}
