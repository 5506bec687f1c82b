/*
 * When released over an ExampleDragDropSurface, it spawns a copy of prefab as a child of that
 * surface at the last touched world point. It can turn the copy to face out of the hit surface,
 * and then destroys the dragged icon. Any other release falls back to the base behaviour.
 */
using UnityEngine;

/// <summary>
/// Example script showing how easy it is to create new draggable objects by simply deriving them from UIDragDropItem.
/// All this script does is move the attached object onto the surface it was dropped on, after changing its parent.
/// </summary>

[AddComponentMenu("NGUI/Examples/Drag and Drop Item (Example)")]
public class ExampleDragDropItem : UIDragDropItem
{
	/// <summary>
	/// Prefab object that will be instantiated on the DragDropContainer if it receives the OnDrop event.
	/// </summary>

	public GameObject prefab;

	protected override void OnDragDropRelease (GameObject surface)
	{
		// A null surface, or one without ExampleDragDropSurface, skips placement.
		if (surface != null)
		{
			ExampleDragDropSurface dds = surface.GetComponent<ExampleDragDropSurface>();

			if (dds != null)
			{
				// Create a copy of the prefab and make it a child of the new surface
				GameObject go = NGUITools.AddChild(dds.gameObject, prefab);
				
				// Set the copy's scale to match the prefab
				go.transform.localScale = dds.transform.localScale;

				// Set this object's position
				Transform t = go.transform;
				// UICamera.lastWorldPosition is the point the drop hit, so the copy lands where
				// the touch or cursor was released.
				t.position = UICamera.lastWorldPosition;

				// Should we rotate the object on the Z axis so that it's facing the forward?
				if (dds.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(90f, 0f, 0f);

				// Destroy this icon as it is no longer needed
				NGUITools.Destroy(gameObject);
				// Returning here skips base.OnDragDropRelease, since this object has just been
				// destroyed.
				return;
			}
		}

		// Re-enable the collider
		base.OnDragDropRelease(surface);
	}
}
