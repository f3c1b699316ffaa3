// Stand-in for the Google Mobile Ads SDK, an ad network that is not here and is not rebuilt: no
// network; an ad loads when its ad unit id is not empty, and showing one writes a line to
// standard output.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdRequest
    {
        public List<string> TestDevices = new List<string>();

        public class Builder
        {
            private readonly AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                request.TestDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build() { return request; }
        }
    }

    public class BannerView
    {
        private readonly string adUnitId;
        private readonly AdPosition position;
        private bool loaded;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) { loaded = !string.IsNullOrEmpty(adUnitId); }

        public void Show()
        {
            if (loaded)
                Console.WriteLine("Banner " + adUnitId + " shown at " + position);
        }
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = !string.IsNullOrEmpty(adUnitId); }

        public bool IsLoaded() { return loaded; }

        // An interstitial is shown once; the next one needs a new request.
        public void Show()
        {
            if (loaded)
                Console.WriteLine("Interstitial " + adUnitId + " shown");
            loaded = false;
        }

        public void Destroy() { loaded = false; }
    }
}
