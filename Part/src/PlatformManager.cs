using UnityEngine;

/// <summary>
/// The platform's services. The share, ad (promotion, offerwall) and billing SDKs that the game
/// uses on a phone can't run here, so this stands in for them: each call is logged, and restoring
/// purchases restores nothing.
/// </summary>
public class PlatformManager
{
    static PlatformManager _instance;

    public static PlatformManager Get()
    {
        if (_instance == null)
            _instance = new PlatformManager();
        return _instance;
    }

    public void ShowPromotion(string placement)
    {
        Debug.Log("Promotion not available: " + placement);
    }

    public static void SharePhoto(string name, string desc, string path)
    {
        Debug.Log("Share not available: " + name + " (" + path + ")");
    }

    public static void ShowOfferwall()
    {
        Debug.Log("Offerwall not available");
    }

    public void RestorePurchases()
    {
        Debug.Log("Billing not available: no purchases restored");
    }
}
