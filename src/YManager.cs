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
    private const string m_interstitialId = "ca-app-pub-3940256099942544/1033173712";

    private static InterstitialAd mc_interstitial;

    //======Methods======
    public static void InterstitialShow()
    {
        if (mc_interstitial == null)
        {
            f_RequestInterstitial();
        }

        if (mc_interstitial.IsLoaded())
        {
            mc_interstitial.Show();
        }
        else
        {
            // Not ready this time: a fresh load is started for the next time.
            f_RequestInterstitial();
        }
    }

    private static void f_RequestInterstitial()
    {
        if (mc_interstitial != null)
        {
            mc_interstitial.Destroy();
        }

        mc_interstitial = new InterstitialAd(m_interstitialId);
        mc_interstitial.OnAdFailedToLoad += f_HandleFailedToLoad;
        mc_interstitial.OnAdClosed += f_HandleClosed;
        mc_interstitial.LoadAd(new AdRequest.Builder().Build());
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
