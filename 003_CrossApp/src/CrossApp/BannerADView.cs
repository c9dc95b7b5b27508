using System;
using Com.Privotix.Ads;
using Newtonsoft.Json;
using TorleLin.Droid;
using Xamarin.Forms;

namespace CrossApp
{
    // the rest of a banner network of the config: its ad view, made afresh by Init, loaded by Reload
    public partial class AdBannerConfig
    {
        [JsonIgnore]
        public View ad;

        public void Init()
        {
            Release();
            ad = new BannerADView(sdk, id);
        }

        public void Reload()
        {
            (ad?.BindingContext as BannerADView)?.Load();
        }

        public void Release()
        {
            (ad?.BindingContext as BannerADView)?.Release();
            ad = null;
        }
    }

    // a banner ad and its binding context: the network, its size once filled, and what to tell the banner stack
    public class BannerADView : View
    {
        public string sdk, id;
        public double w, h;
        public Action ReceiveAdSuccessDelegate, ReceiveAdFailDelegate;
        PrivotixBanner dorlatorBanner;

        public BannerADView(string sdk, string id)
        {
            this.sdk = sdk;
            this.id = id;
            BindingContext = this;
        }

        // a VIP account gets none, and a network with no banner here fails, so the stack moves on
        public void Load()
        {
            if (sdk != "dorlator" || (App.config?.accountLite != null && App.config.accountLite.vipExpireTime > Tool.GetTimeNow()))
            {
                Device.BeginInvokeOnMainThread(() => Told(false));
                return;
            }
            if (dorlatorBanner == null)
            {
                dorlatorBanner = new PrivotixBanner(MainActivity.MainContext, id, PrivotixAdSize.Banner, "TW");
                dorlatorBanner.SetAdListener(new BannerListener { view = this });
            }
            dorlatorBanner.LoadAd(new PrivotixAdRequest());
        }

        void Told(bool filled)
        {
            if (filled)
            {
                w = 320;
                h = 50;
                ReceiveAdSuccessDelegate?.Invoke();
            }
            else
            {
                ReceiveAdFailDelegate?.Invoke();
            }
        }

        public void Release()
        {
            ReceiveAdSuccessDelegate = ReceiveAdFailDelegate = null;
            if (dorlatorBanner == null) return;
            dorlatorBanner.StopLoading();
            dorlatorBanner.Destroy();
            dorlatorBanner = null;
        }

        class BannerListener : Java.Lang.Object, IPrivotixAdListener
        {
            public BannerADView view;

            public void OnPrivotixReceiveAd(IPrivotixAd p0) => view.Told(true);
            public void OnPrivotixFailedToReceiveAd(IPrivotixAd p0, PrivotixAdRequest.PrivotixErrorCode p1) => view.Told(false);
            public void OnPrivotixDismissScreen(IPrivotixAd p0) { }
            public void OnPrivotixLeaveApplication(IPrivotixAd p0) { }
            public void OnPrivotixPresentScreen(IPrivotixAd p0) { }
        }
    }
}
