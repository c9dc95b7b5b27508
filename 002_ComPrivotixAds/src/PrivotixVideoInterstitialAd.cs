/*
 * Binds a Java video interstitial ad class that derives from the interstitial ad binding. Its
 * public constructor creates the matching Java object from an activity and two strings. The
 * protected constructor wraps an existing Java instance. The class reference and the constructor
 * ID are cached in static fields.
 */
using System;
using Android.Runtime;

namespace Com.Privotix.Ads {
	[global::Android.Runtime.Register ("com/privotix/ads/PrivotixVideoInterstitialAd", DoNotGenerateAcw=true)]
	public class PrivotixVideoInterstitialAd : global::Com.Privotix.Ads.PrivotixInterstitialAd {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixVideoInterstitialAd']/constructor[@name='PrivotixVideoInterstitialAd' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PrivotixVideoInterstitialAd (global::Android.App.Activity p0, string p1, string p2)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves no handle, so a nonzero handle here means a Java instance was
			// already attached during construction. In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Only the two strings get new local references. The activity is passed through its
			// existing handle, so only these two are deleted in finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// For a managed subclass, the Java object is created from the subclass's own type.
				// This way the Java side matches that subclass, not this class.
				if (GetType () != typeof (PrivotixVideoInterstitialAd)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				// The constructor ID is looked up once on class_ref and reused for later instances
				// of this exact type.
				if (id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V");
				// TransferLocalRef lets SetHandle take ownership of the new object's reference.
				// FinishCreateInstance then runs the Java constructor with the same arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// This runs on every path, including the early subclass return, so the string
				// references are always freed.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/privotix/ads/PrivotixVideoInterstitialAd", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixVideoInterstitialAd); }
		}

		protected PrivotixVideoInterstitialAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
