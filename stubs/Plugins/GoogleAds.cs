// Stand-in for Google Mobile Ads (Android.Gms.Ads, not available here): an interstitial fills a non-empty unit id
// after a moment and fails an empty one, telling its listener; Show prints the ad.
using System;
using ConsolePhone;

namespace Android.Gms.Ads
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdListener
    {
        public virtual void OnAdLoaded() { }

        public virtual void OnAdFailedToLoad(int errorCode) { }
    }

    public class InterstitialAd : IDisposable
    {
        IDisposable loading;

        public InterstitialAd(global::Android.Content.Context context) { }

        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request)
        {
            IDisposable load = null;
            IsLoaded = false;
            loading?.Dispose();
            loading = load = Phone.After(TimeSpan.FromMilliseconds(300), () =>
            {
                if (loading != load) return;
                loading = null;
                if (string.IsNullOrEmpty(AdUnitId)) { AdListener?.OnAdFailedToLoad(1); return; }  // 1: invalid request
                IsLoaded = true;
                AdListener?.OnAdLoaded();
            });
        }

        public void Show()
        {
            if (!IsLoaded) return;
            IsLoaded = false;
            Phone.Print("ad: admob interstitial " + AdUnitId);
        }

        public void Dispose()
        {
            loading?.Dispose();
            loading = null;
            IsLoaded = false;
        }
    }
}
