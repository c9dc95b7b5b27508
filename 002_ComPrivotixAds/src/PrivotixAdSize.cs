/*
 * Exposes the Java ad-size class to C#, mainly its static BANNER constant, which BannerADView
 * passes when it builds a banner. Banner looks up the field ID once, then reads the static field
 * through JNI on each get and wraps the reference it returns as a PrivotixAdSize.
 */
using System;
using Android.Runtime;

namespace Com.Privotix.Ads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']"
	[global::Android.Runtime.Register ("com/privotix/ads/PrivotixAdSize", DoNotGenerateAcw=true)]
	public partial class PrivotixAdSize : global::Java.Lang.Object {

		/// <summary>
		/// Zero until Banner is first read; after that it holds the field ID for every later read.
		/// </summary>
		static IntPtr BANNER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='BANNER']"
		[Register ("BANNER")]
		public static global::Com.Privotix.Ads.PrivotixAdSize Banner {
			get {
				if (BANNER_jfieldId == IntPtr.Zero)
					BANNER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BANNER", "Lcom/privotix/ads/PrivotixAdSize;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BANNER_jfieldId);
				// The field is read again on every get. GetObject takes over the local reference
				// the read returns.
				return global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/privotix/ads/PrivotixAdSize", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixAdSize); }
		}

		/// <summary>
		/// Wraps an existing Java reference, as when the runtime hands back a PrivotixAdSize.
		/// </summary>
		protected PrivotixAdSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
