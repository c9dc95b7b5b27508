/*
 * Wraps a Java object that implements com/privotix/ads/PrivotixAd so that managed code can call it
 * through IPrivotixAd. Outgoing calls go through JNI: each member looks up its Java method ID
 * once, against the instance's class reference, and then invokes it on Handle. Incoming calls from
 * Java go through the static n_ methods. The Get...Handler methods build a delegate for each on
 * first request and cache it. The constructor creates the global class reference that every
 * method-ID lookup depends on, and Dispose releases it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Privotix.Ads
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAd']"
    [Android.Runtime.Register("com/privotix/ads/PrivotixAd", DoNotGenerateAcw=true)]
    internal class IPrivotixAdInvoker : global::Java.Lang.Object, global::Com.Privotix.Ads.IPrivotixAd
    {
        /// <summary>
        /// Static, so the class lookup happens once for the type; only Validate uses it, to check
        /// handles before they are wrapped.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("com/privotix/ads/PrivotixAd");

        /// <summary>
        /// Global reference to this object's own runtime class, which may be a subclass of
        /// PrivotixAd. Method IDs are resolved against it, and it is zero after Dispose.
        /// </summary>
        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IPrivotixAdInvoker); }
        }

        /// <summary>
        /// Returns the managed wrapper for handle; transfer states whether the wrapper takes over
        /// the JNI reference.
        /// </summary>
        public static IPrivotixAd GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<IPrivotixAd> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor receives the handle, so a Java object that is not a
        /// PrivotixAd fails with an InvalidCastException that names its real class, instead of
        /// being wrapped.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.privotix.ads.PrivotixAd"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check and the reset that follows keep a repeated Dispose from deleting the
            // same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IPrivotixAdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, which is valid only in the current JNI
            // frame. It is promoted to a global reference for use in later calls, and the local
            // reference is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Shared by all instances; it stays null until Java first asks for the isReady handler.
        /// </summary>
        static Delegate cb_isReady;
        #pragma warning disable 0169
        static Delegate GetIsReadyHandler ()
        {
            if (cb_isReady == null)
                cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
            return cb_isReady;
        }

        /// <summary>
        /// Java still owns native__this, so it is wrapped with DoNotTransfer and the reference is
        /// not deleted; the call is then forwarded to the managed implementation.
        /// </summary>
        static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
        {
            Com.Privotix.Ads.IPrivotixAd __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsReady;
        }
        #pragma warning restore 0169

        IntPtr id_isReady;
        public unsafe bool IsReady {
            get {
                // Each instance caches its method ID after the first call, where zero means the ID
                // has not been looked up yet. Later calls skip the GetMethodID lookup.
                if (id_isReady == IntPtr.Zero)
                    id_isReady = JNIEnv.GetMethodID (class_ref, "isReady", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_isReady);
            }
        }

        static Delegate cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
        #pragma warning disable 0169
        static Delegate GetLoadAd_Lcom_privotix_ads_PrivotixAdRequest_Handler ()
        {
            if (cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ == null)
                cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadAd_Lcom_privotix_ads_PrivotixAdRequest_);
            return cb_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
        }

        static void n_LoadAd_Lcom_privotix_ads_PrivotixAdRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Privotix.Ads.IPrivotixAd __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The request argument is wrapped without taking ownership, in the same way as the
            // this pointer.
            Com.Privotix.Ads.PrivotixAdRequest p0 = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.PrivotixAdRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.LoadAd (p0);
        }
        #pragma warning restore 0169

        IntPtr id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
        public unsafe void LoadAd (global::Com.Privotix.Ads.PrivotixAdRequest p0)
        {
            if (id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ == IntPtr.Zero)
                id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ = JNIEnv.GetMethodID (class_ref, "loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V");
            // A single stack-allocated JValue carries the request's Java handle to CallVoidMethod;
            // it lives only until the method returns.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_, __args);
        }

        static Delegate cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
        #pragma warning disable 0169
        static Delegate GetSetAdListener_Lcom_privotix_ads_PrivotixAdListener_Handler ()
        {
            if (cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ == null)
                cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdListener_Lcom_privotix_ads_PrivotixAdListener_);
            return cb_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
        }

        static void n_SetAdListener_Lcom_privotix_ads_PrivotixAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Privotix.Ads.IPrivotixAd __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener is wrapped as IPrivotixAdListener with DoNotTransfer before it is
            // handed to the managed SetAdListener.
            Com.Privotix.Ads.IPrivotixAdListener p0 = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAdListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetAdListener (p0);
        }
        #pragma warning restore 0169

        IntPtr id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
        public unsafe void SetAdListener (global::Com.Privotix.Ads.IPrivotixAdListener p0)
        {
            if (id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ == IntPtr.Zero)
                id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ = JNIEnv.GetMethodID (class_ref, "setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_, __args);
        }

        static Delegate cb_stopLoading;
        #pragma warning disable 0169
        static Delegate GetStopLoadingHandler ()
        {
            if (cb_stopLoading == null)
                cb_stopLoading = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopLoading);
            return cb_stopLoading;
        }

        /// <summary>
        /// Follows the same forwarding pattern as the other n_ methods, with no argument to
        /// convert.
        /// </summary>
        static void n_StopLoading (IntPtr jnienv, IntPtr native__this)
        {
            Com.Privotix.Ads.IPrivotixAd __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopLoading ();
        }
        #pragma warning restore 0169

        IntPtr id_stopLoading;
        public unsafe void StopLoading ()
        {
            if (id_stopLoading == IntPtr.Zero)
                id_stopLoading = JNIEnv.GetMethodID (class_ref, "stopLoading", "()V");
            JNIEnv.CallVoidMethod (Handle, id_stopLoading);
        }

    }
}
