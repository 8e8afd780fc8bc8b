// Stand-in for the Google Mobile Ads plug-in: only the members that myAdvertisementManager calls.
// It is not the plug-in and reaches no ad network: the banner writes what it does on standard
// output.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class BannerView
    {
        private readonly string adUnitId;
        private readonly AdPosition position;

// Only an ad network raises these, and none is reached.
#pragma warning disable CS0067
        public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
#pragma warning restore CS0067

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine($"banner {adUnitId} loaded at {position}");
            AdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show() => Console.WriteLine("banner shown");

        public void Hide() => Console.WriteLine("banner hidden");
    }
}
