/*
 * Declares the managed view of the Java interface com/privotix/ads/PrivotixAd: each member's
 * Register attribute gives the Java method name, its JNI signature, and the handler method on
 * IPrivotixAdInvoker that Java calls to reach a managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Privotix.Ads {
	[Register ("com/privotix/ads/PrivotixAd", "", "Com.Privotix.Ads.IPrivotixAdInvoker")]
	public interface IPrivotixAd : IJavaObject {

		bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler:Com.Privotix.Ads.IPrivotixAdInvoker, Android.SDK.Dorlator")] get;
		}

		[Register ("loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V", "GetLoadAd_Lcom_privotix_ads_PrivotixAdRequest_Handler:Com.Privotix.Ads.IPrivotixAdInvoker, Android.SDK.Dorlator")]
		void LoadAd (global::Com.Privotix.Ads.PrivotixAdRequest p0);

		[Register ("setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V", "GetSetAdListener_Lcom_privotix_ads_PrivotixAdListener_Handler:Com.Privotix.Ads.IPrivotixAdInvoker, Android.SDK.Dorlator")]
		void SetAdListener (global::Com.Privotix.Ads.IPrivotixAdListener p0);

		/// <summary>
		/// Calls to StopLoading from C# raise a compiler warning because of this attribute, but
		/// they still reach the Java method.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[Register ("stopLoading", "()V", "GetStopLoadingHandler:Com.Privotix.Ads.IPrivotixAdInvoker, Android.SDK.Dorlator")]
		void StopLoading ();

	}
}
