// Stand-in for the iOS in-app purchase manager: prints the call and answers unpaid (fail callback) unless Adunion4Unity.paid.
using System;

public class IOSPaymentManager
{
    public static IOSPaymentManager instance = new IOSPaymentManager();

    // Indexed by PaymentTool's pay id (0..9).
    public string[] productIdentifiers = { "product0", "product1", "product2", "product3", "product4", "product5", "product6", "product7", "product8", "product9" };

    public void purchaseProduct(string productIdentifier, Action<string, string, int> success, Action<string> fail)
    {
        Console.WriteLine("[platform] IOSPaymentManager.purchaseProduct(" + productIdentifier + ") -> " + (Adunion4Unity.paid ? "paid" : "unpaid"));
        if (Adunion4Unity.paid)
        {
            if (success != null)
                success(productIdentifier, string.Empty, 1);
        }
        else if (fail != null)
            fail("unpaid");
    }
}
