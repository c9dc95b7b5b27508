/*
 * Bridges a Java listener interface for ad events and a small Java utility class into managed code
 * over JNI. IPrivotixAdListenerInvoker wraps an existing Java listener object: its public methods
 * forward calls to Java, and its static n_ methods take calls coming from Java and pass them to
 * the managed listener. IPrivotixAdListenerImplementor goes the other way: it is a Java-visible
 * object whose five callbacks raise managed EventHandler fields, each wrapping its arguments in
 * one of the EventArgs classes. Utils exposes three static Java methods and a constructor, with
 * JNI class and method IDs looked up lazily on first use and cached in static fields.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Privotix.Ads
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAdListener']"
    [Android.Runtime.Register("com/privotix/ads/PrivotixAdListener", DoNotGenerateAcw=true)]
    internal class IPrivotixAdListenerInvoker : Java.Lang.Object, Com.Privotix.Ads.IPrivotixAdListener
    {
        /// <summary>
        /// Resolved once, when the type is initialized; Validate uses it only to check that a
        /// handle implements the listener interface before wrapping it.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("com/privotix/ads/PrivotixAdListener");

        /// <summary>
        /// Global reference to the runtime class of the wrapped instance, not the interface, so
        /// GetMethodID resolves against the object's real class; owned by this instance and
        /// released in Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returning the per-instance class makes base-class JNI calls work against the concrete
        /// Java class rather than the interface.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IPrivotixAdListenerInvoker); }
        }

        /// <summary>
        /// Reuses an existing managed peer for the handle where one exists, otherwise creates one;
        /// the transfer value says whether this wrapper takes over the JNI reference.
        /// </summary>
        public static IPrivotixAdListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<IPrivotixAdListener> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor stores the handle, so a non-listener object is rejected
        /// with InvalidCastException naming its Java class, and no wrapper is created around it.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.privotix.ads.PrivotixAdListener"));
            return handle;
        }

        /// <summary>
        /// class_ref is zeroed after deletion so a second Dispose call does not delete the same
        /// global reference twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// The local class reference from GetObjectClass is promoted to a global one and then freed
        /// at once, since local references stop being valid when the current native frame ends.
        /// </summary>
        public IPrivotixAdListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed callback, created on first request and shared by
        /// every instance.
        /// </summary>
        static Delegate cb_onPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_;
        #pragma warning disable 0169
        /// <summary>
        /// Wraps the static n_ method with JNINativeWrapper.CreateDelegate, which routes exceptions
        /// thrown in managed code into the runtime's handling instead of letting them cross the JNI
        /// boundary; later calls return the same delegate.
        /// </summary>
        static Delegate GetOnPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_Handler ()
        {
            if (cb_onPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_ == null)
                cb_onPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_);
            return cb_onPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_;
        }

        /// <summary>
        /// Entry point from Java: both the receiver and the argument are mapped to managed objects
        /// with DoNotTransfer, because the references belong to the JNI caller, and the call is
        /// then dispatched to the managed listener's method.
        /// </summary>
        static void n_OnPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Privotix.Ads.IPrivotixAdListener __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Privotix.Ads.IPrivotixAd p0 = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnPrivotixDismissScreen (p0);
        }
        #pragma warning restore 0169

        /// <summary>
        /// Method ID cached per instance, because it is looked up on this instance's class_ref
        /// rather than on the interface.
        /// </summary>
        IntPtr id_onPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_;
        /// <summary>
        /// Calls the Java onPrivotixDismissScreen method on the wrapped object; the signature
        /// string must match the Java declaration exactly or GetMethodID fails.
        /// </summary>
        public unsafe void OnPrivotixDismissScreen (Com.Privotix.Ads.IPrivotixAd p0)
        {
            if (id_onPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_ == IntPtr.Zero)
                id_onPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_ = JNIEnv.GetMethodID (class_ref, "onPrivotixDismissScreen", "(Lcom/privotix/ads/PrivotixAd;)V");
            // Arguments are passed as a stack-allocated JValue array sized to the parameter count,
            // here one.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_onPrivotixDismissScreen_Lcom_privotix_ads_PrivotixAd_, __args);
        }

        static Delegate cb_onPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
        #pragma warning disable 0169
        /// <summary>
        /// Same lazy caching as the other handler getters, but for a four-pointer callback:
        /// environment, receiver and two arguments.
        /// </summary>
        static Delegate GetOnPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler ()
        {
            if (cb_onPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ == null)
                cb_onPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_);
            return cb_onPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
        }

        /// <summary>
        /// The error code argument is marshalled as a Java object of the nested PrivotixErrorCode
        /// type rather than as a number.
        /// </summary>
        static void n_OnPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Com.Privotix.Ads.IPrivotixAdListener __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Privotix.Ads.IPrivotixAd p0 = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1 = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnPrivotixFailedToReceiveAd (p0, p1);
        }
        #pragma warning restore 0169

        IntPtr id_onPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
        /// <summary>
        /// Two-argument call; in the JNI signature the nested error-code class is written with a
        /// dollar sign, as Java names inner classes.
        /// </summary>
        public unsafe void OnPrivotixFailedToReceiveAd (Com.Privotix.Ads.IPrivotixAd p0, Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1)
        {
            if (id_onPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ == IntPtr.Zero)
                id_onPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ = JNIEnv.GetMethodID (class_ref, "onPrivotixFailedToReceiveAd", "(Lcom/privotix/ads/PrivotixAd;Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V");
            // Slot 0 holds the ad and slot 1 the error code, in the order of the Java parameters.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_onPrivotixFailedToReceiveAd_Lcom_privotix_ads_PrivotixAd_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_, __args);
        }

        static Delegate cb_onPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_;
        #pragma warning disable 0169
        static Delegate GetOnPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_Handler ()
        {
            if (cb_onPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_ == null)
                cb_onPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_);
            return cb_onPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_;
        }

        static void n_OnPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Privotix.Ads.IPrivotixAdListener __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Privotix.Ads.IPrivotixAd p0 = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnPrivotixLeaveApplication (p0);
        }
        #pragma warning restore 0169

        IntPtr id_onPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_;
        /// <summary>
        /// Same pattern as OnPrivotixDismissScreen: lazy per-instance method ID, one JValue
        /// argument, void call on the wrapped object.
        /// </summary>
        public unsafe void OnPrivotixLeaveApplication (Com.Privotix.Ads.IPrivotixAd p0)
        {
            if (id_onPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_ == IntPtr.Zero)
                id_onPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_ = JNIEnv.GetMethodID (class_ref, "onPrivotixLeaveApplication", "(Lcom/privotix/ads/PrivotixAd;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_onPrivotixLeaveApplication_Lcom_privotix_ads_PrivotixAd_, __args);
        }

        static Delegate cb_onPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_;
        #pragma warning disable 0169
        static Delegate GetOnPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_Handler ()
        {
            if (cb_onPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_ == null)
                cb_onPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_);
            return cb_onPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_;
        }

        static void n_OnPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Privotix.Ads.IPrivotixAdListener __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Privotix.Ads.IPrivotixAd p0 = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnPrivotixPresentScreen (p0);
        }
        #pragma warning restore 0169

        IntPtr id_onPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_;
        /// <summary>
        /// Forwards to the Java onPrivotixPresentScreen method with the same one-argument pattern.
        /// </summary>
        public unsafe void OnPrivotixPresentScreen (Com.Privotix.Ads.IPrivotixAd p0)
        {
            if (id_onPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_ == IntPtr.Zero)
                id_onPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_ = JNIEnv.GetMethodID (class_ref, "onPrivotixPresentScreen", "(Lcom/privotix/ads/PrivotixAd;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_onPrivotixPresentScreen_Lcom_privotix_ads_PrivotixAd_, __args);
        }

        static Delegate cb_onPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_;
        #pragma warning disable 0169
        static Delegate GetOnPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_Handler ()
        {
            if (cb_onPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_ == null)
                cb_onPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_);
            return cb_onPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_;
        }

        static void n_OnPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Privotix.Ads.IPrivotixAdListener __this = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Privotix.Ads.IPrivotixAd p0 = global::Java.Lang.Object.GetObject<Com.Privotix.Ads.IPrivotixAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnPrivotixReceiveAd (p0);
        }
        #pragma warning restore 0169

        IntPtr id_onPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_;
        /// <summary>
        /// Forwards to the Java onPrivotixReceiveAd method with the same one-argument pattern.
        /// </summary>
        public unsafe void OnPrivotixReceiveAd (Com.Privotix.Ads.IPrivotixAd p0)
        {
            if (id_onPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_ == IntPtr.Zero)
                id_onPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_ = JNIEnv.GetMethodID (class_ref, "onPrivotixReceiveAd", "(Lcom/privotix/ads/PrivotixAd;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_onPrivotixReceiveAd_Lcom_privotix_ads_PrivotixAd_, __args);
        }

    }

    /// <summary>
    /// Carries the ad from a dismiss-screen callback to managed event handlers; the value is set
    /// once in the constructor and only read afterwards.
    /// </summary>
    public class PrivotixDismissScreenEventArgs : global::System.EventArgs
    {
        Com.Privotix.Ads.IPrivotixAd p0;

        public PrivotixDismissScreenEventArgs (Com.Privotix.Ads.IPrivotixAd p0)
        {
            this.p0 = p0;
        }

        public Com.Privotix.Ads.IPrivotixAd P0 {
            get { return p0; }
        }
    }

    /// <summary>
    /// Holds both callback arguments, the ad in P0 and the error code in P1, in the order the Java
    /// method passes them.
    /// </summary>
    public class PrivotixFailedToReceiveAdEventArgs : global::System.EventArgs
    {
        Com.Privotix.Ads.IPrivotixAd p0;
        Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1;

        public PrivotixFailedToReceiveAdEventArgs (Com.Privotix.Ads.IPrivotixAd p0, Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        public Com.Privotix.Ads.IPrivotixAd P0 {
            get { return p0; }
        }

        public Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode P1 {
            get { return p1; }
        }
    }

    /// <summary>
    /// Carries the ad from a leave-application callback; set once, read-only afterwards.
    /// </summary>
    public class PrivotixLeaveApplicationEventArgs : global::System.EventArgs
    {
        Com.Privotix.Ads.IPrivotixAd p0;

        public PrivotixLeaveApplicationEventArgs (Com.Privotix.Ads.IPrivotixAd p0)
        {
            this.p0 = p0;
        }

        public Com.Privotix.Ads.IPrivotixAd P0 {
            get { return p0; }
        }
    }

    /// <summary>
    /// Carries the ad from a present-screen callback; set once, read-only afterwards.
    /// </summary>
    public class PrivotixPresentScreenEventArgs : global::System.EventArgs
    {
        Com.Privotix.Ads.IPrivotixAd p0;

        public PrivotixPresentScreenEventArgs (Com.Privotix.Ads.IPrivotixAd p0)
        {
            this.p0 = p0;
        }

        public Com.Privotix.Ads.IPrivotixAd P0 {
            get { return p0; }
        }
    }

    /// <summary>
    /// Carries the ad from a receive-ad callback; set once, read-only afterwards.
    /// </summary>
    public class PrivotixReceiveAdEventArgs : global::System.EventArgs
    {
        Com.Privotix.Ads.IPrivotixAd p0;

        public PrivotixReceiveAdEventArgs (Com.Privotix.Ads.IPrivotixAd p0)
        {
            this.p0 = p0;
        }

        public Com.Privotix.Ads.IPrivotixAd P0 {
            get { return p0; }
        }
    }

    /// <summary>
    /// Java-visible object that turns listener callbacks into managed events; any handler field
    /// left null makes the matching callback do nothing.
    /// </summary>
    [global::Android.Runtime.Register ("mono/com/privotix/ads/PrivotixAdListenerImplementor")]
    internal sealed class IPrivotixAdListenerImplementor : global::Java.Lang.Object, global::Com.Privotix.Ads.IPrivotixAdListener
    {

        /// <summary>
        /// Passed unchanged as the sender of every event raised, so handlers see the object that
        /// created this implementor rather than the implementor itself.
        /// </summary>
        object sender;

        /// <summary>
        /// The Java instance is created through the registered Java class with a no-argument
        /// constructor, and the local reference it returns is handed over to this object.
        /// </summary>
        public IPrivotixAdListenerImplementor (object sender) : base (
            global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/privotix/ads/PrivotixAdListenerImplementor", "()V"),
            JniHandleOwnership.TransferLocalRef)
        {
            // Completes the Java construction begun in the base-constructor call; the two calls
            // must happen in this order.
            global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
            this.sender = sender;
        }


        public void OnPrivotixDismissScreen (global::Com.Privotix.Ads.IPrivotixAd p0)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var __h = OnPrivotixDismissScreenHandler;
            if (__h != null)
                __h (sender, new PrivotixDismissScreenEventArgs (p0));
        }

        /// <summary>
        /// Builds one event-args object holding both the ad and the error code, then invokes the
        /// handler if one is set.
        /// </summary>
        public void OnPrivotixFailedToReceiveAd (global::Com.Privotix.Ads.IPrivotixAd p0, global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p1)
        {
            var __h = OnPrivotixFailedToReceiveAdHandler;
            if (__h != null)
                __h (sender, new PrivotixFailedToReceiveAdEventArgs (p0, p1));
        }

        public void OnPrivotixLeaveApplication (global::Com.Privotix.Ads.IPrivotixAd p0)
        {
            var __h = OnPrivotixLeaveApplicationHandler;
            if (__h != null)
                __h (sender, new PrivotixLeaveApplicationEventArgs (p0));
        }

        public void OnPrivotixPresentScreen (global::Com.Privotix.Ads.IPrivotixAd p0)
        {
            var __h = OnPrivotixPresentScreenHandler;
            if (__h != null)
                __h (sender, new PrivotixPresentScreenEventArgs (p0));
        }

        public void OnPrivotixReceiveAd (global::Com.Privotix.Ads.IPrivotixAd p0)
        {
            var __h = OnPrivotixReceiveAdHandler;
            if (__h != null)
                __h (sender, new PrivotixReceiveAdEventArgs (p0));
        }

        /// <summary>
        /// True only when all five handler fields are null; for example, after the last handler is
        /// removed it lets the caller tell that the implementor no longer serves any event.
        /// </summary>
        internal static bool __IsEmpty (IPrivotixAdListenerImplementor value)
        {
            return value.OnPrivotixDismissScreenHandler == null && value.OnPrivotixFailedToReceiveAdHandler == null && value.OnPrivotixLeaveApplicationHandler == null && value.OnPrivotixPresentScreenHandler == null && value.OnPrivotixReceiveAdHandler == null;
        }

        /// <summary>
        /// Public multicast fields rather than events, so code outside the class can combine or
        /// remove handlers directly; each is read once per callback.
        /// </summary>
        public EventHandler<PrivotixDismissScreenEventArgs> OnPrivotixDismissScreenHandler;
        public EventHandler<PrivotixFailedToReceiveAdEventArgs> OnPrivotixFailedToReceiveAdHandler;
        public EventHandler<PrivotixLeaveApplicationEventArgs> OnPrivotixLeaveApplicationHandler;
        public EventHandler<PrivotixPresentScreenEventArgs> OnPrivotixPresentScreenHandler;
        public EventHandler<PrivotixReceiveAdEventArgs> OnPrivotixReceiveAdHandler;
    }

    /// <summary>
    /// Managed view of a Java class with three static no-argument methods; the Java class is looked
    /// up lazily and its method IDs are cached in static fields.
    /// </summary>
    [global::Android.Runtime.Register ("com/privotix/ads/Utils", DoNotGenerateAcw=true)]
    public class Utils : global::Java.Lang.Object
    {
        internal static IntPtr java_class_handle;
        /// <summary>
        /// FindClass with a ref argument stores the class handle in java_class_handle on the first
        /// call and reuses it on later ones.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/privotix/ads/Utils", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Utils); }
        }

        static IntPtr id_ctor;
        /// <summary>
        /// Wraps an existing Java object instead of creating a new one; the transfer value decides
        /// who owns the reference.
        /// </summary>
        protected Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java Utils instance unless a handle was already set while the object was
        /// being constructed.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe Utils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object already exists for this peer, so creating a
            // second one would orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // For a managed subclass, the Java instance is created from the subclass's own
                // Java type so its overrides are reachable from Java.
                if (GetType () != typeof (Utils)) {
                    SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // The constructor ID is looked up only for the exact Utils type, since the
                // subclass path above does not use it.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Static method ID for the Java off method, zero until Off first runs.
        /// </summary>
        static IntPtr id_off;
        /// <summary>
        /// Calls the static Java method off with no arguments after resolving its ID once.
        /// </summary>
        [Register ("off", "()V", "")]
        public static unsafe void Off ()
        {
            if (id_off == IntPtr.Zero)
                id_off = JNIEnv.GetStaticMethodID (class_ref, "off", "()V");
            try {
                JNIEnv.CallStaticVoidMethod  (class_ref, id_off);
            } finally {
            }
        }

        static IntPtr id_on;
        /// <summary>
        /// Calls the static Java method on, with the same lazy lookup of its method ID.
        /// </summary>
        [Register ("on", "()V", "")]
        public static unsafe void On ()
        {
            if (id_on == IntPtr.Zero)
                id_on = JNIEnv.GetStaticMethodID (class_ref, "on", "()V");
            try {
                JNIEnv.CallStaticVoidMethod  (class_ref, id_on);
            } finally {
            }
        }

        static IntPtr id_onS;
        /// <summary>
        /// Calls the static Java method onS, resolving its ID on the first call and reusing it
        /// afterwards.
        /// </summary>
        [Register ("onS", "()V", "")]
        public static unsafe void OnS ()
        {
            if (id_onS == IntPtr.Zero)
                id_onS = JNIEnv.GetStaticMethodID (class_ref, "onS", "()V");
            try {
                JNIEnv.CallStaticVoidMethod  (class_ref, id_onS);
            } finally {
            }
        }
    }
}
