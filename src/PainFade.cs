/*
 * Shows a flash of one colour that fades out. FadeIn builds a one-pixel texture and attaches it as
 * a GUITexture at the screen centre on painFadeObj. DoFade then lowers alpha to zero over
 * fadeLength seconds before destroying this component's GameObject and the texture.
 */
using UnityEngine;
using System.Collections;

public class PainFade : MonoBehaviour {

	[HideInInspector]
	public GameObject painFadeObj;
	public void FadeIn(Color color,float fadeLength)
	{
		Texture2D preFadeTexture = new Texture2D(1, 1);
		preFadeTexture.SetPixel(0, 0, color);
		preFadeTexture.Apply();
		
		
		painFadeObj.layer = 14;
		painFadeObj.AddComponent<GUITexture>();
		painFadeObj.transform.position = new Vector3(0.5f, 0.5f, 1000);
		painFadeObj.guiTexture.texture = preFadeTexture;
		
		StartCoroutine(DoFade(fadeLength, true));
	}
	IEnumerator DoFade(float fadeLength, bool destroyTexture)
	{
		Vector4 changingColor = guiTexture.color;
		changingColor.w = 0f;
		guiTexture.color = changingColor;
		float timePassed = 0;
		while (timePassed < fadeLength)
		{
			timePassed += Time.deltaTime;
			// Alpha falls linearly from 1 to 0; with fadeLength 2, it is 0.75 after 0.5 seconds.
			changingColor.w = Mathf.InverseLerp(fadeLength, 0f, timePassed);
			guiTexture.color = changingColor;
			yield return 0;
		}
		Destroy(gameObject);
		// if destroy texture is set to true, get rid of it so that we dont have hanging object in memory
		if (destroyTexture)
			Destroy(guiTexture.texture);

	}
}
