using UnityEngine.EventSystems;

/// <summary>
/// Interface for Pointer Hover Events
/// </summary>
public interface IGvrPointerHoverHandler : IEventSystemHandler
{
    /// <summary>
    /// Called by a BaseInputModule when a GameObject may be hovered over by a pointer.
    /// </summary>
    void OnGvrPointerHover(PointerEventData eventData);
}
