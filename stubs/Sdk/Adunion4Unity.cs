// Stand-in for the Adunion4Unity Android ad/billing SDK: prints each call; a purchase stays pending until AdPayCallback.SetCallback answers it.
using System;

public class Adunion4Unity
{
    static Adunion4Unity instance;

    // Only test code sets this; when true, purchases answer paid (success callback) instead of unpaid (fail callback).
    public static bool paid;

    internal bool pending;

    public static Adunion4Unity Instance
    {
        get
        {
            if (instance == null)
                instance = new Adunion4Unity();
            return instance;
        }
    }

    public void Pay(int payId, string payItem)
    {
        Console.WriteLine("[platform] Adunion4Unity.Pay(" + payId + ", " + payItem + ")");
        pending = true;
    }

    public void CloseBanner()
    {
        Console.WriteLine("[platform] Adunion4Unity.CloseBanner()");
    }
}
