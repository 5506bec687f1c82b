/*
 * Shows healthGui as GUIText, repositioned each frame as a fraction of screen size; a
 * 1920-pixel-wide screen times 0.0425 gives an 81.6 px offset.
 */
using UnityEngine;

public class HealthText : MonoBehaviour
{
	public float healthGui;

	public Color textColor;

	public float horizontalOffset = 0.0425f;

	public float verticalOffset = 0.075f;

	private void Start()
	{
		guiText.material.color = textColor;
	}

	private void Update()
	{
		guiText.text = "Health : " + healthGui;
		guiText.pixelOffset = new Vector2((float)Screen.width * horizontalOffset, (float)Screen.height * verticalOffset);
	}
}
