/*
 * Declares the callback contract that Java ad code invokes on ad lifecycle events: an ad received,
 * failed to receive with an error code, presented or dismissed a screen, or left the application.
 * Each Register entry maps a method to its Java name and signature and to a handler on the
 * listener invoker type. That invoker routes Java calls into an implementation of this interface.
 */
using Android.Runtime;

namespace Com.Privotix.Ads {
	[Register ("com/privotix/ads/PrivotixAdListener", "", "Com.Privotix.Ads.IPrivotixAdListenerInvoker")]
	public interface IPrivotixAdListener : IJavaObject {

		/// <summary>
		/// Every callback receives the ad object that raised the event as p0.
		/// </summary>
		[Register ("onPrivotixDismissScreen", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixDismissScreen (global::Com.Privotix.Ads.IPrivotixAd p0);

		/// <summary>
		/// p1 carries the error code type nested in the ad request class. It is the only callback
		/// that takes a second argument.
		/// </summary>
		[Register ("onPrivotixFailedToReceiveAd", "(Lcom/privotix/ads/PrivotixAd;Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V", "GetOnPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixFailedToReceiveAd (global::Com.Privotix.Ads.IPrivotixAd p0, global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1);

		[Register ("onPrivotixLeaveApplication", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixLeaveApplication (global::Com.Privotix.Ads.IPrivotixAd p0);

		[Register ("onPrivotixPresentScreen", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixPresentScreen (global::Com.Privotix.Ads.IPrivotixAd p0);

		[Register ("onPrivotixReceiveAd", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixReceiveAd (global::Com.Privotix.Ads.IPrivotixAd p0);

	}
}
