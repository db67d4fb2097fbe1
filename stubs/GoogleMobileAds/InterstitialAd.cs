// Stand-in for the Google Mobile Ads SDK (an ad service is not rebuilt): an interstitial loads at
// once, and showing it prints a line; the player closes it straight away.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InterstitialAd
    {
        readonly string m_adUnitId;
        bool m_loaded;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            m_adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            m_loaded = true;
        }

        public bool IsLoaded()
        {
            return m_loaded;
        }

        public void Show()
        {
            if (m_loaded)
            {
                m_loaded = false;
                EngineHost.f_Print("ad interstitial shown (" + m_adUnitId + ")");
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Destroy()
        {
            m_loaded = false;
        }
    }
}
