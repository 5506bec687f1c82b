/*
 * Marks a GameObject as a drop target for ExampleDragDropItem and sets whether placed objects turn
 * to the hit normal.
 */
using UnityEngine;

/// <summary>
/// Example script that can be used together with the UIDragDropItem class.
/// </summary>

[AddComponentMenu("NGUI/Examples/Drag and Drop Surface (Example)")]
public class ExampleDragDropSurface : MonoBehaviour
{
	public bool rotatePlacedObject = false;
}
