/*
 * Downloads an image from url when the object starts and, if one arrives, shows it on the
 * UITexture at its pixel size; the downloaded texture is destroyed together with the object.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(UITexture))]
public class DownloadTexture : MonoBehaviour
{
    public string url = "http://www.yourwebsite.com/logo.png";

    private Texture2D mTex;

    IEnumerator Start()
    {
        WWW www = new WWW(url);
        yield return www;

        mTex = www.texture;
        if (mTex != null)
        {
            UITexture tex = GetComponent<UITexture>();
            tex.mainTexture = mTex;
            tex.MakePixelPerfect();
        }
        www.Dispose();
    }

    void OnDestroy()
    {
        if (mTex != null)
            Destroy(mTex);
    }
}
