// Stand-in for the SDK's payment callback receiver: SetCallback answers the purchase Adunion4Unity.Pay left pending, unpaid (fail) unless Adunion4Unity.paid.
using System;

public class AdPayCallback
{
    static AdPayCallback instance;

    public static AdPayCallback Instance
    {
        get
        {
            if (instance == null)
                instance = new AdPayCallback();
            return instance;
        }
    }

    public void SetCallback(Action success, Action fail)
    {
        Adunion4Unity sdk = Adunion4Unity.Instance;
        if (!sdk.pending)
        {
            Console.WriteLine("[platform] AdPayCallback.SetCallback() (no purchase pending)");
            return;
        }
        sdk.pending = false;
        Console.WriteLine("[platform] AdPayCallback.SetCallback() -> " + (Adunion4Unity.paid ? "paid" : "unpaid"));
        Action answer = Adunion4Unity.paid ? success : fail;
        if (answer != null)
            answer();
    }
}
