/*
 * Shows Google Mobile Ads through one persistent component. Start stores the component in
 * Instance, keeps it alive across scene loads, initializes the SDK with appId, and requests a top
 * banner and an interstitial. Other code then calls ShowBannerAd or ShowInterstialsAd through
 * Instance. Showing an interstitial starts a new request right away, so the next one can load in
 * the background.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class AdManager : MonoBehaviour
{
    private BannerView bannerView;
    public static AdManager Instance { get; set; }
    private InterstitialAd interstitial;
    public string appId; // ID for app.
    public string bannerID; //ID for banner;
    public string interstialAd; // ID for interstial Ad;
    public void Start()
    {
        // Instance is assigned in Start, not Awake, so code that reads it before this component's
        // first frame gets null.
        Instance = this;
        DontDestroyOnLoad(gameObject);
        MobileAds.Initialize(appId);
        RequestBanner();
        RequestInterstitial();
    }
    private void RequestBanner()
    {
        bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
        {
            Debug.Log("Device Added" + request.TestDevices.Contains("YOUR_TEST_DEVICE_ID"));
        }
            // Load the banner with the request.
            bannerView.LoadAd(request);
    }
    private void RequestInterstitial()
    {
            // Clean up interstitial before using it
            if (interstitial != null)
        {
            // The previous ad object is released before the field is overwritten with a new one.
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(interstialAd);
        AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
        {
            Debug.Log("Device Added" + request.TestDevices.Contains("YOUR_TEST_DEVICE_ID"));
        }
        interstitial.LoadAd(request);
    }
    public void ShowBannerAd()
    {
        bannerView.Show();
    }
    public void ShowInterstialsAd()
    {
        // If the ad has not finished loading, the call does nothing and no reload is started.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            RequestInterstitial();
        }
    }
}
