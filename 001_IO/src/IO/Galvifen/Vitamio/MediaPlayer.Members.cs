/*
 * Connects the managed MediaPlayer peer to the Java io/galvifen/vitamio/MediaPlayer class over
 * JNI. class_ref resolves the Java class, and each member looks up its JNI method id against it on
 * first use, then keeps that id in a static id_ field. Outgoing calls pick their dispatch by
 * comparing GetType() with ThresholdType: virtual when the object is exactly MediaPlayer,
 * nonvirtual on ThresholdClass when it is a managed subclass. Incoming calls from Java land on the
 * static n_ methods. The Get...Handler methods named in the Register attributes wrap those n_
 * methods in delegates, and the n_ methods forward to the virtual members so that managed
 * overrides run.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Galvifen.Vitamio
{
    // The rest of the io.galvifen.vitamio.MediaPlayer binding: its Java class, the method ids, CurrentPosition, Duration and the listener setters.
    public partial class MediaPlayer
    {
        /// <summary>
        /// Holds the JNI class reference. It stays IntPtr.Zero until class_ref first runs;
        /// FindClass then stores the class here, and later reads reuse it instead of searching
        /// again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every id lookup and every nonvirtual call in this class goes through this property, so
        /// the Java class is resolved on first member use, not when the type loads.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer", ref java_class_handle);
            }
        }

        /// <summary>
        /// This is the Java class whose own implementation the nonvirtual branches call. It pairs
        /// with ThresholdType, which decides which branch a member takes.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Each member compares GetType() with this. If they are equal, no managed subclass is
        /// involved and a plain virtual JNI call reaches the right code.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (MediaPlayer); }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. transfer says whether
        /// this peer takes over the given reference; the n_ methods reach peers this way through
        /// GetObject.
        /// </summary>
        protected MediaPlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Static slots for JNI method ids, one per Java signature, so overloads such as the three
        /// setDataSource forms each keep their own id. IntPtr.Zero means the id has not been looked
        /// up yet.
        /// </summary>
        static IntPtr id_setDataSource_Ljava_lang_String_;
        static IntPtr id_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_;
        static IntPtr id_setDataSource_Ljava_lang_String_Ljava_util_Map_;
        static IntPtr id_setDeinterlace_Z;
        static IntPtr id_setDisplay_Landroid_view_SurfaceHolder_;
        static IntPtr id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
        static IntPtr id_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_;
        static IntPtr id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
        static IntPtr id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
        static IntPtr id_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_;
        static IntPtr id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
        static IntPtr id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;

        /// <summary>
        /// The static field keeps the wrapped delegate reachable for as long as Java may call
        /// through it, and it is built at most once per process in normal use.
        /// </summary>
        static Delegate cb_setDataSource_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method by the name given in a Register attribute when Java needs
        /// to call a managed override. JNINativeWrapper wraps the n_ method so that managed
        /// exceptions are handled at the JNI boundary.
        /// </summary>
        static Delegate GetSetDataSource_Ljava_lang_String_Handler ()
        {
            if (cb_setDataSource_Ljava_lang_String_ == null)
                cb_setDataSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataSource_Ljava_lang_String_);
            return cb_setDataSource_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate through which Java reads getCurrentPosition from an instance whose managed
        /// subclass overrides CurrentPosition.
        /// </summary>
        static Delegate cb_getCurrentPosition;
#pragma warning disable 0169
        static Delegate GetGetCurrentPositionHandler ()
        {
            if (cb_getCurrentPosition == null)
                cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentPosition);
            return cb_getCurrentPosition;
        }

        /// <summary>
        /// Java-to-managed entry. GetObject with DoNotTransfer finds or creates the managed peer
        /// for native__this without taking ownership of the caller's reference. It then reads the
        /// virtual property, so an override's value goes back to Java as a long.
        /// </summary>
        static long n_GetCurrentPosition (IntPtr jnienv, IntPtr native__this)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CurrentPosition;
        }
#pragma warning restore 0169

        /// <summary>
        /// Id of getCurrentPosition with signature ()J, meaning no arguments and a Java long
        /// result.
        /// </summary>
        static IntPtr id_getCurrentPosition;
        public virtual unsafe long CurrentPosition {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='getCurrentPosition' and count(parameter)=0]"
            [Register ("getCurrentPosition", "()J", "GetGetCurrentPositionHandler")]
            get {
                // Only the first read pays for the method lookup; later reads use the stored id.
                if (id_getCurrentPosition == IntPtr.Zero)
                    id_getCurrentPosition = JNIEnv.GetMethodID (class_ref, "getCurrentPosition", "()J");
                try {
                    // A subclass override that calls base would re-enter itself through its Java
                    // counterpart if this call were virtual, so subclasses get the Java base
                    // implementation nonvirtually. That branch looks its id up again on every call
                    // because nothing caches it.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getCurrentPosition);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentPosition", "()J"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached wrapper for Java calls into an overridden Duration, created on first request by
        /// GetGetDurationHandler.
        /// </summary>
        static Delegate cb_getDuration;
#pragma warning disable 0169
        static Delegate GetGetDurationHandler ()
        {
            if (cb_getDuration == null)
                cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
            return cb_getDuration;
        }

        /// <summary>
        /// Same inbound path as n_GetCurrentPosition: map the Java object to its peer, then read
        /// the virtual property so an override answers.
        /// </summary>
        static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Duration;
        }
#pragma warning restore 0169

        /// <summary>
        /// Id of getDuration with signature ()J; zero until the first read of Duration.
        /// </summary>
        static IntPtr id_getDuration;
        public virtual unsafe long Duration {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='getDuration' and count(parameter)=0]"
            [Register ("getDuration", "()J", "GetGetDurationHandler")]
            get {
                if (id_getDuration == IntPtr.Zero)
                    id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
                try {
                    // Exact-type objects call virtually; subclass objects call the Java
                    // implementation on ThresholdClass directly, which avoids looping back into
                    // their own override.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getDuration);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnPreparedListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnPreparedListener']]"
        [Register ("setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V", "GetSetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_Handler")]
        public virtual unsafe void SetOnPreparedListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener p0)
        {
            // Resolved lazily against class_ref. The signature names the nested Java interface
            // MediaPlayer$OnPreparedListener, so the id matches only that parameter type.
            if (id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ == IntPtr.Zero)
                id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ = JNIEnv.GetMethodID (class_ref, "setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V");
            // One JNI argument slot on the stack; it only has to live for the call below.
            JValue* __args = stackalloc JValue [1];
            // The listener crosses to Java as its Java object handle, not as a managed reference.
            __args [0] = new JValue (p0);
            // Virtual dispatch for exact MediaPlayer instances, nonvirtual on ThresholdClass for
            // managed subclasses, so an override that calls base does not recurse.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V"), __args);
        }

        /// <summary>
        /// Id for setOnSeekCompleteListener. It is declared beside its handler field because both
        /// are used only by the members that follow.
        /// </summary>
        static IntPtr id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
        static Delegate cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
#pragma warning disable 0169
        /// <summary>
        /// Supplies the inbound delegate when a managed subclass overrides
        /// SetOnSeekCompleteListener and Java calls it.
        /// </summary>
        static Delegate GetSetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_Handler ()
        {
            if (cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ == null)
                cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_);
            return cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
        }

        /// <summary>
        /// Maps both the Java this and the Java listener to managed objects without owning their
        /// references, then calls the virtual setter so an override sees the listener.
        /// </summary>
        static void n_SetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnSeekCompleteListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnSeekCompleteListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnSeekCompleteListener']]"
        [Register ("setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V", "GetSetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_Handler")]
        public virtual unsafe void SetOnSeekCompleteListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener p0)
        {
            // First call caches the id of setOnSeekCompleteListener; later calls reuse it.
            if (id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ == IntPtr.Zero)
                id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ = JNIEnv.GetMethodID (class_ref, "setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V");
            // A stack slot for the single argument, valid until this method returns.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The same dispatch rule as the other setters: virtual for the exact type, nonvirtual
            // through ThresholdClass for subclasses.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V"), __args);
        }

        /// <summary>
        /// Id and delegate slots for setOnVideoSizeChangedListener, both filled lazily on first
        /// use.
        /// </summary>
        static IntPtr id_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_;
        static Delegate cb_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_;
#pragma warning disable 0169
        /// <summary>
        /// Creates and keeps the wrapper that Java uses to reach an overriding
        /// SetOnVideoSizeChangedListener.
        /// </summary>
        static Delegate GetSetOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_Handler ()
        {
            if (cb_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ == null)
                cb_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_);
            return cb_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_;
        }

        /// <summary>
        /// Converts the incoming JNI handles to the peer and the listener interface, then forwards
        /// to the virtual setter.
        /// </summary>
        static void n_SetOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnVideoSizeChangedListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnVideoSizeChangedListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnVideoSizeChangedListener']]"
        [Register ("setOnVideoSizeChangedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener;)V", "GetSetOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_Handler")]
        public virtual unsafe void SetOnVideoSizeChangedListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener p0)
        {
            // Cached lookup; the signature ties the id to the
            // MediaPlayer$OnVideoSizeChangedListener parameter.
            if (id_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ == IntPtr.Zero)
                id_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ = JNIEnv.GetMethodID (class_ref, "setOnVideoSizeChangedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener;)V");
            // One stack-allocated JValue holds the listener's Java handle for the call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // Subclasses take the nonvirtual route so their own override is not invoked again from
            // Java.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnVideoSizeChangedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener;)V"), __args);
        }
    }
}
