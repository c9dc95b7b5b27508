/*
 * Wraps the Java view class com/privotix/ads/PrivotixInterstitialAd so managed code can construct
 * it, call its methods and receive its callbacks through JNI. Each Java method has three parts: a
 * cached method ID for managed-to-Java calls, a public virtual method that makes the call, and a
 * static n_ function with a lazily built delegate that Java reaches when a managed subclass
 * overrides that method. When the instance is a subclass, calls go non-virtually to the Java class
 * in class_ref, so the Java body runs instead of looping back into the managed override. The
 * events at the end collect managed handlers into one implementor per listener kind and register
 * it through SetAdListener or SetDebugListener.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Privotix.Ads {
	/// <summary>
	/// DoNotGenerateAcw=true means the Java class already exists, so no Java callable wrapper is
	/// generated for this exact type. Only managed subclasses get generated Java types, and those
	/// are what route overridden callbacks to the n_ functions below.
	/// </summary>
	[global::Android.Runtime.Register("com/privotix/ads/PrivotixInterstitialAd", DoNotGenerateAcw=true)]
	public class PrivotixInterstitialAd : global::Android.Widget.FrameLayout, global::Android.Locations.ILocationListener, IPrivotixAd {
		/// <summary>
		/// Cache for the JNI class reference, filled by FindClass on first use. It is declared new
		/// so this type keeps its own class handle separate from FrameLayout's field of the same
		/// name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Passing java_class_handle by ref lets FindClass store the lookup result, so only the
		/// first access pays for the class search. Every later access returns the cached reference.
		/// All method ID lookups in this type resolve against this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/privotix/ads/PrivotixInterstitialAd", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass names the Java class whose implementation runs when a managed subclass
		/// calls down. Each wrapper below passes it to CallNonvirtual* together with a method ID
		/// looked up on the same class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper compares ThresholdType with GetType(). They are equal only for an exact
		/// PrivotixInterstitialAd, and that case uses a plain virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixInterstitialAd); }
		}

		/// <summary>
		/// The runtime calls this constructor when it wraps a Java object that already exists.
		/// transfer says whether this wrapper takes over the given reference or leaves it with the
		/// caller. No Java object is created here.
		/// </summary>
		protected PrivotixInterstitialAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for the exact-type path. It is looked up once, on the first construction
		/// of a PrivotixInterstitialAd, and reused after that.
		/// </summary>
		static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Creates a new Java object from an Activity and two strings. The base call passes
		/// IntPtr.Zero so no handle exists yet. The body then either builds the Java object itself
		/// or returns early when a handle was already attached.
		/// </summary>
		[Register (".ctor", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PrivotixInterstitialAd (global::Android.App.Activity p0, string p1, string p2) : 
				base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer was attached before this body ran, as happens
			// when the Java object was created first and this managed object is being built for
			// it. Going on would create a second Java object and overwrite the handle.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references here, before the try. The finally block
			// releases them on the success path, on either early return, and when creation throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// The three JValue slots match the signature order (Activity, String, String).
				// They live on the stack only for this call.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// Managed subclass path. StartCreateInstance is given the runtime type, so the
				// Java object is an instance of the subclass's generated Java type. The Java
				// methods that subclass overrides then dispatch into the managed overrides through
				// the n_ functions.
				if (GetType () != typeof (PrivotixInterstitialAd)) {
					// The handle is set from a local reference that SetHandle takes over
					// (TransferLocalRef). The wrapper then owns the Java object from this point
					// on.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor with the same arguments once
					// Handle is set. A callback raised during Java construction can therefore
					// already find this managed object. Returning here skips the exact-type path
					// below.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				// Exact-type path. The Java constructor ID for this signature is resolved once
				// against class_ref and stored in the static field.
				if (id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V");
				// The same two-step start and finish as the subclass branch, but against class_ref
				// and the cached constructor ID instead of the managed type and the signature
				// string.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// These local references are released here because the Java constructor has
				// already received them. The Java side keeps its own references to any strings it
				// stores.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Connector delegate for isReady. It is built once and handed to the runtime when a
		/// managed subclass overrides IsReady. The third argument of the Register attribute below
		/// names GetIsReadyHandler as the method that supplies it.
		/// </summary>
		static Delegate cb_isReady;
		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_isReady;
		}

		/// <summary>
		/// Java enters here when a subclass's Java peer runs isReady. It finds the managed object
		/// without taking over the caller's reference (DoNotTransfer) and reads IsReady, which
		/// virtual dispatch sends to the subclass override.
		/// </summary>
		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady;
		}

		static IntPtr id_isReady;
		/// <summary>
		/// Reports the Java object's isReady() result as a bool. Managed overrides are reached from
		/// Java through n_IsReady.
		/// </summary>
		public virtual bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler")]
			get {
				// The method ID is looked up once against class_ref and reused by every exact-type
				// instance.
				if (id_isReady == IntPtr.Zero)
					id_isReady = JNIEnv.GetMethodID (class_ref, "isReady", "()Z");
				try {
					// With an exact type, a normal virtual call is made. With a subclass, the
					// non-virtual call runs the Java class's own isReady. A virtual call there
					// would reach the subclass's Java override, which calls back into managed code
					// and could recurse without end.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isReady);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReady", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate for destroy, built once through JNINativeWrapper and reused for every
		/// subclass registration.
		/// </summary>
		static Delegate cb_destroy;
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Java-to-managed entry for destroy. It looks up the managed peer without owning the
		/// reference and calls Destroy, so a subclass override runs.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}

		static IntPtr id_destroy;
		/// <summary>
		/// Calls the Java destroy() with no arguments. Overrides should call base.Destroy() so the
		/// Java cleanup still runs through the non-virtual branch.
		/// </summary>
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			try {

				// Same dispatch rule as IsReady. For subclasses the method ID is looked up on
				// ThresholdClass on every call rather than cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_destroy);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroy", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for loadAd, built once. Its signature carries the request as a raw
		/// IntPtr.
		/// </summary>
		static Delegate cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
		static Delegate GetLoadAd_Lcom_privotix_ads_PrivotixAdRequest_Handler ()
		{
			if (cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ == null)
				cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadAd_Lcom_privotix_ads_PrivotixAdRequest_);
			return cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
		}

		/// <summary>
		/// Java passes the request as a raw reference. GetObject wraps it as a managed
		/// PrivotixAdRequest without taking ownership before LoadAd is called on the peer.
		/// </summary>
		static void n_LoadAd_Lcom_privotix_ads_PrivotixAdRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Privotix.Ads.PrivotixAdRequest p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadAd (p0);
		}

		static IntPtr id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
		/// <summary>
		/// Forwards a PrivotixAdRequest to the Java loadAd. The request object goes to Java in a
		/// single JValue slot.
		/// </summary>
		[Register ("loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V", "GetLoadAd_Lcom_privotix_ads_PrivotixAdRequest_Handler")]
		public virtual unsafe void LoadAd (global::Com.Privotix.Ads.PrivotixAdRequest p0)
		{
			if (id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ == IntPtr.Zero)
				id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ = JNIEnv.GetMethodID (class_ref, "loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V");
			try {
				// One JValue slot holds the request. Unlike the string wrappers, there is no local
				// reference to free afterwards, so no cleanup is needed.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The request goes through the same exact-type or non-virtual dispatch as the
				// other wrappers, with the argument array passed in both branches.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for onControllerWebViewReady. Its two int parameters cross JNI as
		/// plain values.
		/// </summary>
		static Delegate cb_onControllerWebViewReady_II;
		static Delegate GetOnControllerWebViewReady_IIHandler ()
		{
			if (cb_onControllerWebViewReady_II == null)
				cb_onControllerWebViewReady_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnControllerWebViewReady_II);
			return cb_onControllerWebViewReady_II;
		}

		/// <summary>
		/// The two ints arrive unchanged from Java and are passed straight to the managed method,
		/// with no conversion and no reference handling.
		/// </summary>
		static void n_OnControllerWebViewReady_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnControllerWebViewReady (p0, p1);
		}

		static IntPtr id_onControllerWebViewReady_II;
		/// <summary>
		/// Calls the Java onControllerWebViewReady with two int arguments, p0 and p1, in that
		/// order.
		/// </summary>
		[Register ("onControllerWebViewReady", "(II)V", "GetOnControllerWebViewReady_IIHandler")]
		public virtual unsafe void OnControllerWebViewReady (int p0, int p1)
		{
			if (id_onControllerWebViewReady_II == IntPtr.Zero)
				id_onControllerWebViewReady_II = JNIEnv.GetMethodID (class_ref, "onControllerWebViewReady", "(II)V");
			try {
				// Two JValue slots hold p0 and p1 in signature order "(II)V". Swapping them would
				// silently change the meaning on the Java side, because both are ints.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onControllerWebViewReady_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onControllerWebViewReady", "(II)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for onLeaveExpandMode, created lazily the first time the runtime asks
		/// for it.
		/// </summary>
		static Delegate cb_onLeaveExpandMode;
		static Delegate GetOnLeaveExpandModeHandler ()
		{
			if (cb_onLeaveExpandMode == null)
				cb_onLeaveExpandMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLeaveExpandMode);
			return cb_onLeaveExpandMode;
		}

		/// <summary>
		/// Java-to-managed entry for onLeaveExpandMode. It resolves the peer and invokes the
		/// virtual method.
		/// </summary>
		static void n_OnLeaveExpandMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLeaveExpandMode ();
		}

		static IntPtr id_onLeaveExpandMode;
		/// <summary>
		/// No-argument pass-through to the Java onLeaveExpandMode, using the usual exact-type or
		/// non-virtual dispatch.
		/// </summary>
		[Register ("onLeaveExpandMode", "()V", "GetOnLeaveExpandModeHandler")]
		public virtual void OnLeaveExpandMode ()
		{
			if (id_onLeaveExpandMode == IntPtr.Zero)
				id_onLeaveExpandMode = JNIEnv.GetMethodID (class_ref, "onLeaveExpandMode", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onLeaveExpandMode);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLeaveExpandMode", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for the ILocationListener callback onLocationChanged, created on
		/// first request.
		/// </summary>
		static Delegate cb_onLocationChanged_Landroid_location_Location_;
		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		/// <summary>
		/// The Location arrives as a raw JNI reference. It is wrapped without taking ownership, so
		/// the caller's reference stays valid after this returns.
		/// </summary>
		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (p0);
		}

		static IntPtr id_onLocationChanged_Landroid_location_Location_;
		/// <summary>
		/// Part of ILocationListener. Java location callbacks land on the Java object, and managed
		/// overrides are reached through n_OnLocationChanged. Calling this from managed code
		/// forwards the Location to the Java implementation.
		/// </summary>
		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		public virtual unsafe void OnLocationChanged (global::Android.Locations.Location p0)
		{
			if (id_onLocationChanged_Landroid_location_Location_ == IntPtr.Zero)
				id_onLocationChanged_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onLocationChanged", "(Landroid/location/Location;)V");
			try {
				// A single slot holds the Location. No local reference is created here, so the
				// finally block is empty.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onLocationChanged_Landroid_location_Location_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLocationChanged", "(Landroid/location/Location;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for onPrepareExpandMode, cached in a static field after the first
		/// build.
		/// </summary>
		static Delegate cb_onPrepareExpandMode;
		static Delegate GetOnPrepareExpandModeHandler ()
		{
			if (cb_onPrepareExpandMode == null)
				cb_onPrepareExpandMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPrepareExpandMode);
			return cb_onPrepareExpandMode;
		}

		/// <summary>
		/// Java-to-managed entry for onPrepareExpandMode. It resolves the peer without ownership
		/// and calls the virtual method.
		/// </summary>
		static void n_OnPrepareExpandMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPrepareExpandMode ();
		}

		static IntPtr id_onPrepareExpandMode;
		/// <summary>
		/// No-argument pass-through to the Java onPrepareExpandMode.
		/// </summary>
		[Register ("onPrepareExpandMode", "()V", "GetOnPrepareExpandModeHandler")]
		public virtual void OnPrepareExpandMode ()
		{
			if (id_onPrepareExpandMode == IntPtr.Zero)
				id_onPrepareExpandMode = JNIEnv.GetMethodID (class_ref, "onPrepareExpandMode", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onPrepareExpandMode);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPrepareExpandMode", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for onProviderDisabled. The provider name travels as a raw string
		/// reference.
		/// </summary>
		static Delegate cb_onProviderDisabled_Ljava_lang_String_;
		static Delegate GetOnProviderDisabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderDisabled_Ljava_lang_String_ == null)
				cb_onProviderDisabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProviderDisabled_Ljava_lang_String_);
			return cb_onProviderDisabled_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString with DoNotTransfer copies the Java string into a managed string and leaves the
		/// caller's reference alone.
		/// </summary>
		static void n_OnProviderDisabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderDisabled (p0);
		}

		static IntPtr id_onProviderDisabled_Ljava_lang_String_;
		/// <summary>
		/// ILocationListener callback. The provider name is turned into a Java string for each
		/// call.
		/// </summary>
		[Register ("onProviderDisabled", "(Ljava/lang/String;)V", "GetOnProviderDisabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderDisabled (string p0)
		{
			if (id_onProviderDisabled_Ljava_lang_String_ == IntPtr.Zero)
				id_onProviderDisabled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProviderDisabled", "(Ljava/lang/String;)V");
			// The local reference is created before the try so the finally block can always delete
			// it. On a long-lived thread, local references that are not deleted build up.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onProviderDisabled_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProviderDisabled", "(Ljava/lang/String;)V"), __args);
			} finally {
				// The string reference is freed after the call returns, whichever dispatch branch
				// ran and even when the Java method throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector delegate for onProviderEnabled, the counterpart of onProviderDisabled.
		/// </summary>
		static Delegate cb_onProviderEnabled_Ljava_lang_String_;
		static Delegate GetOnProviderEnabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderEnabled_Ljava_lang_String_ == null)
				cb_onProviderEnabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProviderEnabled_Ljava_lang_String_);
			return cb_onProviderEnabled_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the provider name from Java without taking over its reference, then dispatches to
		/// the virtual method.
		/// </summary>
		static void n_OnProviderEnabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderEnabled (p0);
		}

		static IntPtr id_onProviderEnabled_Ljava_lang_String_;
		/// <summary>
		/// ILocationListener callback with the same string handling as OnProviderDisabled: a new
		/// local reference per call, deleted in finally.
		/// </summary>
		[Register ("onProviderEnabled", "(Ljava/lang/String;)V", "GetOnProviderEnabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderEnabled (string p0)
		{
			if (id_onProviderEnabled_Ljava_lang_String_ == IntPtr.Zero)
				id_onProviderEnabled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProviderEnabled", "(Ljava/lang/String;)V");
			// The string is converted once and used by whichever dispatch branch runs.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onProviderEnabled_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProviderEnabled", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the provider-name reference after the Java call completes or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector delegate for onStatusChanged. Its parameters are the provider string, the
		/// status int and the Bundle reference.
		/// </summary>
		static Delegate cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		static Delegate GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler ()
		{
			if (cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == null)
				cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_);
			return cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		}

		/// <summary>
		/// Three conversions happen here: the provider string is copied, the status int is cast to
		/// Availability, and the Bundle is wrapped without ownership.
		/// </summary>
		static void n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// A direct cast with no range check, so any int Java sends becomes an Availability
			// value, including ones with no named member.
			global::Android.Locations.Availability p1 = (global::Android.Locations.Availability) native_p1;
			// The Bundle wrapper does not own the reference. Code that keeps it past this call
			// depends on the runtime's handling of the peer.
			global::Android.OS.Bundle p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusChanged (p0, p1, p2);
		}

		static IntPtr id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		/// <summary>
		/// ILocationListener status callback. Availability goes to Java as its underlying int, the
		/// inverse of the cast in n_OnStatusChanged.
		/// </summary>
		[Register ("onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V", "GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler")]
		public virtual unsafe void OnStatusChanged (string p0, [global::Android.Runtime.GeneratedEnum] global::Android.Locations.Availability p1, global::Android.OS.Bundle p2)
		{
			if (id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == IntPtr.Zero)
				id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Three slots in signature order: the string reference, the status as an int, and
				// the Bundle.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				// The enum is narrowed back to int because the Java signature takes I. A value
				// read through n_OnStatusChanged keeps the same number when sent back this way.
				__args [1] = new JValue ((int) p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V"), __args);
			} finally {
				// Only the string needs releasing. The int is a value, and the Bundle was passed
				// by its existing handle.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector delegate for onDorlatorAdFailed. The error code arrives as one reference
		/// argument.
		/// </summary>
		static Delegate cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
		static Delegate GetOnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler ()
		{
			if (cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ == null)
				cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_);
			return cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
		}

		/// <summary>
		/// The error code is a Java object, not an int. It is wrapped as
		/// PrivotixAdRequest.PrivotixErrorCode without ownership before dispatch.
		/// </summary>
		static void n_OnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorAdFailed (p0);
		}

		static IntPtr id_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
		/// <summary>
		/// Forwards an error-code object to the Java onDorlatorAdFailed. The object is passed by
		/// its handle in one slot.
		/// </summary>
		[Register ("onDorlatorAdFailed", "(Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V", "GetOnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler")]
		public virtual unsafe void OnDorlatorAdFailed (global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p0)
		{
			if (id_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ == IntPtr.Zero)
				id_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ = JNIEnv.GetMethodID (class_ref, "onDorlatorAdFailed", "(Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V");
			try {
				// One slot for the error-code object. Since no new reference is created, the
				// finally block has nothing to release.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDorlatorAdFailed", "(Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for onDorlatorAdReceived, built on first request and reused.
		/// </summary>
		static Delegate cb_onDorlatorAdReceived;
		static Delegate GetOnDorlatorAdReceivedHandler ()
		{
			if (cb_onDorlatorAdReceived == null)
				cb_onDorlatorAdReceived = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorAdReceived);
			return cb_onDorlatorAdReceived;
		}

		/// <summary>
		/// Java-to-managed entry for onDorlatorAdReceived. It resolves the peer and calls the
		/// virtual method.
		/// </summary>
		static void n_OnDorlatorAdReceived (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorAdReceived ();
		}

		static IntPtr id_onDorlatorAdReceived;
		/// <summary>
		/// No-argument pass-through to the Java onDorlatorAdReceived.
		/// </summary>
		[Register ("onDorlatorAdReceived", "()V", "GetOnDorlatorAdReceivedHandler")]
		public virtual void OnDorlatorAdReceived ()
		{
			if (id_onDorlatorAdReceived == IntPtr.Zero)
				id_onDorlatorAdReceived = JNIEnv.GetMethodID (class_ref, "onDorlatorAdReceived", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDorlatorAdReceived);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDorlatorAdReceived", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for onDorlatorDismiss, built once and reused.
		/// </summary>
		static Delegate cb_onDorlatorDismiss;
		static Delegate GetOnDorlatorDismissHandler ()
		{
			if (cb_onDorlatorDismiss == null)
				cb_onDorlatorDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorDismiss);
			return cb_onDorlatorDismiss;
		}

		/// <summary>
		/// Java-to-managed entry for onDorlatorDismiss, using the same peer lookup as the other
		/// callbacks.
		/// </summary>
		static void n_OnDorlatorDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorDismiss ();
		}

		static IntPtr id_onDorlatorDismiss;
		/// <summary>
		/// No-argument pass-through to the Java onDorlatorDismiss.
		/// </summary>
		[Register ("onDorlatorDismiss", "()V", "GetOnDorlatorDismissHandler")]
		public virtual void OnDorlatorDismiss ()
		{
			if (id_onDorlatorDismiss == IntPtr.Zero)
				id_onDorlatorDismiss = JNIEnv.GetMethodID (class_ref, "onDorlatorDismiss", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDorlatorDismiss);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDorlatorDismiss", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for onDorlatorLeaveApplication, cached once built.
		/// </summary>
		static Delegate cb_onDorlatorLeaveApplication;
		static Delegate GetOnDorlatorLeaveApplicationHandler ()
		{
			if (cb_onDorlatorLeaveApplication == null)
				cb_onDorlatorLeaveApplication = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorLeaveApplication);
			return cb_onDorlatorLeaveApplication;
		}

		/// <summary>
		/// Java-to-managed entry for onDorlatorLeaveApplication.
		/// </summary>
		static void n_OnDorlatorLeaveApplication (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorLeaveApplication ();
		}

		static IntPtr id_onDorlatorLeaveApplication;
		/// <summary>
		/// No-argument pass-through to the Java onDorlatorLeaveApplication.
		/// </summary>
		[Register ("onDorlatorLeaveApplication", "()V", "GetOnDorlatorLeaveApplicationHandler")]
		public virtual void OnDorlatorLeaveApplication ()
		{
			if (id_onDorlatorLeaveApplication == IntPtr.Zero)
				id_onDorlatorLeaveApplication = JNIEnv.GetMethodID (class_ref, "onDorlatorLeaveApplication", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDorlatorLeaveApplication);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDorlatorLeaveApplication", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for onDorlatorPresent, cached once built.
		/// </summary>
		static Delegate cb_onDorlatorPresent;
		static Delegate GetOnDorlatorPresentHandler ()
		{
			if (cb_onDorlatorPresent == null)
				cb_onDorlatorPresent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorPresent);
			return cb_onDorlatorPresent;
		}

		/// <summary>
		/// Java-to-managed entry for onDorlatorPresent.
		/// </summary>
		static void n_OnDorlatorPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorPresent ();
		}

		static IntPtr id_onDorlatorPresent;
		/// <summary>
		/// No-argument pass-through to the Java onDorlatorPresent.
		/// </summary>
		[Register ("onDorlatorPresent", "()V", "GetOnDorlatorPresentHandler")]
		public virtual void OnDorlatorPresent ()
		{
			if (id_onDorlatorPresent == IntPtr.Zero)
				id_onDorlatorPresent = JNIEnv.GetMethodID (class_ref, "onDorlatorPresent", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDorlatorPresent);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDorlatorPresent", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for setAdListener. The listener arrives as a raw reference.
		/// </summary>
		static Delegate cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
		static Delegate GetSetAdListener_Lcom_privotix_ads_PrivotixAdListener_Handler ()
		{
			if (cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ == null)
				cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdListener_Lcom_privotix_ads_PrivotixAdListener_);
			return cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
		}

		/// <summary>
		/// The listener reference is wrapped as IPrivotixAdListener without ownership, so an
		/// override of SetAdListener gets a managed view of whatever Java passed.
		/// </summary>
		static void n_SetAdListener_Lcom_privotix_ads_PrivotixAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Privotix.Ads.IPrivotixAdListener p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IPrivotixAdListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAdListener (p0);
		}

		static IntPtr id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
		/// <summary>
		/// Hands a listener to the Java object. The ad events below also call this, with their
		/// shared implementor when the first handler is added and with null when the last handler
		/// is removed.
		/// </summary>
		[Register ("setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V", "GetSetAdListener_Lcom_privotix_ads_PrivotixAdListener_Handler")]
		public virtual unsafe void SetAdListener (global::Com.Privotix.Ads.IPrivotixAdListener p0)
		{
			if (id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ == IntPtr.Zero)
				id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ = JNIEnv.GetMethodID (class_ref, "setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V");
			try {
				// The listener travels in one slot by its handle. A managed implementor must
				// already have a Java peer for this to carry a usable reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for setDebugListener, built once and reused.
		/// </summary>
		static Delegate cb_setDebugListener_Lcom_privotix_ads_DebugListener_;
		static Delegate GetSetDebugListener_Lcom_privotix_ads_DebugListener_Handler ()
		{
			if (cb_setDebugListener_Lcom_privotix_ads_DebugListener_ == null)
				cb_setDebugListener_Lcom_privotix_ads_DebugListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDebugListener_Lcom_privotix_ads_DebugListener_);
			return cb_setDebugListener_Lcom_privotix_ads_DebugListener_;
		}

		/// <summary>
		/// Wraps the incoming reference as IDebugListener without ownership and dispatches to the
		/// virtual method.
		/// </summary>
		static void n_SetDebugListener_Lcom_privotix_ads_DebugListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Privotix.Ads.IDebugListener p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDebugListener (p0);
		}

		static IntPtr id_setDebugListener_Lcom_privotix_ads_DebugListener_;
		/// <summary>
		/// Marked obsolete, but the debug events below still call it to register and clear their
		/// shared implementor.
		/// </summary>
		[Register ("setDebugListener", "(Lcom/privotix/ads/DebugListener;)V", "GetSetDebugListener_Lcom_privotix_ads_DebugListener_Handler")]
		[Obsolete ("deprecated")]
		public virtual unsafe void SetDebugListener (global::Com.Privotix.Ads.IDebugListener p0)
		{
			if (id_setDebugListener_Lcom_privotix_ads_DebugListener_ == IntPtr.Zero)
				id_setDebugListener_Lcom_privotix_ads_DebugListener_ = JNIEnv.GetMethodID (class_ref, "setDebugListener", "(Lcom/privotix/ads/DebugListener;)V");
			try {
				// One slot carries the debug listener's handle to Java.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDebugListener_Lcom_privotix_ads_DebugListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDebugListener", "(Lcom/privotix/ads/DebugListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for show, built on first request.
		/// </summary>
		static Delegate cb_show;
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Show);
			return cb_show;
		}

		/// <summary>
		/// Java-to-managed entry for show. It resolves the peer and calls Show, so a subclass
		/// override runs.
		/// </summary>
		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show ();
		}

		static IntPtr id_show;
		/// <summary>
		/// No-argument pass-through to the Java show(). Whether an ad must be loaded or ready first
		/// is decided by the Java implementation, which IsReady reports on.
		/// </summary>
		[Register ("show", "()V", "GetShowHandler")]
		public virtual void Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_show);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for stopLoading, built once and reused.
		/// </summary>
		static Delegate cb_stopLoading;
		static Delegate GetStopLoadingHandler ()
		{
			if (cb_stopLoading == null)
				cb_stopLoading = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopLoading);
			return cb_stopLoading;
		}

		/// <summary>
		/// Java-to-managed entry for stopLoading.
		/// </summary>
		static void n_StopLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopLoading ();
		}

		static IntPtr id_stopLoading;
		/// <summary>
		/// Obsolete no-argument pass-through to the Java stopLoading.
		/// </summary>
		[Register ("stopLoading", "()V", "GetStopLoadingHandler")]
		[Obsolete ("deprecated")]
		public virtual void StopLoading ()
		{
			if (id_stopLoading == IntPtr.Zero)
				id_stopLoading = JNIEnv.GetMethodID (class_ref, "stopLoading", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopLoading);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopLoading", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for testSendJsonToDorlatorCordovaPlugin. Its three string arguments
		/// arrive as raw references.
		/// </summary>
		static Delegate cb_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetTestSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TestSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies each of the three Java strings to managed strings without releasing the caller's
		/// references, then calls the virtual method.
		/// </summary>
		static void n_TestSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Privotix.Ads.PrivotixInterstitialAd __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixInterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TestSendJsonToDorlatorCordovaPlugin (p0, p1, p2);
		}

		static IntPtr id_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Obsolete pass-through that sends three strings, in order, to the Java method of the same
		/// name.
		/// </summary>
		[Register ("testSendJsonToDorlatorCordovaPlugin", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetTestSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		[Obsolete ("deprecated")]
		public virtual unsafe void TestSendJsonToDorlatorCordovaPlugin (string p0, string p1, string p2)
		{
			if (id_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "testSendJsonToDorlatorCordovaPlugin", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// All three local references are created before the try. The finally block deletes
			// each one after the call, whichever branch runs.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Slots follow the signature order p0, p1, p2. Every argument is a String, so a
				// mix-up would not be caught.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "testSendJsonToDorlatorCordovaPlugin", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Each string reference is deleted separately, because the Java call has finished
				// with them.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Weak reference to the single IPrivotixAdListenerImplementor shared by all five ad
		/// events, since each add and remove passes this same field. While the target is alive,
		/// later adds reuse it instead of registering a new listener.
		/// </summary>
		WeakReference weak_implementor_SetAdListener;

		/// <summary>
		/// Adding a handler creates the implementor through the factory when none is alive,
		/// registers it with SetAdListener, then attaches the handler. When the implementor already
		/// exists, the handler is attached without another SetAdListener call.
		/// </summary>
		public event EventHandler<PrivotixDismissScreenEventArgs> PrivotixDismissScreen {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						(__v) => __v.OnPrivotixDismissScreenHandler += value);
			}
			// Removing detaches the handler from the shared implementor. When __IsEmpty reports no
			// handlers left on it, SetAdListener(null) clears the Java listener.
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener, 
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty, 
						(__v) => SetAdListener (null),
						(__v) => __v.OnPrivotixDismissScreenHandler -= value);
			}
		}
		/// <summary>
		/// Shares the implementor and weak reference with the other ad events. Only the handler
		/// field it touches differs.
		/// </summary>
		public event EventHandler<PrivotixFailedToReceiveAdEventArgs> PrivotixFailedToReceiveAd {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						(__v) => __v.OnPrivotixFailedToReceiveAdHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener, 
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty, 
						(__v) => SetAdListener (null),
						(__v) => __v.OnPrivotixFailedToReceiveAdHandler -= value);
			}
		}
		/// <summary>
		/// Same add and remove flow as the other ad events, applied to
		/// OnPrivotixLeaveApplicationHandler.
		/// </summary>
		public event EventHandler<PrivotixLeaveApplicationEventArgs> PrivotixLeaveApplication {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						(__v) => __v.OnPrivotixLeaveApplicationHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener, 
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty, 
						(__v) => SetAdListener (null),
						(__v) => __v.OnPrivotixLeaveApplicationHandler -= value);
			}
		}
		/// <summary>
		/// Same shared-implementor flow, applied to OnPrivotixPresentScreenHandler.
		/// </summary>
		public event EventHandler<PrivotixPresentScreenEventArgs> PrivotixPresentScreen {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						(__v) => __v.OnPrivotixPresentScreenHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener, 
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty, 
						(__v) => SetAdListener (null),
						(__v) => __v.OnPrivotixPresentScreenHandler -= value);
			}
		}
		/// <summary>
		/// Same shared-implementor flow, applied to OnPrivotixReceiveAdHandler. Removing the last
		/// handler of any ad event clears the listener only when all five are empty.
		/// </summary>
		public event EventHandler<PrivotixReceiveAdEventArgs> PrivotixReceiveAd {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						(__v) => __v.OnPrivotixReceiveAdHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener, 
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty, 
						(__v) => SetAdListener (null),
						(__v) => __v.OnPrivotixReceiveAdHandler -= value);
			}
		}

		/// <summary>
		/// Factory that AddEventHandler calls when no live implementor exists. It passes this ad
		/// instance into the new implementor.
		/// </summary>
		IPrivotixAdListenerImplementor __CreateIPrivotixAdListenerImplementor ()
		{
			return new IPrivotixAdListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the single IDebugListenerImplementor shared by every debug event
		/// below. It is registered through SetDebugListener when first created and cleared with
		/// null once it is empty.
		/// </summary>
		WeakReference weak_implementor_SetDebugListener;

		/// <summary>
		/// Attaches to VT_2_1Handler on the shared debug implementor. The first handler added to
		/// any debug event triggers the SetDebugListener call.
		/// </summary>
		public event EventHandler<VT_2_1EventArgs> VT_2_1 {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.VT_2_1Handler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.VT_2_1Handler -= value);
			}
		}
		/// <summary>
		/// Same shared debug-implementor flow, applied to VT_4_1Handler.
		/// </summary>
		public event EventHandler<VT_4_1EventArgs> VT_4_1 {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.VT_4_1Handler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.VT_4_1Handler -= value);
			}
		}
		/// <summary>
		/// Same shared debug-implementor flow, applied to VT_4_3Handler.
		/// </summary>
		public event EventHandler<VT_4_3EventArgs> VT_4_3 {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.VT_4_3Handler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.VT_4_3Handler -= value);
			}
		}
		/// <summary>
		/// Same shared debug-implementor flow, applied to VT_COMPLETEHandler.
		/// </summary>
		public event EventHandler<VT_COMPLETEEventArgs> VT_COMPLETE {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.VT_COMPLETEHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.VT_COMPLETEHandler -= value);
			}
		}
		/// <summary>
		/// Same shared debug-implementor flow, applied to VT_PROGRESSTIMEHandler.
		/// </summary>
		public event EventHandler<VT_PROGRESSTIMEEventArgs> VT_PROGRESSTIME {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.VT_PROGRESSTIMEHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.VT_PROGRESSTIMEHandler -= value);
			}
		}
		/// <summary>
		/// Same shared debug-implementor flow, applied to VT_REPLAYHandler.
		/// </summary>
		public event EventHandler<VT_REPLAYEventArgs> VT_REPLAY {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.VT_REPLAYHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.VT_REPLAYHandler -= value);
			}
		}
		/// <summary>
		/// Same shared debug-implementor flow, applied to VT_STARTHandler.
		/// </summary>
		public event EventHandler<VT_STARTEventArgs> VT_START {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.VT_STARTHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.VT_STARTHandler -= value);
			}
		}
		/// <summary>
		/// Uses plain EventHandler rather than a typed args class, but goes through the same shared
		/// debug implementor.
		/// </summary>
		public event EventHandler ClickFailed {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.ClickFailedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.ClickFailedHandler -= value);
			}
		}
		/// <summary>
		/// Plain EventHandler attached to ClickOKHandler on the shared debug implementor.
		/// </summary>
		public event EventHandler ClickOK {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.ClickOKHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.ClickOKHandler -= value);
			}
		}
		/// <summary>
		/// Plain EventHandler attached to ImpFailedHandler on the shared debug implementor.
		/// </summary>
		public event EventHandler ImpFailed {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.ImpFailedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.ImpFailedHandler -= value);
			}
		}
		/// <summary>
		/// Plain EventHandler attached to ImpOkHandler. Removing it clears the Java debug listener
		/// only when every debug handler slot is empty.
		/// </summary>
		public event EventHandler ImpOk {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						(__v) => __v.ImpOkHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener, 
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty, 
						(__v) => SetDebugListener (null),
						(__v) => __v.ImpOkHandler -= value);
			}
		}

		/// <summary>
		/// Factory used by AddEventHandler for the debug events when no live implementor exists. It
		/// passes this ad instance into the new implementor.
		/// </summary>
		IDebugListenerImplementor __CreateIDebugListenerImplementor ()
		{
			return new IDebugListenerImplementor (this);
		}
	}
}
