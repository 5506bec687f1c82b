/*
 * Sends a purchase for payId down the current platform's payment path and reports the result
 * through the success and fail callbacks. On iPhone it buys the product at index payId in
 * IOSPaymentManager's identifier list. In the Windows editor, and on Android in debug mode, it
 * reports success at once. Otherwise on Android it passes payItem[payId] to Adunion4Unity and
 * registers the callbacks with AdPayCallback. Any other platform calls neither callback.
 */
using System;
using UnityEngine;

sealed public class PaymentTool
{
    public static void PurchaseProduct(int payId,string position,Action sucessCallback,Action failCallback = null)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            IOSPaymentManager.instance.purchaseProduct(IOSPaymentManager.instance.productIdentifiers[payId],
                (string productIdentifiter, string re, int quantity) =>
                {
                    if (sucessCallback != null)
                        sucessCallback();
					PreviewLabs.PlayerPrefs.SetBool("IsPrice", true);
                },
                (string error) =>
                {
                    if(failCallback != null)
                        failCallback();
                }
                );
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (sucessCallback != null)
                sucessCallback();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (GameR.Instance.isAndroidDebug)
            {
                if (sucessCallback != null)
                    sucessCallback();
                return;
            }
            Adunion4Unity.Instance.Pay(payId, payItem[payId]);
            AdPayCallback.Instance.SetCallback(sucessCallback, failCallback);
        }
    }

    /// <summary>
    /// Indexed by payId, so valid ids run from 0 to 9.
    /// </summary>
    public static string[] payItem = { "fob0001", "fob0002", "fob0003", "fob0004", "fob0005", "fob0006", "fob0007", "fob0008", "fob0009", "fob0010" };
}
