using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// Persistent single instance that loads Google Mobile Ads banner and interstitial ads.
/// </summary>
public class AdsControl : MonoBehaviour {
    static AdsControl _instance;
    public static AdsControl Instance
    {
        get { return _instance; }
    }

    [Header("ADS PUBLISHER SETTINGS")]
    public string appId;
    public string AdmobID_Android;
    public string AdmobID_IOS;
    public string BannerAdId_Android;
    public string BannerAdId_IOS;
    private static BannerView bannerView;

    private Queue<Action> admobQueue;

    private ShowOptions options;
    private static InterstitialAd interstitial;

    protected AdsControl()
    {
    }

    void Awake()
    {

        // Any extra instance, for example from reloading a scene that contains one, destroys
        // itself before claiming _instance.
        if (FindObjectsOfType(typeof(AdsControl)).Length > 1)
        {
            Destroy(gameObject);
            return;
        }

        print("==== lvp AdsControl_Awake");
        _instance = this;
        admobQueue = new Queue<Action>();
        // Survives scene loads so the interstitial loaded in Start stays available.
        DontDestroyOnLoad(gameObject);

    }


    public void showBannerAd()
    {
        // Every call destroys the previous banner before creating a new one, and always uses the
        // Android unit id.
        if (bannerView != null) {
            bannerView.Destroy();
        }
        bannerView = new BannerView(BannerAdId_Android, AdSize.Banner, AdPosition.Bottom);
        print("==== lvp AdsControl_showBannerAd");

        // Called when an ad request has successfully loaded.
        bannerView.AdLoaded += HandleOnAdLoadedBanner;
        // Called when an ad request failed to load.
        bannerView.AdFailedToLoad += HandleOnAdFailedToLoadBanner;
        // Called when an ad is clicked.
        bannerView.AdOpened += HandleOnAdOpenedBanner;
        // Called when the user returned from the app after an ad click.
        bannerView.AdClosed += HandleOnAdClosedBanner;
        // Called when the ad click caused the user to leave the application.
        bannerView.AdLeftApplication += HandleOnAdLeavingApplicationBanner;

        AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
        
        bannerView.LoadAd(request);
    }

    public void hideBannerAd() {

        
            // Does nothing if showBannerAd was never called, because bannerView is still null.
            if (bannerView != null) {
                bannerView.Hide();
            }
        
       
    }

    public void HandleOnAdLoadedBanner(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleOnAdFailedToLoadBanner(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }
    public void HandleOnAdOpenedBanner(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleOnAdClosedBanner(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleOnAdLeavingApplicationBanner(object sender, EventArgs args)
    {
        print("HandleAdLeavingApplication event received");
    }

    public void loadInterstitial()
    {
        print("==== lvp AdsControl_loadInterstitial 11");
        interstitial = new InterstitialAd(AdmobID_Android);

        // Called when an ad request has successfully loaded.
        interstitial.AdLoaded += HandleOnAdLoadedInterstitial;
        // Called when an ad request failed to load.
        interstitial.AdFailedToLoad += HandleOnAdFailedToLoadInterstitial;
        // Called when an ad is shown.
        interstitial.AdOpened += HandleOnAdOpenedInterstitial;
        // Called when the ad is closed.
        interstitial.AdClosed += HandleOnAdClosedInterstitial;
        // Called when the ad click caused the user to leave the application.
        interstitial.AdLeftApplication += HandleOnAdLeavingApplicationInterstitial;

        AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
        interstitial.LoadAd(request);
    }

    public void showInterstitial()
    {
        print("==== lvp AdsControl_showInterstitial");
        // Throws if called before Start has run loadInterstitial. If no ad is ready it destroys it
        // and starts a new load instead of waiting for the current one.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            interstitial.Destroy();
            loadInterstitial();
        }
    }

    public void HandleOnAdLoadedInterstitial(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleOnAdFailedToLoadInterstitial(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleOnAdOpenedInterstitial(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleOnAdClosedInterstitial(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
        // Destroys the shown ad and immediately requests the next, so an interstitial is usually
        // ready for the following call.
        if (interstitial != null) {
            interstitial.Destroy();
        }
        loadInterstitial();
    }

    public void HandleOnAdLeavingApplicationInterstitial(object sender, EventArgs args)
    {
        print("HandleAdLeavingApplication event received");
    }

    private enum AdEvent
    {
        onAdLoaded,
        /// <summary>
        /// Explicit value 2 leaves 1 unused; later members continue from 3.
        /// </summary>
        onAdFailedToLoad = 2,
        onAdOpened,
        onRewardedVideoStarted,
        onAdClosed,
        onRewarded,
        onClicked
    }

    void Update()
    {
        // Drains queued callbacks on the main thread. Actions enqueued while draining run in the
        // same frame.
        if (admobQueue != null) {
            while (admobQueue.Count > 0) {
                admobQueue.Dequeue().Invoke();
            }
        }
    }
    private void HandleShowResult(ShowResult result)
    {
    }
    private void onRewardedVideoEvent(AdEvent eventCode, EventArgs args)
    {
        print("==== lvp onRewardedVideoEvent event received, eventStr is " + eventCode);
        switch (eventCode)
        {
            case AdEvent.onAdClosed:
                RequestRewardBasedVideo();
                break;
            case AdEvent.onRewarded:
                onRewardedVideo();
                break;
        }
    }

    public void onRewardedVideo()
    {
    }
    /// <summary>
    /// ADMOB
    /// </summary>
    public void Start()
    {
        print("==== lvp AdsControl_Start");
        loadInterstitial();
    }

    private void Init()
    {
        print("==== lvp AdsControl_Init");
    }

    public void RequestRewardBasedVideo()
    {
        print("==== lvp AdsControl_RequestRewardBasedVideo");
    }
    public void showRewardVideo(bool cont)
    {
        print("==== lvp showRewardVideo Continue = " + cont);
    }
}
