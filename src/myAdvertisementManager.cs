/*
 * Keeps one banner ad shared through a static field. Start requests and loads a banner only when
 * none exists yet, then shows it, so a later instance reuses the same banner instead of creating
 * another. Handlers are subscribed to the banner's events but have empty bodies. None of the
 * interstitial handlers are subscribed in this class.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class myAdvertisementManager : MonoBehaviour {

    public static BannerView bannerView;


    void Start () {

        if (bannerView == null)
        {
            RequestBanner();
        }
        // Runs whether or not the banner was just created, so it also re-shows a banner hidden by
        // DestroyBaner.
        bannerView.Show();
    }

    /// <summary>
    /// Hides rather than destroys the banner, keeping the static reference non-null so the next
    /// Start only shows it again.
    /// </summary>
    void DestroyBaner()
    {
        bannerView.Hide();
    }

    /// <summary>
    /// Events are attached before LoadAd so that load success or failure reaches the handlers.
    /// </summary>
    private void RequestBanner()
    {
        string adUnitId = "YOUR_AD_UNIT_ID";

        // Create a banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        // Register for ad events.
        bannerView.AdLoaded += HandleAdLoaded;
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        bannerView.AdOpened += HandleAdOpened;
        bannerView.AdClosing += HandleAdClosing;
        bannerView.AdClosed += HandleAdClosed;
        bannerView.AdLeftApplication += HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    private AdRequest createAdRequest()
    {
        // Create an empty ad request.
        return new AdRequest.Builder().Build();
    }

    #region BannerAd callback handlers

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
    }

    void HandleAdClosing(object sender, System.EventArgs args)
    {
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
    }

    #endregion
}
