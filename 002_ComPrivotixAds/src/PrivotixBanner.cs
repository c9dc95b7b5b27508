/*
 * Exposes a Java banner-ad view class, a FrameLayout that also acts as a location listener, to
 * managed code through JNI. Each managed member looks up its Java method ID once, caches it in a
 * static field, and calls the Java object behind Handle. For each overridable method, a static
 * Get…Handler and n_… pair lets Java call back into a managed subclass's override. Every call
 * picks virtual or nonvirtual dispatch by comparing GetType() with ThresholdType, so a subclass
 * calling base reaches the Java code instead of looping back. The events at the end lazily create
 * one listener implementor per listener kind, register it through SetAdListener or
 * SetDebugListener, and unregister it once no handlers remain.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Android.Locations;
using Java.Lang;
#pragma warning disable 1591

namespace Com.Privotix.Ads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']"
	[global::Android.Runtime.Register ("com/privotix/ads/PrivotixBanner", DoNotGenerateAcw=true)]
	public class PrivotixBanner : global::Android.Widget.FrameLayout, global::Android.Locations.ILocationListener, global::Com.Privotix.Ads.IPrivotixAd
					{
		/// <summary>
		/// Cached global reference to the Java class. It stays zero until class_ref is first read.
		/// It is declared new so this type keeps its own cache instead of sharing the FrameLayout
		/// one.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Passing java_class_handle by ref lets FindClass fill the cache on the first read and
		/// return the stored handle afterwards. Every GetMethodID in this class goes through here,
		/// so a missing Java class shows up on the first member use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The slash-separated name is the JNI form of the Java class name and must match
				// the Register attribute on the class.
				return global::Android.Runtime.JNIEnv.FindClass ("com/privotix/ads/PrivotixBanner", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method bodies the nonvirtual calls target when the instance is
		/// a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every call. Equality means the instance is exactly this
		/// wrapper type and not a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixBanner); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; no Java constructor runs.
		/// transfer tells the base whether the wrapper takes ownership of javaReference or must
		/// make its own reference.
		/// </summary>
		protected PrivotixBanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the four-argument Java constructor, filled lazily. It is read only on the
		/// exact-type path; the subclass path passes the signature string instead.
		/// </summary>
		static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/constructor[@name='PrivotixBanner' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.privotix.ads.PrivotixAdSize'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/app/Activity;Ljava/lang/String;Lcom/privotix/ads/PrivotixAdSize;Ljava/lang/String;)V", "")]
		public unsafe PrivotixBanner (global::Android.App.Activity p0, string p1, global::Com.Privotix.Ads.PrivotixAdSize p2, string p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, for example when Java
			// created the object and the runtime is building its managed peer. Running the Java
			// constructor again would create a second, unrelated Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The two managed strings become Java local references before the try block, and the
			// finally block deletes them once the constructor call has consumed them.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The argument order must match the JNI signature exactly: activity, string, ad
				// size, string. A mismatch would pass values into the wrong Java parameters.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				// A managed subclass needs a Java object of its own generated Java type so that
				// Java calls to overridden methods reach the managed overrides. It is therefore
				// created from GetType() and the signature string, not from the cached constructor
				// ID of the base Java class.
				if (GetType () != typeof (PrivotixBanner)) {
					// StartCreateInstance returns a local reference, and TransferLocalRef makes
					// the wrapper take it over. Handle is set before FinishCreateInstance runs the
					// constructor body, so callbacks made during construction can already find
					// this managed instance.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;Ljava/lang/String;Lcom/privotix/ads/PrivotixAdSize;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The second half of the two-step creation, which runs the Java constructor
					// with the same signature and arguments on the object just allocated.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;Ljava/lang/String;Lcom/privotix/ads/PrivotixAdSize;Ljava/lang/String;)V", __args);
					// Returning here skips the base-type path below, which would otherwise
					// allocate a second object.
					return;
				}

				// The ID is looked up only on the first construction of this exact type; later
				// constructions reuse it.
				if (id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;Ljava/lang/String;Lcom/privotix/ads/PrivotixAdSize;Ljava/lang/String;)V");
				// This is the same allocate-then-construct split as the subclass path, but it uses
				// the cached class and method ID.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_, __args);
			} finally {
				// Deleting in finally releases both local references even when construction
				// throws. Leaked local references would stay in the current JNI frame until it
				// returns.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Method ID for the (Context, AttributeSet) constructor, the one Android's layout
		/// inflation calls when the view is declared in XML.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/constructor[@name='PrivotixBanner' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PrivotixBanner (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This follows the same rule as the four-argument constructor: an already attached
			// Java object must not be constructed again.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are already Java-backed objects, so no temporary local references are
			// created and the finally block has nothing to release.
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Managed subclasses are created through their own Java type so overrides stay
				// reachable from Java.
				if (GetType () != typeof (PrivotixBanner)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
					return;
				}

				// The ID is resolved lazily on the first exact-type construction and cached for
				// later ones.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				// The constructor body runs only after Handle is set by the SetHandle call above.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		/// <summary>
		/// cb_isReady holds the delegate given to the runtime and id_isReady holds the Java method
		/// ID. Both stay empty until first needed and are then reused for the life of the process.
		/// </summary>
		static Delegate cb_isReady;
		static IntPtr id_isReady;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on IsReady. The runtime calls it
		/// when registering natives for a managed subclass, and it builds the wrapped delegate
		/// around n_IsReady only once.
		/// </summary>
		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_isReady;
		}

		/// <summary>
		/// Java entry point for isReady on a subclass peer. native__this is mapped to its managed
		/// instance with DoNotTransfer because the JNI caller still owns that reference. The value
		/// returned is whatever the managed IsReady, possibly overridden, produces.
		/// </summary>
		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='isReady' and count(parameter)=0]"
		[Register ("isReady", "()Z", "GetIsReadyHandler")]
		public virtual bool IsReady {
			// Reads the Java isReady() boolean and returns it unchanged.
			get {
				if (id_isReady == IntPtr.Zero)
					id_isReady = JNIEnv.GetMethodID (class_ref, "isReady", "()Z");
				try {
					// For the exact type, a virtual call lets Java dispatch normally. For a
					// subclass, a virtual call made from an override that calls base.IsReady would
					// dispatch back into n_IsReady and recurse, so the nonvirtual call runs the
					// ThresholdClass body directly. That nonvirtual ID is looked up on every call
					// rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isReady);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReady", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate and method ID caches for destroy(), filled on first use.
		/// </summary>
		static Delegate cb_destroy;
		static IntPtr id_destroy;
#pragma warning disable 0169
		/// <summary>
		/// The runtime uses this to route Java destroy() calls on a subclass peer into n_Destroy.
		/// </summary>
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Maps the Java receiver back to its managed instance and calls the virtual Destroy, so a
		/// managed override sees calls that start on the Java side.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// Only forwards to the Java destroy(). It does not clear Handle or dispose this
			// managed wrapper.
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			try {

				// Exact type uses a virtual call; subclasses call the ThresholdClass body
				// nonvirtually to avoid recursing through their own override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_destroy);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroy", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Caches for loadAd, keyed by the request-taking signature.
		/// </summary>
		static Delegate cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
		static IntPtr id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime registers the returned delegate when a subclass overrides LoadAd.
		/// </summary>
		static Delegate GetLoadAd_Lcom_privotix_ads_PrivotixAdRequest_Handler ()
		{
			if (cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ == null)
				cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadAd_Lcom_privotix_ads_PrivotixAdRequest_);
			return cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
		}

		/// <summary>
		/// Both the receiver and the request handle are wrapped without taking ownership, since the
		/// Java caller owns them. Existing managed peers are reused when the runtime already knows
		/// the objects.
		/// </summary>
		static void n_LoadAd_Lcom_privotix_ads_PrivotixAdRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Privotix.Ads.PrivotixAdRequest p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadAd (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='loadAd' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAdRequest']]"
		[Register ("loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V", "GetLoadAd_Lcom_privotix_ads_PrivotixAdRequest_Handler")]
		public virtual unsafe void LoadAd (global::Com.Privotix.Ads.PrivotixAdRequest p0)
		{
			// The method ID is resolved against class_ref once and reused for every later LoadAd
			// on exact-type instances.
			if (id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ == IntPtr.Zero)
				id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ = JNIEnv.GetMethodID (class_ref, "loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V");
			try {
				// A single JValue carries the request's Java reference in the one slot the
				// signature declares.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The dispatch choice matches the rest of the class, so a subclass override that
				// calls base.LoadAd reaches the Java loadAd without looping.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches for onControllerWebViewReady, which takes two Java ints.
		/// </summary>
		static Delegate cb_onControllerWebViewReady_II;
		static IntPtr id_onControllerWebViewReady_II;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type lists the JNI environment, the receiver and the two int arguments in
		/// signature order.
		/// </summary>
		static Delegate GetOnControllerWebViewReady_IIHandler ()
		{
			if (cb_onControllerWebViewReady_II == null)
				cb_onControllerWebViewReady_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnControllerWebViewReady_II);
			return cb_onControllerWebViewReady_II;
		}

		/// <summary>
		/// The ints arrive by value, so only the receiver needs mapping to a managed object.
		/// </summary>
		static void n_OnControllerWebViewReady_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnControllerWebViewReady (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onControllerWebViewReady' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onControllerWebViewReady", "(II)V", "GetOnControllerWebViewReady_IIHandler")]
		public virtual unsafe void OnControllerWebViewReady (int p0, int p1)
		{
			// The ID is resolved once for the (II)V signature.
			if (id_onControllerWebViewReady_II == IntPtr.Zero)
				id_onControllerWebViewReady_II = JNIEnv.GetMethodID (class_ref, "onControllerWebViewReady", "(II)V");
			try {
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
		/// Caches for onLeaveExpandMode, a no-argument callback.
		/// </summary>
		static Delegate cb_onLeaveExpandMode;
		static IntPtr id_onLeaveExpandMode;
#pragma warning disable 0169
		/// <summary>
		/// Lets a subclass override of OnLeaveExpandMode receive calls that start in Java.
		/// </summary>
		static Delegate GetOnLeaveExpandModeHandler ()
		{
			if (cb_onLeaveExpandMode == null)
				cb_onLeaveExpandMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLeaveExpandMode);
			return cb_onLeaveExpandMode;
		}

		/// <summary>
		/// The managed receiver is found and its virtual OnLeaveExpandMode runs.
		/// </summary>
		static void n_OnLeaveExpandMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLeaveExpandMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onLeaveExpandMode' and count(parameter)=0]"
		[Register ("onLeaveExpandMode", "()V", "GetOnLeaveExpandModeHandler")]
		public virtual unsafe void OnLeaveExpandMode ()
		{
			// The ID is filled on first call.
			if (id_onLeaveExpandMode == IntPtr.Zero)
				id_onLeaveExpandMode = JNIEnv.GetMethodID (class_ref, "onLeaveExpandMode", "()V");
			try {

				// With no arguments, the call passes no JValue array.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onLeaveExpandMode);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLeaveExpandMode", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Caches for onLocationChanged, part of the location-listener interface this class
		/// implements. This member is what lets the banner be handed to Android location APIs as a
		/// listener.
		/// </summary>
		static Delegate cb_onLocationChanged_Landroid_location_Location_;
		static IntPtr id_onLocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
		/// <summary>
		/// Routes Java location callbacks into managed subclass overrides of OnLocationChanged.
		/// </summary>
		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		/// <summary>
		/// The Location handle is wrapped without ownership, so the wrapper stays valid only as
		/// long as the Java caller's reference is.
		/// </summary>
		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		public virtual unsafe void OnLocationChanged (global::Android.Locations.Location p0)
		{
			// The signature names android.location.Location and must stay in sync with the
			// Register attribute above.
			if (id_onLocationChanged_Landroid_location_Location_ == IntPtr.Zero)
				id_onLocationChanged_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onLocationChanged", "(Landroid/location/Location;)V");
			try {
				// The location's Java reference goes into the only argument slot.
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
		/// Caches for onPrepareExpandMode.
		/// </summary>
		static Delegate cb_onPrepareExpandMode;
		static IntPtr id_onPrepareExpandMode;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes only the environment and the receiver, matching the ()V signature.
		/// </summary>
		static Delegate GetOnPrepareExpandModeHandler ()
		{
			if (cb_onPrepareExpandMode == null)
				cb_onPrepareExpandMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPrepareExpandMode);
			return cb_onPrepareExpandMode;
		}

		/// <summary>
		/// Forwards a Java call into the managed virtual, whether this type's or a subclass
		/// override.
		/// </summary>
		static void n_OnPrepareExpandMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPrepareExpandMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onPrepareExpandMode' and count(parameter)=0]"
		[Register ("onPrepareExpandMode", "()V", "GetOnPrepareExpandModeHandler")]
		public virtual unsafe void OnPrepareExpandMode ()
		{
			// The lookup runs only when the cached ID is still zero.
			if (id_onPrepareExpandMode == IntPtr.Zero)
				id_onPrepareExpandMode = JNIEnv.GetMethodID (class_ref, "onPrepareExpandMode", "()V");
			try {

				// Subclass instances bypass their own override by calling the Java body
				// nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onPrepareExpandMode);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPrepareExpandMode", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Caches for onProviderDisabled, whose single argument is a Java String.
		/// </summary>
		static Delegate cb_onProviderDisabled_Ljava_lang_String_;
		static IntPtr id_onProviderDisabled_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate receives the string as a raw JNI reference; n_OnProviderDisabled converts
		/// it.
		/// </summary>
		static Delegate GetOnProviderDisabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderDisabled_Ljava_lang_String_ == null)
				cb_onProviderDisabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProviderDisabled_Ljava_lang_String_);
			return cb_onProviderDisabled_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString copies the Java string into a managed string. DoNotTransfer leaves the
		/// reference to the JNI caller, who frees it.
		/// </summary>
		static void n_OnProviderDisabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The copy is made before the managed method runs, so the override never handles raw
			// JNI string references.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderDisabled (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onProviderDisabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onProviderDisabled", "(Ljava/lang/String;)V", "GetOnProviderDisabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderDisabled (string p0)
		{
			// Resolved once against class_ref and cached.
			if (id_onProviderDisabled_Ljava_lang_String_ == IntPtr.Zero)
				id_onProviderDisabled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProviderDisabled", "(Ljava/lang/String;)V");
			// The managed string becomes a fresh Java local reference for this single call and is
			// freed in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onProviderDisabled_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProviderDisabled", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Freed even if the Java call throws, so repeated callbacks do not pile up local
				// references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches for onProviderEnabled, shaped exactly like onProviderDisabled.
		/// </summary>
		static Delegate cb_onProviderEnabled_Ljava_lang_String_;
		static IntPtr id_onProviderEnabled_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Routes Java onProviderEnabled calls to managed overrides.
		/// </summary>
		static Delegate GetOnProviderEnabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderEnabled_Ljava_lang_String_ == null)
				cb_onProviderEnabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProviderEnabled_Ljava_lang_String_);
			return cb_onProviderEnabled_Ljava_lang_String_;
		}

		/// <summary>
		/// The string is copied out before the override runs, and its reference stays with the
		/// caller.
		/// </summary>
		static void n_OnProviderEnabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderEnabled (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onProviderEnabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onProviderEnabled", "(Ljava/lang/String;)V", "GetOnProviderEnabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderEnabled (string p0)
		{
			// The ID is cached after the first lookup.
			if (id_onProviderEnabled_Ljava_lang_String_ == IntPtr.Zero)
				id_onProviderEnabled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProviderEnabled", "(Ljava/lang/String;)V");
			// A temporary local reference holds the provider name for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onProviderEnabled_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProviderEnabled", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deleted unconditionally once the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches for onStatusChanged, which takes a string, an int status and a Bundle.
		/// </summary>
		static Delegate cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		static IntPtr id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate's parameter list mirrors the JNI arguments: string reference, raw int,
		/// Bundle reference.
		/// </summary>
		static Delegate GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler ()
		{
			if (cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == null)
				cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_);
			return cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		}

		/// <summary>
		/// Each argument is converted separately: the string is copied, the int is cast, and the
		/// Bundle is wrapped without ownership.
		/// </summary>
		static void n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The int is cast straight to Availability with no range check. A status value with no
			// named member still arrives as that number inside the enum.
			global::Android.Locations.Availability p1 = (global::Android.Locations.Availability) native_p1;
			// The Bundle wrapper does not own the reference; the Java caller keeps it.
			global::Android.OS.Bundle p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusChanged (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onStatusChanged' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='android.os.Bundle']]"
		[Register ("onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V", "GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler")]
		public virtual unsafe void OnStatusChanged (string p0, [global::Android.Runtime.GeneratedEnum] global::Android.Locations.Availability p1, global::Android.OS.Bundle p2)
		{
			if (id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == IntPtr.Zero)
				id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V");
			// Only the string needs a temporary local reference; the int and the Bundle go into
			// the arguments directly.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue ((int) p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V"), __args);
			} finally {
				// The provider-name reference is released whether or not the call succeeds.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches for onDorlatorAdFailed, which takes a nested Java error-code type.
		/// </summary>
		static Delegate cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
		static IntPtr id_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
#pragma warning disable 0169
		/// <summary>
		/// Registered for subclasses that override OnDorlatorAdFailed.
		/// </summary>
		static Delegate GetOnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler ()
		{
			if (cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ == null)
				cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_);
			return cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
		}

		/// <summary>
		/// The error code is wrapped as a managed object, not an enum, because the Java parameter
		/// is an object reference.
		/// </summary>
		static void n_OnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject with DoNotTransfer reuses or creates a peer without taking over the
			// caller's reference.
			global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorAdFailed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onDorlatorAdFailed' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAdRequest.PrivotixErrorCode']]"
		[Register ("onDorlatorAdFailed", "(Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V", "GetOnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler")]
		public virtual unsafe void OnDorlatorAdFailed (global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p0)
		{
			// In the JNI signature the nested type is written with $ between the outer and inner
			// class names; the Metadata path uses a dot for the same type.
			if (id_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ == IntPtr.Zero)
				id_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ = JNIEnv.GetMethodID (class_ref, "onDorlatorAdFailed", "(Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V");
			try {
				// The error code's Java reference fills the only argument slot.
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
		/// Caches for onDorlatorAdReceived, a no-argument callback.
		/// </summary>
		static Delegate cb_onDorlatorAdReceived;
		static IntPtr id_onDorlatorAdReceived;
#pragma warning disable 0169
		/// <summary>
		/// Lets Java calls reach a subclass override of OnDorlatorAdReceived.
		/// </summary>
		static Delegate GetOnDorlatorAdReceivedHandler ()
		{
			if (cb_onDorlatorAdReceived == null)
				cb_onDorlatorAdReceived = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorAdReceived);
			return cb_onDorlatorAdReceived;
		}

		/// <summary>
		/// The receiver is mapped and the managed virtual method runs.
		/// </summary>
		static void n_OnDorlatorAdReceived (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorAdReceived ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onDorlatorAdReceived' and count(parameter)=0]"
		[Register ("onDorlatorAdReceived", "()V", "GetOnDorlatorAdReceivedHandler")]
		public virtual unsafe void OnDorlatorAdReceived ()
		{
			// The ID is looked up once against class_ref.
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
		/// Caches for onDorlatorDismiss.
		/// </summary>
		static Delegate cb_onDorlatorDismiss;
		static IntPtr id_onDorlatorDismiss;
#pragma warning disable 0169
		/// <summary>
		/// The delegate for subclass routing is created only once.
		/// </summary>
		static Delegate GetOnDorlatorDismissHandler ()
		{
			if (cb_onDorlatorDismiss == null)
				cb_onDorlatorDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorDismiss);
			return cb_onDorlatorDismiss;
		}

		/// <summary>
		/// Forwards the Java call into the managed override chain.
		/// </summary>
		static void n_OnDorlatorDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorDismiss ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onDorlatorDismiss' and count(parameter)=0]"
		[Register ("onDorlatorDismiss", "()V", "GetOnDorlatorDismissHandler")]
		public virtual unsafe void OnDorlatorDismiss ()
		{
			// The lookup is skipped after the first call.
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
		/// Caches for onDorlatorLeaveApplication.
		/// </summary>
		static Delegate cb_onDorlatorLeaveApplication;
		static IntPtr id_onDorlatorLeaveApplication;
#pragma warning disable 0169
		/// <summary>
		/// Built on demand when a subclass override needs registering.
		/// </summary>
		static Delegate GetOnDorlatorLeaveApplicationHandler ()
		{
			if (cb_onDorlatorLeaveApplication == null)
				cb_onDorlatorLeaveApplication = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorLeaveApplication);
			return cb_onDorlatorLeaveApplication;
		}

		/// <summary>
		/// Maps the receiver and calls the managed method.
		/// </summary>
		static void n_OnDorlatorLeaveApplication (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorLeaveApplication ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onDorlatorLeaveApplication' and count(parameter)=0]"
		[Register ("onDorlatorLeaveApplication", "()V", "GetOnDorlatorLeaveApplicationHandler")]
		public virtual unsafe void OnDorlatorLeaveApplication ()
		{
			// The ID is resolved once.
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
		/// Caches for onDorlatorPresent.
		/// </summary>
		static Delegate cb_onDorlatorPresent;
		static IntPtr id_onDorlatorPresent;
#pragma warning disable 0169
		/// <summary>
		/// The runtime uses this only for managed subclasses that override OnDorlatorPresent.
		/// </summary>
		static Delegate GetOnDorlatorPresentHandler ()
		{
			if (cb_onDorlatorPresent == null)
				cb_onDorlatorPresent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorPresent);
			return cb_onDorlatorPresent;
		}

		/// <summary>
		/// Routes the Java call into the managed virtual.
		/// </summary>
		static void n_OnDorlatorPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorPresent ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='onDorlatorPresent' and count(parameter)=0]"
		[Register ("onDorlatorPresent", "()V", "GetOnDorlatorPresentHandler")]
		public virtual unsafe void OnDorlatorPresent ()
		{
			// The method ID is reused after the first lookup.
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
		/// Caches for request, which takes a single Java boolean.
		/// </summary>
		static Delegate cb_request_Z;
		static IntPtr id_request_Z;
#pragma warning disable 0169
		/// <summary>
		/// Provides the delegate for subclasses overriding the obsolete Request.
		/// </summary>
		static Delegate GetRequest_ZHandler ()
		{
			if (cb_request_Z == null)
				cb_request_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Request_Z);
			return cb_request_Z;
		}

		/// <summary>
		/// A Java boolean arrives already marshaled as a managed bool.
		/// </summary>
		static void n_Request_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Request (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='request' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Obsolete ("deprecated")]
		[Register ("request", "(Z)V", "GetRequest_ZHandler")]
		public virtual unsafe void Request (bool p0)
		{
			// The method is marked obsolete, but the call still reaches Java request(Z) as usual.
			if (id_request_Z == IntPtr.Zero)
				id_request_Z = JNIEnv.GetMethodID (class_ref, "request", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The bool becomes the Z argument of the signature.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_request_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "request", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches for setAdListener.
		/// </summary>
		static Delegate cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
		static IntPtr id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
#pragma warning disable 0169
		/// <summary>
		/// Registered so that a subclass override of SetAdListener also sees listener changes that
		/// start in Java.
		/// </summary>
		static Delegate GetSetAdListener_Lcom_privotix_ads_PrivotixAdListener_Handler ()
		{
			if (cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ == null)
				cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdListener_Lcom_privotix_ads_PrivotixAdListener_);
			return cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
		}

		/// <summary>
		/// The listener is wrapped as the interface type, so any Java object implementing the
		/// listener interface can arrive here.
		/// </summary>
		static void n_SetAdListener_Lcom_privotix_ads_PrivotixAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Privotix.Ads.IPrivotixAdListener p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IPrivotixAdListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAdListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='setAdListener' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAdListener']]"
		[Register ("setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V", "GetSetAdListener_Lcom_privotix_ads_PrivotixAdListener_Handler")]
		public virtual unsafe void SetAdListener (global::Com.Privotix.Ads.IPrivotixAdListener p0)
		{
			// The ad-listener events below call this method with their shared implementor on the
			// first subscription, and with null after the last handler is removed.
			if (id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ == IntPtr.Zero)
				id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ = JNIEnv.GetMethodID (class_ref, "setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The listener's Java reference goes into the only slot.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches for setDebugListener.
		/// </summary>
		static Delegate cb_setDebugListener_Lcom_privotix_ads_DebugListener_;
		static IntPtr id_setDebugListener_Lcom_privotix_ads_DebugListener_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created once and reused for every registration.
		/// </summary>
		static Delegate GetSetDebugListener_Lcom_privotix_ads_DebugListener_Handler ()
		{
			if (cb_setDebugListener_Lcom_privotix_ads_DebugListener_ == null)
				cb_setDebugListener_Lcom_privotix_ads_DebugListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDebugListener_Lcom_privotix_ads_DebugListener_);
			return cb_setDebugListener_Lcom_privotix_ads_DebugListener_;
		}

		/// <summary>
		/// The debug listener is wrapped as its interface without taking ownership.
		/// </summary>
		static void n_SetDebugListener_Lcom_privotix_ads_DebugListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Privotix.Ads.IDebugListener p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDebugListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='setDebugListener' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.DebugListener']]"
		[Obsolete ("deprecated")]
		[Register ("setDebugListener", "(Lcom/privotix/ads/DebugListener;)V", "GetSetDebugListener_Lcom_privotix_ads_DebugListener_Handler")]
		public virtual unsafe void SetDebugListener (global::Com.Privotix.Ads.IDebugListener p0)
		{
			// Still obsolete, yet the eleven debug events below all register their implementor
			// through this call.
			if (id_setDebugListener_Lcom_privotix_ads_DebugListener_ == IntPtr.Zero)
				id_setDebugListener_Lcom_privotix_ads_DebugListener_ = JNIEnv.GetMethodID (class_ref, "setDebugListener", "(Lcom/privotix/ads/DebugListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The listener reference fills the single argument slot.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDebugListener_Lcom_privotix_ads_DebugListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDebugListener", "(Lcom/privotix/ads/DebugListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches for stopLoading.
		/// </summary>
		static Delegate cb_stopLoading;
		static IntPtr id_stopLoading;
#pragma warning disable 0169
		/// <summary>
		/// Lets a managed override of StopLoading receive Java-side calls.
		/// </summary>
		static Delegate GetStopLoadingHandler ()
		{
			if (cb_stopLoading == null)
				cb_stopLoading = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopLoading);
			return cb_stopLoading;
		}

		/// <summary>
		/// Maps the receiver and calls the virtual StopLoading.
		/// </summary>
		static void n_StopLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopLoading ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='stopLoading' and count(parameter)=0]"
		[Register ("stopLoading", "()V", "GetStopLoadingHandler")]
		public virtual unsafe void StopLoading ()
		{
			// The ID is resolved on the first call only.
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
		/// Caches for testSendJsonToDorlatorCordovaPlugin, which takes three Java strings.
		/// </summary>
		static Delegate cb_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate carries three raw string references after the receiver.
		/// </summary>
		static Delegate GetTestSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TestSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// All three strings are copied into managed strings before the managed method runs, and
		/// the caller keeps every reference.
		/// </summary>
		static void n_TestSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Privotix.Ads.PrivotixBanner __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TestSendJsonToDorlatorCordovaPlugin (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/method[@name='testSendJsonToDorlatorCordovaPlugin' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("testSendJsonToDorlatorCordovaPlugin", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetTestSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TestSendJsonToDorlatorCordovaPlugin (string p0, string p1, string p2)
		{
			// The three-String signature must match the Register attribute exactly, or GetMethodID
			// will fail at runtime.
			if (id_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "testSendJsonToDorlatorCordovaPlugin", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// All three strings get local references before the try, so the finally block can
			// release every one of them.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// The slots are filled in parameter order p0, p1, p2, matching the three String
				// entries.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_testSendJsonToDorlatorCordovaPlugin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "testSendJsonToDorlatorCordovaPlugin", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// All three references are deleted whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']/field[@name='DEFAULT_BACKGROUND_COLOR' and @type='int']"
		[Register ("DEFAULT_BACKGROUND_COLOR")]
		public const int DefaultBackgroundColor = (int) 17170457;

		/// <summary>
		/// One weakly held implementor is shared by all five ad-listener events, so a single Java
		/// listener object serves them all. Once it has been collected, the next subscription
		/// creates a fresh one and passes it to SetAdListener again.
		/// </summary>
		WeakReference weak_implementor_SetAdListener;

		/// <summary>
		/// The first subscription creates the implementor through
		/// __CreateIPrivotixAdListenerImplementor and registers it with SetAdListener. Later
		/// subscriptions to any of the five events reuse it while it is alive and only attach the
		/// handler.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.PrivotixDismissScreenEventArgs> PrivotixDismissScreen {
			add {
				// The lambda attaches the handler to this event's own delegate field on the
				// implementor, so each event fires only its own subscribers.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						__h => __h.OnPrivotixDismissScreenHandler += value);
			}
			// Detaches the handler. If __IsEmpty then reports no handlers left across all five
			// events, SetAdListener(null) clears the Java listener so Java stops calling back.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnPrivotixDismissScreenHandler -= value);
			}
		}

		/// <summary>
		/// This shares the implementor with the other ad events. Subscribing here while another ad
		/// event already has handlers makes no second SetAdListener call.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.PrivotixFailedToReceiveAdEventArgs> PrivotixFailedToReceiveAd {
			add {
				// Adds only to the failed-to-receive delegate; the other four events' handlers are
				// untouched.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						__h => __h.OnPrivotixFailedToReceiveAdHandler += value);
			}
			// Removing the last handler here clears the Java listener only if the other four
			// events are also empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnPrivotixFailedToReceiveAdHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor scheme; handlers run when the Java side reports leaving the
		/// application through the listener.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.PrivotixLeaveApplicationEventArgs> PrivotixLeaveApplication {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						__h => __h.OnPrivotixLeaveApplicationHandler += value);
			}
			// This follows the same clear-on-empty rule as the other ad events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnPrivotixLeaveApplicationHandler -= value);
			}
		}

		/// <summary>
		/// Attached to the shared ad-listener implementor like the other four events.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.PrivotixPresentScreenEventArgs> PrivotixPresentScreen {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						__h => __h.OnPrivotixPresentScreenHandler += value);
			}
			// The listener stays registered as long as any ad event still has a handler.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnPrivotixPresentScreenHandler -= value);
			}
		}

		/// <summary>
		/// Subscribing can be the call that first registers the listener with Java, if no other ad
		/// event had handlers yet.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.PrivotixReceiveAdEventArgs> PrivotixReceiveAd {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						__h => __h.OnPrivotixReceiveAdHandler += value);
			}
			// Clears the Java listener only when this was the final handler across all ad events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnPrivotixReceiveAdHandler -= value);
			}
		}

		/// <summary>
		/// The factory EventHelper calls when no live implementor exists. It hands this banner to
		/// the implementor's constructor.
		/// </summary>
		private global::Com.Privotix.Ads.IPrivotixAdListenerImplementor __CreateIPrivotixAdListenerImplementor ()
		{
			return new global::Com.Privotix.Ads.IPrivotixAdListenerImplementor (this);
		}

		/// <summary>
		/// One weakly held implementor is shared by all eleven debug events, and it is registered
		/// through SetDebugListener instead of SetAdListener.
		/// </summary>
		WeakReference weak_implementor_SetDebugListener;

		/// <summary>
		/// The first subscription to any debug event creates and registers the implementor; later
		/// ones just attach to it.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.VT_2_1EventArgs> VT_2_1 {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.VT_2_1Handler += value);
			}
			// Clears the debug listener only when __IsEmpty reports no handlers left on any of the
			// eleven debug events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.VT_2_1Handler -= value);
			}
		}

		/// <summary>
		/// Shares the debug implementor; this event's handlers live in their own delegate field.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.VT_4_1EventArgs> VT_4_1 {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.VT_4_1Handler += value);
			}
			// Removing here leaves the Java debug listener in place while other debug events still
			// have handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.VT_4_1Handler -= value);
			}
		}

		/// <summary>
		/// Attached to the same debug implementor as the other ten debug events.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.VT_4_3EventArgs> VT_4_3 {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.VT_4_3Handler += value);
			}
			// This follows the same clear-on-empty rule as the other debug events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.VT_4_3Handler -= value);
			}
		}

		/// <summary>
		/// Subscribing may be the call that registers the debug listener with Java.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.VT_COMPLETEEventArgs> VT_COMPLETE {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.VT_COMPLETEHandler += value);
			}
			// Detaches this event's handler and clears the listener only if everything is now
			// empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.VT_COMPLETEHandler -= value);
			}
		}

		/// <summary>
		/// This handler goes onto the shared debug implementor like the rest.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.VT_PROGRESSTIMEEventArgs> VT_PROGRESSTIME {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.VT_PROGRESSTIMEHandler += value);
			}
			// This follows the same removal rule as the other debug events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.VT_PROGRESSTIMEHandler -= value);
			}
		}

		/// <summary>
		/// Reuses the live debug implementor if one exists, otherwise creates and registers a new
		/// one.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.VT_REPLAYEventArgs> VT_REPLAY {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.VT_REPLAYHandler += value);
			}
			// Clears the debug listener only after the last debug handler of any kind is gone.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.VT_REPLAYHandler -= value);
			}
		}

		/// <summary>
		/// This is another event on the shared debug implementor.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.VT_STARTEventArgs> VT_START {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.VT_STARTHandler += value);
			}
			// Removal follows the same shared-empty check.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.VT_STARTHandler -= value);
			}
		}

		/// <summary>
		/// Uses plain EventHandler, so its subscribers receive no event-specific data; otherwise it
		/// registers the same way as the other debug events.
		/// </summary>
		public event EventHandler ClickFailed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.ClickFailedHandler += value);
			}
			// This follows the same clear-on-empty rule as the debug events above.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.ClickFailedHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler event attached to the shared debug implementor.
		/// </summary>
		public event EventHandler ClickOK {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.ClickOKHandler += value);
			}
			// Leaves the debug listener registered while other debug events still have handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.ClickOKHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler event; subscribing can trigger the first SetDebugListener call.
		/// </summary>
		public event EventHandler ImpFailed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.ImpFailedHandler += value);
			}
			// Clears the listener only when no debug handlers remain.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.ImpFailedHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler event on the same shared debug implementor.
		/// </summary>
		public event EventHandler ImpOk {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						__CreateIDebugListenerImplementor,
						SetDebugListener,
						__h => __h.ImpOkHandler += value);
			}
			// This follows the same removal rule as the other ten debug events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IDebugListener, global::Com.Privotix.Ads.IDebugListenerImplementor>(
						ref weak_implementor_SetDebugListener,
						global::Com.Privotix.Ads.IDebugListenerImplementor.__IsEmpty,
						__v => SetDebugListener (null),
						__h => __h.ImpOkHandler -= value);
			}
		}

		/// <summary>
		/// The factory for the debug implementor. It runs only when the weak reference holds no
		/// live implementor, and it passes this banner to the implementor's constructor.
		/// </summary>
		private global::Com.Privotix.Ads.IDebugListenerImplementor __CreateIDebugListenerImplementor ()
		{
			return new global::Com.Privotix.Ads.IDebugListenerImplementor (this);
		}

	}
}
