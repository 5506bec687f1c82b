/*
 * Each time the object is enabled, restarts from the beginning every NGUI tween on it or its
 * children that plays once and has stopped, so a reopened pack animates again.
 */
using UnityEngine;

/// <summary>
/// 大礼包动画
/// </summary>
public class BuyBigGiftPacksTween : MonoBehaviour
{
    public UITweener[] uitween;
    public bool OneTime;

    public void OnEnable()
    {
        uitween = GetComponentsInChildren<UITweener>();
        for (int i = 0; i < uitween.Length; i++)
        {
            if (!uitween[i].enabled && uitween[i].style == UITweener.Style.Once)
            {
                uitween[i].enabled = true;
                uitween[i].ResetToBeginning();
            }
        }
    }
}
