// Stand-in for the maker's ad and billing plug-ins (Dordevel): services, not rebuilt. DordevelAds
// has no ad ready. The Purchaser answers unpaid: it calls ShopController.HandleFailedPurchase;
// only a test's own call to AnswerPaidForTest makes it answer paid (HandleSuccessPurchase).
using System;

namespace Dordevel
{
    public static class DordevelAds
    {
        public static bool isAdReady { get { return false; } }

        public static void ShowAd() { Console.WriteLine("Ads: Dordevel ad shown"); }
    }
}

namespace Dordevel.Purchasing
{
    public class Purchaser
    {
        static Purchaser sInstance;
        bool mPaid;

        public static Purchaser GetInsance()
        {
            if (sInstance == null) sInstance = new Purchaser();
            return sInstance;
        }

        public void AnswerPaidForTest(bool paid) { mPaid = paid; }

        public void BuyProductID(string productId)
        {
            Console.WriteLine("Billing: buy " + productId + (mPaid ? ": paid" : ": not paid"));
            if (mPaid) ShopController.GetInstance().HandleSuccessPurchase(productId);
            else ShopController.GetInstance().HandleFailedPurchase(productId);
        }

        public void RestorePurchases() { Console.WriteLine("Billing: restore purchases: nothing to restore"); }
    }
}
