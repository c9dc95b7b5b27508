/*
 * Wraps a Java ad-request class and its nested error-code class for use from C# through JNI. Each
 * type finds its Java class through class_ref, and ThresholdClass and ThresholdType tell the
 * Java.Lang.Object base which Java class and .NET type its calls start from. The parameterless
 * constructor makes a new Java instance. For a subclass it builds that subclass's own Java peer;
 * otherwise it calls the Java no-argument constructor through a method ID it keeps.
 */
using System;
using Android.Runtime;

namespace Com.Privotix.Ads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdRequest']"
	[global::Android.Runtime.Register ("com/privotix/ads/PrivotixAdRequest", DoNotGenerateAcw=true)]
	public partial class PrivotixAdRequest : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdRequest.PrivotixErrorCode']"
		[global::Android.Runtime.Register ("com/privotix/ads/PrivotixAdRequest$PrivotixErrorCode", DoNotGenerateAcw=true)]
		public sealed partial class PrivotixErrorCode : global::Java.Lang.Object {

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// FindClass keeps the class handle in java_class_handle on first use, so later
					// reads reuse it instead of searching again.
					return JNIEnv.FindClass ("com/privotix/ads/PrivotixAdRequest$PrivotixErrorCode", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PrivotixErrorCode); }
			}

			/// <summary>
			/// Wraps a Java object that already exists, such as the error code a failed-ad callback
			/// receives; transfer says how this wrapper treats the reference.
			/// </summary>
			internal PrivotixErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/privotix/ads/PrivotixAdRequest", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixAdRequest); }
		}

		protected PrivotixAdRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdRequest']/constructor[@name='PrivotixAdRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PrivotixAdRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached to this wrapper, no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java class, so creation goes by its type and
				// not by this class's constructor ID.
				if (GetType () != typeof (PrivotixAdRequest)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up only once and kept in the static id_ctor for
				// every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// With TransferLocalRef the wrapper takes over the local reference that creation
				// returns.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
