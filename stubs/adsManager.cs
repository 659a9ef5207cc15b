// Stand-in for the ad service (adsManager): it shows no ad; it logs and records each ad asked for.
// When a rewarded ad ends, the service sends "unlockItem" to the object Game (the example's
// "send Game unlockItem" does that).
using System.Collections.Generic;
using UnityEngine;

public class adsManager
{
    public static readonly adsManager Instance = new adsManager();
    public readonly List<string> shown = new List<string>();

    public void showAdmobIntertitial() => Show("interstitial");

    public void showAppLovin() => Show("AppLovin");

    void Show(string ad)
    {
        shown.Add(ad);
        Debug.Log("[ad] " + ad + " shown");
    }
}
