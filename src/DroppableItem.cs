using UnityEngine;

/// <summary>
/// You need to override OnDragDropRelease() function if you want the drop to do something.
/// </summary>
public class DroppableItem : UIDragDropItem
                             {
  protected override void OnDragDropRelease (GameObject surface)
  {
    if (surface != null) {
    }
    // Base call runs even when surface is null, so the item always returns to normal handling
    // after release.
    base.OnDragDropRelease(surface);
  }
}
