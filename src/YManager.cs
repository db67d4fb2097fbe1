using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Ads, store pages and exit, called by the game manager and the menu buttons.
/// </summary>
public static class YManager
{
    //======Variables======
    // The ad SDK's published test unit for interstitials.
    private const string ms_interstitialId = "ca-app-pub-3940256099942544/1033173712";

    private static InterstitialAd mi_interstitial;

    //======Methods======
    public static void InterstitialShow()
    {
        if (mi_interstitial == null)
        {
            f_RequestInterstitial();
        }

        if (mi_interstitial.IsLoaded())
        {
            mi_interstitial.Show();
        }
        else
        {
            // Not ready this time: a fresh load is started for the next time.
            f_RequestInterstitial();
        }
    }

    private static void f_RequestInterstitial()
    {
        if (mi_interstitial != null)
        {
            mi_interstitial.Destroy();
        }

        mi_interstitial = new InterstitialAd(ms_interstitialId);
        mi_interstitial.OnAdFailedToLoad += f_HandleFailedToLoad;
        mi_interstitial.OnAdClosed += f_HandleClosed;
        mi_interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    private static void f_HandleFailedToLoad(object _sender, AdFailedToLoadEventArgs _args)
    {
        Debug.Log("Interstitial failed to load: " + _args.Message);
    }

    private static void f_HandleClosed(object _sender, EventArgs _args)
    {
        // An interstitial is shown once; the next one is loaded as soon as this one closes.
        f_RequestInterstitial();
    }

    public static void RateApp()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
    }

    public static void OpenSite()
    {
        Application.OpenURL("market://search?q=pub:" + Application.companyName);
    }

    public static void AppTryExit()
    {
        Application.Quit();
    }
}
