// Stand-in for the ConsoliAds ad SDK: it shows no ad, it only logs each request.
using UnityEngine;

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();

    public void initialize(bool flag)
    {
        Debug.Log("ads: initialised");
    }

    public void ShowInterstitial(int placement)
    {
        Debug.Log("ads: interstitial " + placement + " asked for");
    }
}
