// Stand-in for the Privotix ad SDK's Java classes (com.privotix.ads, not available here): its ads in the in-process
// Java world. A non-empty unit id fills after a moment, an empty one fails; showing prints on the console phone.
using System;
using ConsolePhone;
using Java.Interop;

namespace JavaLibs.Privotix
{
    [JavaClass("com/privotix/ads/PrivotixAdRequest")]
    public class PrivotixAdRequest
    {
        [JavaClass("com/privotix/ads/PrivotixAdRequest$PrivotixErrorCode")]
        public sealed class PrivotixErrorCode
        {
            public static readonly PrivotixErrorCode INVALID_REQUEST = new PrivotixErrorCode("INVALID_REQUEST");
            readonly string name;
            PrivotixErrorCode(string name) { this.name = name; }
            public override string ToString() => name;
        }
    }

    [JavaClass("com/privotix/ads/PrivotixAdSize")]
    public class PrivotixAdSize
    {
        public static readonly PrivotixAdSize BANNER = new PrivotixAdSize();
    }

    // What the interstitial, the video interstitial and the banner share: one request at a time, told to the listener.
    public abstract class PrivotixAd
    {
        const string AdSignature = "(Lcom/privotix/ads/PrivotixAd;)V";
        readonly string unit, kind;
        object listener;
        bool ready;
        IDisposable loading;

        protected PrivotixAd(string unit, string kind) { this.unit = unit; this.kind = kind; }

        public void setAdListener(object listener) => this.listener = listener;

        public bool isReady() => ready;

        public void loadAd(PrivotixAdRequest request)
        {
            IDisposable load = null;
            stopLoading();
            ready = false;
            loading = load = Phone.After(TimeSpan.FromMilliseconds(300), () =>
            {
                if (loading != load) return;   // stopped, or loading again
                loading = null;
                if (string.IsNullOrEmpty(unit))
                {
                    Tell("onPrivotixFailedToReceiveAd", "(Lcom/privotix/ads/PrivotixAd;Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V",
                        this, PrivotixAdRequest.PrivotixErrorCode.INVALID_REQUEST);
                    return;
                }
                ready = true;
                Filled();
                Tell("onPrivotixReceiveAd", AdSignature, this);
            });
        }

        public void stopLoading()
        {
            loading?.Dispose();
            loading = null;
        }

        public void removeAllViews()
        {
            stopLoading();
            ready = false;
        }

        public void destroy()
        {
            removeAllViews();
            listener = null;
        }

        protected virtual void Filled() { }

        protected void Print() => Phone.Print("ad: dorlator " + kind + " " + unit);

        protected void Show()
        {
            if (!ready) return;
            ready = false;
            Print();
            Phone.Post(() => Tell("onPrivotixPresentScreen", AdSignature, this));
            Phone.Post(() => Tell("onPrivotixDismissScreen", AdSignature, this));
        }

        void Tell(string name, string signature, params object[] args)
        {
            if (listener != null) JavaWorld.Call(listener, name, signature, args);
        }
    }

    [JavaClass("com/privotix/ads/PrivotixInterstitialAd")]
    public class PrivotixInterstitialAd : PrivotixAd
    {
        public PrivotixInterstitialAd(object activity, string unit, string country) : this(unit, "interstitial") { }
        protected PrivotixInterstitialAd(string unit, string kind) : base(unit, kind) { }
        public void show() => Show();
    }

    [JavaClass("com/privotix/ads/PrivotixVideoInterstitialAd")]
    public class PrivotixVideoInterstitialAd : PrivotixInterstitialAd
    {
        public PrivotixVideoInterstitialAd(object activity, string unit, string country) : base(unit, "video interstitial") { }
    }

    [JavaClass("com/privotix/ads/PrivotixBanner")]
    public class PrivotixBanner : PrivotixAd
    {
        public PrivotixBanner(object activity, string unit, PrivotixAdSize size, string country) : base(unit, "banner") { }
        protected override void Filled() => Print();   // a banner shows itself once filled
    }
}
