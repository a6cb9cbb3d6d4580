// Stand-in for the in-app billing plugin: there is no store here, so every purchase answers unpaid
// (PurchaseCanceled). No setting or start makes it pay. See README.
using System;

public interface IGSSInAppPurchases
{
    void PurchaseSuccessful(string sku);
    void PurchaseCanceled(string sku);
}

public static class PELDERIXInAppPurchases
{
    public static void PurchaseItem(string sku, IGSSInAppPurchases listener)
    {
        Console.WriteLine("purchases: " + sku + " not paid (no store here)");
        listener.PurchaseCanceled(sku);
    }
}
