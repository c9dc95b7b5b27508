/*
 * Binds a Java media player class to managed code through JNI, in two directions. Each public
 * virtual setter looks up and caches its Java method ID, turns its arguments into JNI values, and
 * calls the Java method. It uses a virtual call when the object's exact type is the bound type,
 * and a non-virtual call to the threshold class otherwise. Each static n_ callback goes the other
 * way: it resolves the managed peer and arguments from raw JNI handles and calls the same virtual
 * setter, so managed overrides run. Its Get...Handler method builds the callback's delegate once
 * and caches it in a static field.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Galvifen.Vitamio
{
    // Metadata.xml XPath reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']"
    [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer", DoNotGenerateAcw=true)]
    public partial class MediaPlayer : global::Java.Lang.Object
    {
#pragma warning disable 0169
        /// <summary>
        /// Java reaches this method when it calls setDataSource(String) on an object whose managed
        /// type overrides it. It rebuilds the managed peer and the string from raw handles, then
        /// dispatches through the virtual SetDataSource.
        /// </summary>
        static void n_SetDataSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer borrows the incoming handle without taking ownership of the caller's
            // local reference, so this method must not delete it.
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string is converted to a managed string here. The handle itself stays owned
            // by the Java caller.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call lets a managed subclass's override handle a call that started in
            // Java.
            __this.SetDataSource (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setDataSource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setDataSource", "(Ljava/lang/String;)V", "GetSetDataSource_Ljava_lang_String_Handler")]
        public virtual unsafe void SetDataSource (string p0)
        {
            // The method ID is looked up once on the first call and reused afterwards. IntPtr.Zero
            // marks it as not yet resolved.
            if (id_setDataSource_Ljava_lang_String_ == IntPtr.Zero)
                id_setDataSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDataSource", "(Ljava/lang/String;)V");
            // NewString creates a JNI local reference to a new Java string. The finally block must
            // release it, because local references stay alive until the native frame returns.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // The argument array lives on the stack, so it disappears when this method
                // returns. JNI only reads it for the length of the call.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // When the object is exactly the bound type, a normal virtual call is made through
                // the cached ID. For a managed subclass, a virtual call would reach a Java-side
                // override that calls back into managed code. The non-virtual call on
                // ThresholdClass instead runs the bound class's own Java implementation. That path
                // looks up its method ID on every call and does not cache it.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setDataSource_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataSource", "(Ljava/lang/String;)V"), __args);
            } finally {
                // The string's local reference is freed in finally so it is released even when the
                // Java call throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// This field holds the delegate for the three-argument callback. It keeps the delegate
        /// reachable, so the native side never calls into a delegate that has been garbage
        /// collected.
        /// </summary>
        static Delegate cb_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on SetDataSource(string, string[], string[]) names this
        /// connector. It returns the delegate that gets bound as the native implementation when a
        /// Java subclass needs to call into managed code.
        /// </summary>
        static Delegate GetSetDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_Handler ()
        {
            // The delegate is built lazily on first request. JNINativeWrapper.CreateDelegate wraps
            // the callback so managed exceptions are handled before control returns to Java.
            if (cb_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_ == null)
                cb_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_);
            return cb_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_;
        }

        /// <summary>
        /// This is the callback for the overload with a string and two string arrays. Array
        /// arguments can be changed by the callee, so this callback copies them back after the
        /// managed call as well as converting them beforehand.
        /// </summary>
        static void n_SetDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java array into a new managed string[]. The managed method works
            // on that copy, not on the Java array itself.
            string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
            string[] p2 = (string[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (string));
            // Any changes the override makes to p1 or p2 happen only in the managed copies at this
            // point.
            __this.SetDataSource (p0, p1, p2);
            // Writing the managed contents back into the Java array lets the Java caller see what
            // the override changed. For example, if the override sets p1[0] to "x", the Java
            // array's element 0 becomes "x" too. A null array has no copy to write back.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            if (p2 != null)
                JNIEnv.CopyArray (p2, native_p2);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setDataSource' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='java.lang.String[]']]"
        [Register ("setDataSource", "(Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;)V", "GetSetDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_Handler")]
        public virtual unsafe void SetDataSource (string p0, string[] p1, string[] p2)
        {
            // The ID for the three-parameter signature is cached in its own field. It must not
            // share a field with the single-string overload, because the two signatures resolve to
            // different methods.
            if (id_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
                id_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDataSource", "(Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // NewArray builds new Java String[] copies of the managed arrays as local references.
            // The Java method sees those copies, not the managed arrays.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            try {
                // The slot order must match the parameter order in the JNI descriptor. Slot 0 is
                // the String, slot 1 is the first String[], and slot 2 is the second String[].
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (native_p2);
                // The dispatch rule is the same as in the single-string overload. Exact bound
                // types call virtually, and subclasses call the threshold class non-virtually to
                // avoid re-entering their own override.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataSource", "(Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                // After the call, each Java array is copied back into its managed array, so
                // changes made by the Java method show up in the caller's arrays. This runs in
                // finally, so the copy-back and the release happen even if the call throws.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    // Each array's local reference is released only inside its null check,
                    // matching the case where NewArray was given a real array.
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                if (p2 != null) {
                    JNIEnv.CopyArray (native_p2, p2);
                    JNIEnv.DeleteLocalRef (native_p2);
                }
            }
        }

        /// <summary>
        /// This cache holds the callback delegate for the string-plus-map overload. Like the other
        /// cb_ fields, it is assigned once and then reused.
        /// </summary>
        static Delegate cb_setDataSource_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on SetDataSource(string, IDictionary) names this method as the
        /// delegate source for Java-to-managed calls on that overload.
        /// </summary>
        static Delegate GetSetDataSource_Ljava_lang_String_Ljava_util_Map_Handler ()
        {
            if (cb_setDataSource_Ljava_lang_String_Ljava_util_Map_ == null)
                cb_setDataSource_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDataSource_Ljava_lang_String_Ljava_util_Map_);
            return cb_setDataSource_Ljava_lang_String_Ljava_util_Map_;
        }

        /// <summary>
        /// Java calls this with a String and a java.util.Map handle. The map reaches the managed
        /// override as an IDictionary.
        /// </summary>
        static void n_SetDataSource_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle exposes the Java map as an IDictionary<string, string> without taking
            // ownership of the handle, so the managed override sees the Java map's entries.
            IDictionary<string, string> p1 = Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetDataSource (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setDataSource' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
        [Register ("setDataSource", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSetDataSource_Ljava_lang_String_Ljava_util_Map_Handler")]
        public virtual unsafe void SetDataSource (string p0, IDictionary<string, string> p1)
        {
            // The string-and-map signature gets its own cached method ID, separate from the other
            // setDataSource overloads.
            if (id_setDataSource_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
                id_setDataSource_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setDataSource", "(Ljava/lang/String;Ljava/util/Map;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // ToLocalJniHandle produces a local reference to a Java map for the dictionary.
            // Because this is a local reference, the finally block has to free it.
            IntPtr native_p1 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                // Dispatch follows the threshold rule: a virtual call for the exact bound type, a
                // non-virtual call otherwise.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setDataSource_Ljava_lang_String_Ljava_util_Map_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataSource", "(Ljava/lang/String;Ljava/util/Map;)V"), __args);
            } finally {
                // Both local references created before the try are released here, the string first
                // and then the map.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// This field caches the delegate for the boolean deinterlace callback, keeping it alive
        /// for the native side.
        /// </summary>
        static Delegate cb_setDeinterlace_Z;
#pragma warning disable 0169
        static Delegate GetSetDeinterlace_ZHandler ()
        {
            if (cb_setDeinterlace_Z == null)
                cb_setDeinterlace_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDeinterlace_Z);
            return cb_setDeinterlace_Z;
        }

        /// <summary>
        /// Java calls this when setDeinterlace(boolean) runs on a Java object that has a managed
        /// peer. The boolean arrives as a plain value and needs no handle conversion.
        /// </summary>
        static void n_SetDeinterlace_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDeinterlace (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setDeinterlace' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setDeinterlace", "(Z)V", "GetSetDeinterlace_ZHandler")]
        public virtual unsafe void SetDeinterlace (bool p0)
        {
            // The "(Z)V" ID is resolved once against class_ref and then cached in
            // id_setDeinterlace_Z.
            if (id_setDeinterlace_Z == IntPtr.Zero)
                id_setDeinterlace_Z = JNIEnv.GetMethodID (class_ref, "setDeinterlace", "(Z)V");
            // A boolean is passed by value in the JValue, so no local reference is created. That
            // is why this setter needs no try/finally.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // Subclasses take the non-virtual branch. There, the bound class's setDeinterlace is
            // resolved on ThresholdClass on each call.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setDeinterlace_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeinterlace", "(Z)V"), __args);
        }

        /// <summary>
        /// This cache holds the delegate for the SurfaceHolder callback, created the first time the
        /// handler is asked for.
        /// </summary>
        static Delegate cb_setDisplay_Landroid_view_SurfaceHolder_;
#pragma warning disable 0169
        static Delegate GetSetDisplay_Landroid_view_SurfaceHolder_Handler ()
        {
            if (cb_setDisplay_Landroid_view_SurfaceHolder_ == null)
                cb_setDisplay_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDisplay_Landroid_view_SurfaceHolder_);
            return cb_setDisplay_Landroid_view_SurfaceHolder_;
        }

        static void n_SetDisplay_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject returns the managed wrapper for the incoming SurfaceHolder handle, typed
            // as ISurfaceHolder. The Java caller keeps ownership of the handle.
            global::Android.Views.ISurfaceHolder p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ISurfaceHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetDisplay (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setDisplay' and count(parameter)=1 and parameter[1][@type='android.view.SurfaceHolder']]"
        [Register ("setDisplay", "(Landroid/view/SurfaceHolder;)V", "GetSetDisplay_Landroid_view_SurfaceHolder_Handler")]
        public virtual unsafe void SetDisplay (global::Android.Views.ISurfaceHolder p0)
        {
            // The SurfaceHolder overload's method ID is cached after the first lookup, like every
            // setter here.
            if (id_setDisplay_Landroid_view_SurfaceHolder_ == IntPtr.Zero)
                id_setDisplay_Landroid_view_SurfaceHolder_ = JNIEnv.GetMethodID (class_ref, "setDisplay", "(Landroid/view/SurfaceHolder;)V");
            JValue* __args = stackalloc JValue [1];
            // The JValue carries the holder's existing Java handle. No new local reference is
            // made, so nothing has to be deleted afterwards.
            __args [0] = new JValue (p0);
            // The exact-type check decides between a virtual call through the cached ID and a
            // non-virtual call to the threshold class.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setDisplay_Landroid_view_SurfaceHolder_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisplay", "(Landroid/view/SurfaceHolder;)V"), __args);
        }

        /// <summary>
        /// This static field stores the wrapped callback for the buffering-update listener setter,
        /// so the delegate is created only once.
        /// </summary>
        static Delegate cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
#pragma warning disable 0169
        static Delegate GetSetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_Handler ()
        {
            if (cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ == null)
                cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_);
            return cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
        }

        /// <summary>
        /// The Java-to-managed path for setOnBufferingUpdateListener: it resolves this object and
        /// the listener handle, then calls the virtual setter.
        /// </summary>
        static void n_SetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener handle is wrapped as the nested IOnBufferingUpdateListener interface,
            // which lets a managed override receive it as a typed object.
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnBufferingUpdateListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnBufferingUpdateListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnBufferingUpdateListener']]"
        [Register ("setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V", "GetSetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_Handler")]
        public virtual unsafe void SetOnBufferingUpdateListener (MediaPlayer.IOnBufferingUpdateListener p0)
        {
            // The descriptor names the nested Java type with '$'
            // (MediaPlayer$OnBufferingUpdateListener). The binding's dotted nested name would not
            // match the JNI signature.
            if (id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ == IntPtr.Zero)
                id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V");
            JValue* __args = stackalloc JValue [1];
            // The listener goes through as its own Java handle, with no new reference to release.
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V"), __args);
        }

        /// <summary>
        /// This cache holds the delegate for the caching-update listener callback.
        /// </summary>
        static Delegate cb_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_;
#pragma warning disable 0169
        static Delegate GetSetOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_Handler ()
        {
            if (cb_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ == null)
                cb_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_);
            return cb_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_;
        }

        /// <summary>
        /// Java calls this bridge when setOnCachingUpdateListener is overridden in managed code. It
        /// follows the same steps as the other listener callbacks.
        /// </summary>
        static void n_SetOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnCachingUpdateListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnCachingUpdateListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnCachingUpdateListener']]"
        [Register ("setOnCachingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener;)V", "GetSetOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_Handler")]
        public virtual unsafe void SetOnCachingUpdateListener (MediaPlayer.IOnCachingUpdateListener p0)
        {
            // The caching-update listener setter caches its method ID in its own field after the
            // first lookup.
            if (id_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ == IntPtr.Zero)
                id_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setOnCachingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The non-virtual branch keeps a managed subclass's override from being re-entered
            // through Java when it calls this base implementation.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnCachingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener;)V"), __args);
        }

        /// <summary>
        /// This cached delegate backs the Java-to-managed completion-listener callback.
        /// </summary>
        static Delegate cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
#pragma warning disable 0169
        static Delegate GetSetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_Handler ()
        {
            if (cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ == null)
                cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_);
            return cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
        }

        /// <summary>
        /// The completion listener bridge resolves the peer and the IOnCompletionListener wrapper
        /// from borrowed handles, then forwards the call.
        /// </summary>
        static void n_SetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnCompletionListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnCompletionListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnCompletionListener']]"
        [Register ("setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V", "GetSetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_Handler")]
        public virtual unsafe void SetOnCompletionListener (MediaPlayer.IOnCompletionListener p0)
        {
            // The ID for setOnCompletionListener is resolved on first use and reused after that.
            if (id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ == IntPtr.Zero)
                id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ = JNIEnv.GetMethodID (class_ref, "setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The virtual call happens only when the runtime type is exactly the bound type. Any
            // managed subclass goes through ThresholdClass.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V"), __args);
        }

        /// <summary>
        /// This holds the delegate for the error-listener callback, built once by its handler.
        /// </summary>
        static Delegate cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
#pragma warning disable 0169
        static Delegate GetSetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_Handler ()
        {
            if (cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ == null)
                cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_);
            return cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
        }

        /// <summary>
        /// This bridge passes a Java-originated setOnErrorListener call to the managed virtual
        /// setter, which may be overridden.
        /// </summary>
        static void n_SetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnErrorListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnErrorListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnErrorListener']]"
        [Register ("setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V", "GetSetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_Handler")]
        public virtual unsafe void SetOnErrorListener (MediaPlayer.IOnErrorListener p0)
        {
            // The error-listener method ID is looked up lazily against class_ref.
            if (id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ == IntPtr.Zero)
                id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ = JNIEnv.GetMethodID (class_ref, "setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // Like the other listener setters, this one creates no local references, so the call
            // needs no finally cleanup.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V"), __args);
        }

        /// <summary>
        /// This static cache holds the delegate for the hardware-render-failed listener callback.
        /// </summary>
        static Delegate cb_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_;
#pragma warning disable 0169
        static Delegate GetSetOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_Handler ()
        {
            if (cb_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ == null)
                cb_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_);
            return cb_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_;
        }

        /// <summary>
        /// The callback for setOnHWRenderFailedListener wraps the incoming handle as
        /// IOnHWRenderFailedListener before forwarding it to the virtual setter.
        /// </summary>
        static void n_SetOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnHWRenderFailedListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnHWRenderFailedListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnHWRenderFailedListener']]"
        [Register ("setOnHWRenderFailedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener;)V", "GetSetOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_Handler")]
        public virtual unsafe void SetOnHWRenderFailedListener (MediaPlayer.IOnHWRenderFailedListener p0)
        {
            // The method ID for the hardware-render-failed listener setter is fetched once and
            // kept in its own field.
            if (id_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ == IntPtr.Zero)
                id_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ = JNIEnv.GetMethodID (class_ref, "setOnHWRenderFailedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // A subclass takes the non-virtual path. Its method ID comes from ThresholdClass on
            // each call and is not cached.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnHWRenderFailedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener;)V"), __args);
        }

        /// <summary>
        /// This cached delegate is for the info-listener callback. It stays referenced so native
        /// code can keep calling it.
        /// </summary>
        static Delegate cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
#pragma warning disable 0169
        static Delegate GetSetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_Handler ()
        {
            if (cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ == null)
                cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_);
            return cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
        }

        /// <summary>
        /// Java calls this bridge for setOnInfoListener. It borrows both handles and forwards a
        /// typed IOnInfoListener.
        /// </summary>
        static void n_SetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnInfoListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer']/method[@name='setOnInfoListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnInfoListener']]"
        [Register ("setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V", "GetSetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_Handler")]
        public virtual unsafe void SetOnInfoListener (MediaPlayer.IOnInfoListener p0)
        {
            // The info-listener method ID is resolved on the first call and stored for later
            // calls.
            if (id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ == IntPtr.Zero)
                id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ = JNIEnv.GetMethodID (class_ref, "setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // When the object's type is exactly the bound type, the cached ID is used directly.
            // Otherwise the threshold class's implementation is called non-virtually.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V"), __args);
        }

        /// <summary>
        /// This field holds the delegate for the prepared-listener callback, created lazily by the
        /// handler below it.
        /// </summary>
        static Delegate cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
#pragma warning disable 0169
        static Delegate GetSetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_Handler ()
        {
            if (cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ == null)
                cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_);
            return cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
        }

        /// <summary>
        /// The prepared-listener bridge follows the same steps as the other listener callbacks. It
        /// resolves the peer and the IOnPreparedListener wrapper without taking ownership of either
        /// handle, then calls the virtual setter.
        /// </summary>
        static void n_SetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MediaPlayer __this = global::Java.Lang.Object.GetObject<MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnPreparedListener (p0);
        }
#pragma warning restore 0169

    }
}
