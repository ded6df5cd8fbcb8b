// Stand-in for the ad services: it logs what would be shown and shows nothing.
using UnityEngine;

public static class AdMob
{
    public static void showInterstitial()
    {
        Debug.Log("AdMob: interstitial");
    }
}

public static class AdNetwork
{
    public static void showChartboost(string location)
    {
        Debug.Log("AdNetwork: Chartboost " + location);
    }
}
