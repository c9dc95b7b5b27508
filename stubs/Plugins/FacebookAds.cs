// Stand-in for Facebook Audience Network (Xamarin.Facebook.Ads, not available here): an interstitial fills a
// non-empty placement id after a moment and fails an empty one, telling its listener; Show prints the ad.
using System;
using ConsolePhone;

namespace Xamarin.Facebook.Ads
{
    public interface IAd { }

    public class AdError
    {
        public AdError(int errorCode, string errorMessage) { ErrorCode = errorCode; ErrorMessage = errorMessage; }

        public int ErrorCode { get; }
        public string ErrorMessage { get; }
    }

    public interface IInterstitialAdListener
    {
        void OnAdLoaded(IAd p0);
        void OnError(IAd p0, AdError p1);
    }

    public class InterstitialAd : IAd, IDisposable
    {
        readonly string placementId;
        IInterstitialAdListener listener;
        IDisposable loading;

        /// <summary>
        /// The context is ignored in this stub, while the Audience Network ad keeps it to open its
        /// full-screen ad.
        /// </summary>
        public InterstitialAd(global::Android.Content.Context context, string placementId) { this.placementId = placementId; }

        public bool IsAdLoaded { get; private set; }

        public void SetAdListener(IInterstitialAdListener listener) { this.listener = listener; }

        public void LoadAd()
        {
            IDisposable load = null;
            IsAdLoaded = false;
            loading?.Dispose();
            loading = load = Phone.After(TimeSpan.FromMilliseconds(300), () =>
            {
                if (loading != load) return;
                loading = null;
                if (string.IsNullOrEmpty(placementId)) { listener?.OnError(this, new AdError(1001, "No placement id")); return; }
                IsAdLoaded = true;
                listener?.OnAdLoaded(this);
            });
        }

        public void Show()
        {
            if (!IsAdLoaded) return;
            IsAdLoaded = false;
            Phone.Print("ad: facebook interstitial " + placementId);
        }

        public void Dispose()
        {
            loading?.Dispose();
            loading = null;
            IsAdLoaded = false;
        }
    }
}
