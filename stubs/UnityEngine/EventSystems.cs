// Stand-in for the Unity engine: UnityEngine.EventSystems and UnityEngine.Events (types the scripts name).
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public class PointerEventData { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
