/*
 * Lets managed code and the Java-side io.galvifen.vitamio media player exchange listener objects
 * in both directions. Each nested invoker wraps a raw JNI handle to a Java listener. It first
 * checks that the handle is an instance of the Java interface, then keeps a global reference to
 * the object's concrete class. For interfaces that declare a method, the invoker resolves the Java
 * method ID on the first call and invokes it with a stack-allocated JValue array. In the other
 * direction, a static handler getter builds and caches one delegate whose n_ method turns JNI
 * handles into managed objects and calls the managed implementation. The Register attributes link
 * each Java name and JNI signature to those getters by string, so names and signatures must stay
 * in step with the Java side.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio
{
    public partial class MediaPlayer
    {
        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnBufferingUpdateListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnBufferingUpdateListenerInvoker")]
        public partial interface IOnBufferingUpdateListener : IJavaObject {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnBufferingUpdateListener']/method[@name='onBufferingUpdate' and count(parameter)=2 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer'] and parameter[2][@type='int']]"
            [Register ("onBufferingUpdate", "(Lio/galvifen/vitamio/MediaPlayer;I)V", "GetOnBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_IHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnBufferingUpdateListenerInvoker, IO")]
            void OnBufferingUpdate (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1);
        }

        /// <summary>
        /// Managed proxy for an existing Java object that implements the buffering-update listener.
        /// DoNotGenerateAcw keeps the build from emitting a Java wrapper class for it, because the
        /// Java object already exists and is only wrapped here. The only constructor takes a JNI
        /// handle, so an instance always stands for a live Java object.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener", DoNotGenerateAcw=true)]
        internal class IOnBufferingUpdateListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener {

            /// <summary>
            /// Class reference for the Java interface itself, looked up when the type is
            /// initialized and read only by Validate. It differs from class_ref, which is the
            /// concrete class of one wrapped object.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener");

            /// <summary>
            /// Hands the concrete Java class in class_ref to the Java.Lang.Object base; once
            /// Dispose has run, this returns IntPtr.Zero.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Pairs with ThresholdClass by naming this invoker as the managed type the class
            /// reference belongs to.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (IOnBufferingUpdateListenerInvoker); }
            }

            /// <summary>
            /// Global reference to the wrapped object's runtime class. The constructor creates it
            /// and Dispose releases it. GetMethodID resolves against it, so method IDs found here
            /// belong to the implementing class rather than to the interface.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Turns a raw handle into the managed listener, reusing a registered peer when there
            /// is one; transfer tells the runtime whether it takes over the caller's JNI reference.
            /// </summary>
            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener> (handle, transfer);
            }

            /// <summary>
            /// Called inside the base(...) argument, so it runs before the base wraps the handle
            /// and before this instance sets any field. Example: a handle to an object that
            /// implements only the completion listener fails IsInstanceOf here and throws, naming
            /// its own Java class and the expected interface.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnBufferingUpdateListener"));
                // Returned unchanged so that the check can sit directly in the base constructor
                // argument.
                return handle;
            }

            /// <summary>
            /// Frees the class reference before base disposal. Zeroing the field afterwards makes a
            /// second Dispose skip the delete instead of freeing the same global reference twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Because Validate is the base argument, a mismatched handle throws
            /// InvalidCastException before this instance creates any JNI reference.
            /// </summary>
            public IOnBufferingUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Handle has already been set by the base constructor at this point.
                // GetObjectClass returns a local reference, which is valid only until the current
                // JNI frame returns.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                // Promoting the class to a global reference lets it outlive the constructor for
                // later GetMethodID lookups.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                // The local reference is dropped once the global copy exists, so repeated wrapping
                // does not fill the JNI local reference table.
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate used when Java calls onBufferingUpdate on a listener implemented in managed
            /// code. It is static, so one delegate serves every instance, and it stays reachable
            /// while Java may call through it.
            /// </summary>
            static Delegate cb_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I;
#pragma warning disable 0169
            /// <summary>
            /// The Register attribute on IOnBufferingUpdateListener.OnBufferingUpdate names this
            /// getter in its connector string, which is how the runtime finds it. It builds the
            /// wrapped delegate on the first request and returns the cached one after that.
            /// Action&lt;IntPtr, IntPtr, IntPtr, int&gt; has to match n_OnBufferingUpdate, which
            /// follows "(Lio/galvifen/vitamio/MediaPlayer;I)V": JNI environment, listener, one
            /// MediaPlayer object, one int, and a void return.
            /// </summary>
            static Delegate GetOnBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_IHandler ()
            {
                if (cb_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I == null)
                    cb_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I);
                return cb_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I;
            }

            /// <summary>
            /// Java enters managed code here; native__this is the Java side of the managed listener
            /// and native_p0 is the player that raised the event.
            /// </summary>
            static void n_OnBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                // With DoNotTransfer the JNI references stay owned by the Java caller, so the
                // managed wrappers do not delete them.
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
                // p1 is forwarded exactly as Java supplied it; this layer does not check it or
                // limit its range.
                __this.OnBufferingUpdate (p0, p1);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for this instance only. It stays zero until the first
            /// OnBufferingUpdate call resolves it against class_ref.
            /// </summary>
            IntPtr id_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I;
            /// <summary>
            /// Managed-to-Java path: calling this on the invoker runs the Java object's own
            /// onBufferingUpdate.
            /// </summary>
            public unsafe void OnBufferingUpdate (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
            {
                // The lookup runs once per instance. The name and descriptor must match the Java
                // method exactly, or GetMethodID cannot find it.
                if (id_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I == IntPtr.Zero)
                    id_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I = JNIEnv.GetMethodID (class_ref, "onBufferingUpdate", "(Lio/galvifen/vitamio/MediaPlayer;I)V");
                // Two slots because the descriptor lists two parameters. Stack allocation avoids a
                // heap array on every call and is why the method is unsafe.
                JValue* __args = stackalloc JValue [2];
                // Slot order follows the descriptor: the MediaPlayer object comes first and the
                // int second.
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                // The cast selects the base Handle property, which is the Java listener that
                // receives the call.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I, __args);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnCachingUpdateListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnCachingUpdateListenerInvoker")]
        public partial interface IOnCachingUpdateListener : IJavaObject {
        }

        /// <summary>
        /// Proxy for the caching-update listener. That interface declares no method here, so the
        /// invoker only validates the handle and manages the class reference. It has no handler
        /// getter, no native callback and no method ID cache.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener", DoNotGenerateAcw=true)]
        internal class IOnCachingUpdateListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener {

            /// <summary>
            /// Interface class used only by Validate, looked up once for this type.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener");

            /// <summary>
            /// Returns the concrete class reference, which is zero after Dispose.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnCachingUpdateListenerInvoker); }
            }

            /// <summary>
            /// Set in the constructor and cleared in Dispose. In this class, only ThresholdClass
            /// reads it.
            /// </summary>
            IntPtr class_ref;

            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener> (handle, transfer);
            }

            /// <summary>
            /// A handle to an object that does not implement the Java caching-update interface
            /// throws InvalidCastException before the base constructor runs.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnCachingUpdateListener"));
                return handle;
            }

            /// <summary>
            /// The guard and the zeroing let Dispose be called again without deleting the global
            /// reference a second time.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The class lookup reads Handle, which exists only after base(Validate(handle),
            /// transfer) has finished.
            /// </summary>
            public IOnCachingUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                // Kept as a global reference so it remains valid after this constructor's JNI
                // frame ends.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnCompletionListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnCompletionListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnCompletionListenerInvoker")]
        public partial interface IOnCompletionListener : IJavaObject {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnCompletionListener']/method[@name='onCompletion' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer']]"
            [Register ("onCompletion", "(Lio/galvifen/vitamio/MediaPlayer;)V", "GetOnCompletion_Lio_galvifen_vitamio_MediaPlayer_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnCompletionListenerInvoker, IO")]
            void OnCompletion (global::IO.Galvifen.Vitamio.MediaPlayer p0);
        }

        /// <summary>
        /// Proxy for a Java completion listener, whose one callback takes only the player and
        /// returns nothing.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnCompletionListener", DoNotGenerateAcw=true)]
        internal class IOnCompletionListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener {

            /// <summary>
            /// Resolved once and compared against incoming handles in Validate.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnCompletionListener");

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnCompletionListenerInvoker); }
            }

            /// <summary>
            /// Concrete class of the wrapped object. Both the method ID lookup in OnCompletion and
            /// ThresholdClass depend on it, so it must not be used after Dispose clears it.
            /// </summary>
            IntPtr class_ref;

            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Rejects handles whose Java object does not implement the completion interface,
                // reporting both class names.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnCompletionListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // The global reference is deleted only when the constructor actually created one.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnCompletionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Uses the base-assigned Handle; the resulting local reference is released two
                // statements later.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached Java-to-managed delegate. Its shape, Action&lt;IntPtr, IntPtr, IntPtr&gt;, is
            /// environment, listener and player, which matches
            /// "(Lio/galvifen/vitamio/MediaPlayer;)V" with no int arguments.
            /// </summary>
            static Delegate cb_onCompletion_Lio_galvifen_vitamio_MediaPlayer_;
#pragma warning disable 0169
            /// <summary>
            /// Looked up by name through the connector string on
            /// IOnCompletionListener.OnCompletion, so renaming it without changing that string
            /// leaves the runtime unable to find it.
            /// </summary>
            static Delegate GetOnCompletion_Lio_galvifen_vitamio_MediaPlayer_Handler ()
            {
                if (cb_onCompletion_Lio_galvifen_vitamio_MediaPlayer_ == null)
                    cb_onCompletion_Lio_galvifen_vitamio_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCompletion_Lio_galvifen_vitamio_MediaPlayer_);
                return cb_onCompletion_Lio_galvifen_vitamio_MediaPlayer_;
            }

            /// <summary>
            /// Turns the listener and player handles into managed objects without taking ownership,
            /// then calls the managed OnCompletion.
            /// </summary>
            static void n_OnCompletion_Lio_galvifen_vitamio_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnCompletion (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID. It is resolved against this object's own concrete class, so
            /// it is not shared between invokers.
            /// </summary>
            IntPtr id_onCompletion_Lio_galvifen_vitamio_MediaPlayer_;
            public unsafe void OnCompletion (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                // The descriptor ends in V, which is why CallVoidMethod is used below.
                if (id_onCompletion_Lio_galvifen_vitamio_MediaPlayer_ == IntPtr.Zero)
                    id_onCompletion_Lio_galvifen_vitamio_MediaPlayer_ = JNIEnv.GetMethodID (class_ref, "onCompletion", "(Lio/galvifen/vitamio/MediaPlayer;)V");
                // A single slot for the single object parameter.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // Runs the Java listener's onCompletion with the player passed through the JValue
                // slot.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCompletion_Lio_galvifen_vitamio_MediaPlayer_, __args);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnErrorListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnErrorListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnErrorListenerInvoker")]
        public partial interface IOnErrorListener : IJavaObject {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnErrorListener']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
            [Register ("onError", "(Lio/galvifen/vitamio/MediaPlayer;II)Z", "GetOnError_Lio_galvifen_vitamio_MediaPlayer_IIHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnErrorListenerInvoker, IO")]
            bool OnError (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2);
        }

        /// <summary>
        /// Proxy for a Java error listener, whose callback takes the player and two ints and
        /// returns a boolean to its caller.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnErrorListener", DoNotGenerateAcw=true)]
        internal class IOnErrorListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener {

            /// <summary>
            /// Interface class that Validate checks handles against.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnErrorListener");

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnErrorListenerInvoker); }
            }

            /// <summary>
            /// Concrete class of this object, used for the method lookup in OnError.
            /// </summary>
            IntPtr class_ref;

            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // A handle to an object outside the error-listener interface throws
                // InvalidCastException here.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnErrorListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Deletes the global class reference at most once, because the field is zeroed
                // right after.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnErrorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The class comes from the already validated Handle, so it is a class that
                // implements the error interface.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Func is used rather than Action because onError returns a value. The final bool is
            /// the return type and corresponds to the trailing Z in
            /// "(Lio/galvifen/vitamio/MediaPlayer;II)Z".
            /// </summary>
            static Delegate cb_onError_Lio_galvifen_vitamio_MediaPlayer_II;
#pragma warning disable 0169
            /// <summary>
            /// Builds the delegate on first use and then keeps returning the same one; the Register
            /// attribute on IOnErrorListener.OnError names this method.
            /// </summary>
            static Delegate GetOnError_Lio_galvifen_vitamio_MediaPlayer_IIHandler ()
            {
                if (cb_onError_Lio_galvifen_vitamio_MediaPlayer_II == null)
                    cb_onError_Lio_galvifen_vitamio_MediaPlayer_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool>) n_OnError_Lio_galvifen_vitamio_MediaPlayer_II);
                return cb_onError_Lio_galvifen_vitamio_MediaPlayer_II;
            }

            /// <summary>
            /// The bool that the managed listener returns goes back to the Java caller as the
            /// result of onError.
            /// </summary>
            static bool n_OnError_Lio_galvifen_vitamio_MediaPlayer_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
                // p1 and p2 keep the order of the Java call and are not checked here.
                return __this.OnError (p0, p1, p2);
            }
#pragma warning restore 0169

            /// <summary>
            /// Zero until the first managed call to OnError looks it up.
            /// </summary>
            IntPtr id_onError_Lio_galvifen_vitamio_MediaPlayer_II;
            public unsafe bool OnError (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
            {
                // The descriptor has to end in Z so that the method found matches a boolean
                // return.
                if (id_onError_Lio_galvifen_vitamio_MediaPlayer_II == IntPtr.Zero)
                    id_onError_Lio_galvifen_vitamio_MediaPlayer_II = JNIEnv.GetMethodID (class_ref, "onError", "(Lio/galvifen/vitamio/MediaPlayer;II)Z");
                // Three slots: index 0 holds the player, index 1 holds p1 and index 2 holds p2.
                // Swapping the two int slots would pass the values in reverse order without
                // raising any error.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                // CallBooleanMethod matches the Z return, and the Java method's answer is handed
                // back to the managed caller unchanged.
                bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lio_galvifen_vitamio_MediaPlayer_II, __args);
                return __ret;
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnHWRenderFailedListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnHWRenderFailedListenerInvoker")]
        public partial interface IOnHWRenderFailedListener : IJavaObject {
        }

        /// <summary>
        /// Proxy for the hardware-render-failure listener. That interface declares no method here,
        /// so the invoker does only handle validation and class-reference bookkeeping.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener", DoNotGenerateAcw=true)]
        internal class IOnHWRenderFailedListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener {

            /// <summary>
            /// Interface class for Validate, found once when the type is initialized.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener");

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnHWRenderFailedListenerInvoker); }
            }

            /// <summary>
            /// Global class reference owned by this instance from construction until Dispose.
            /// </summary>
            IntPtr class_ref;

            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Throws InvalidCastException when the handle's Java object does not implement the
                // hardware-render-failure interface.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnHWRenderFailedListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Releases the reference taken in the constructor; the zeroing below keeps a
                // second Dispose harmless.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnHWRenderFailedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Handle is valid here because the base constructor has already run with the
                // validated handle.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnInfoListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnInfoListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnInfoListenerInvoker")]
        public partial interface IOnInfoListener : IJavaObject {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnInfoListener']/method[@name='onInfo' and count(parameter)=3 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
            [Register ("onInfo", "(Lio/galvifen/vitamio/MediaPlayer;II)Z", "GetOnInfo_Lio_galvifen_vitamio_MediaPlayer_IIHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnInfoListenerInvoker, IO")]
            bool OnInfo (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2);
        }

        /// <summary>
        /// Proxy for a Java info listener. Like the error listener, its callback takes the player
        /// and two ints and returns a boolean.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnInfoListener", DoNotGenerateAcw=true)]
        internal class IOnInfoListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener {

            /// <summary>
            /// Interface class that incoming handles are tested against.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnInfoListener");

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnInfoListenerInvoker); }
            }

            /// <summary>
            /// Concrete class reference from which OnInfo's method ID is resolved.
            /// </summary>
            IntPtr class_ref;

            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // A handle to an object that does not implement the info-listener interface is
                // refused with InvalidCastException.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnInfoListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Only a non-zero reference is deleted, and zeroing prevents a double delete.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnInfoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                // The global reference outlives this constructor; the local one is removed on the
                // next line.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate of type Func&lt;IntPtr, IntPtr, IntPtr, int, int, bool&gt;, whose
            /// last type argument is the jboolean result Java expects from onInfo.
            /// </summary>
            static Delegate cb_onInfo_Lio_galvifen_vitamio_MediaPlayer_II;
#pragma warning disable 0169
            /// <summary>
            /// Found by the runtime through the connector string on IOnInfoListener.OnInfo; it
            /// creates the delegate once.
            /// </summary>
            static Delegate GetOnInfo_Lio_galvifen_vitamio_MediaPlayer_IIHandler ()
            {
                if (cb_onInfo_Lio_galvifen_vitamio_MediaPlayer_II == null)
                    cb_onInfo_Lio_galvifen_vitamio_MediaPlayer_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool>) n_OnInfo_Lio_galvifen_vitamio_MediaPlayer_II);
                return cb_onInfo_Lio_galvifen_vitamio_MediaPlayer_II;
            }

            /// <summary>
            /// Converts the handles without taking ownership and returns the managed listener's
            /// bool to Java.
            /// </summary>
            static bool n_OnInfo_Lio_galvifen_vitamio_MediaPlayer_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.OnInfo (p0, p1, p2);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance ID cache, resolved lazily on the first OnInfo call.
            /// </summary>
            IntPtr id_onInfo_Lio_galvifen_vitamio_MediaPlayer_II;
            public unsafe bool OnInfo (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
            {
                if (id_onInfo_Lio_galvifen_vitamio_MediaPlayer_II == IntPtr.Zero)
                    id_onInfo_Lio_galvifen_vitamio_MediaPlayer_II = JNIEnv.GetMethodID (class_ref, "onInfo", "(Lio/galvifen/vitamio/MediaPlayer;II)Z");
                // Three slots in descriptor order: player, then p1, then p2.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                // Returns the boolean that the Java onInfo produced.
                bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onInfo_Lio_galvifen_vitamio_MediaPlayer_II, __args);
                return __ret;
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnPreparedListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnPreparedListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnPreparedListenerInvoker")]
        public partial interface IOnPreparedListener : IJavaObject {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnPreparedListener']/method[@name='onPrepared' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer']]"
            [Register ("onPrepared", "(Lio/galvifen/vitamio/MediaPlayer;)V", "GetOnPrepared_Lio_galvifen_vitamio_MediaPlayer_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnPreparedListenerInvoker, IO")]
            void OnPrepared (global::IO.Galvifen.Vitamio.MediaPlayer p0);
        }

        /// <summary>
        /// Proxy for a Java prepared listener, with a single void callback that takes the player.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnPreparedListener", DoNotGenerateAcw=true)]
        internal class IOnPreparedListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener {

            /// <summary>
            /// Interface class used by Validate.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnPreparedListener");

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnPreparedListenerInvoker); }
            }

            /// <summary>
            /// Class of the concrete wrapped object. It is zero after Dispose, and OnPrepared's
            /// lookup depends on it.
            /// </summary>
            IntPtr class_ref;

            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Handles to objects that do not implement the prepared-listener interface cause
                // InvalidCastException before wrapping.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnPreparedListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Frees the global reference once and then clears the field.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnPreparedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Reads the class through the validated Handle.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for Java-to-managed calls of onPrepared, built once and shared by all
            /// instances.
            /// </summary>
            static Delegate cb_onPrepared_Lio_galvifen_vitamio_MediaPlayer_;
#pragma warning disable 0169
            /// <summary>
            /// Named in the connector string of IOnPreparedListener.OnPrepared. The
            /// Action&lt;IntPtr, IntPtr, IntPtr&gt; shape matches a single object argument and a
            /// void return.
            /// </summary>
            static Delegate GetOnPrepared_Lio_galvifen_vitamio_MediaPlayer_Handler ()
            {
                if (cb_onPrepared_Lio_galvifen_vitamio_MediaPlayer_ == null)
                    cb_onPrepared_Lio_galvifen_vitamio_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPrepared_Lio_galvifen_vitamio_MediaPlayer_);
                return cb_onPrepared_Lio_galvifen_vitamio_MediaPlayer_;
            }

            /// <summary>
            /// Maps the listener and player handles to managed objects, leaving ownership with
            /// Java, and calls OnPrepared.
            /// </summary>
            static void n_OnPrepared_Lio_galvifen_vitamio_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnPrepared (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Lazily filled method ID for this invoker's concrete class.
            /// </summary>
            IntPtr id_onPrepared_Lio_galvifen_vitamio_MediaPlayer_;
            public unsafe void OnPrepared (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                if (id_onPrepared_Lio_galvifen_vitamio_MediaPlayer_ == IntPtr.Zero)
                    id_onPrepared_Lio_galvifen_vitamio_MediaPlayer_ = JNIEnv.GetMethodID (class_ref, "onPrepared", "(Lio/galvifen/vitamio/MediaPlayer;)V");
                // A single JValue holds the player argument.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // Invokes the Java listener's onPrepared; no value comes back.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPrepared_Lio_galvifen_vitamio_MediaPlayer_, __args);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnSeekCompleteListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnSeekCompleteListenerInvoker")]
        public partial interface IOnSeekCompleteListener : IJavaObject {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnSeekCompleteListener']/method[@name='onSeekComplete' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer']]"
            [Register ("onSeekComplete", "(Lio/galvifen/vitamio/MediaPlayer;)V", "GetOnSeekComplete_Lio_galvifen_vitamio_MediaPlayer_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnSeekCompleteListenerInvoker, IO")]
            void OnSeekComplete (global::IO.Galvifen.Vitamio.MediaPlayer p0);
        }

        /// <summary>
        /// Proxy for a Java seek-complete listener, with a void callback that takes only the
        /// player.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener", DoNotGenerateAcw=true)]
        internal class IOnSeekCompleteListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener {

            /// <summary>
            /// Interface class for the instance check in Validate.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener");

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnSeekCompleteListenerInvoker); }
            }

            /// <summary>
            /// Global class reference, valid between the constructor and Dispose.
            /// </summary>
            IntPtr class_ref;

            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Rejects handles whose object is not a seek-complete listener, naming both
                // classes in the message.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnSeekCompleteListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // The zero check together with the reset makes repeated Dispose calls skip the
                // delete.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnSeekCompleteListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The local class reference taken here is promoted to a global one and then
                // deleted.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Shared delegate for calls from Java into managed OnSeekComplete.
            /// </summary>
            static Delegate cb_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_;
#pragma warning disable 0169
            /// <summary>
            /// The runtime reaches this through the IOnSeekCompleteListener.OnSeekComplete
            /// connector string; it creates the wrapped delegate the first time only.
            /// </summary>
            static Delegate GetOnSeekComplete_Lio_galvifen_vitamio_MediaPlayer_Handler ()
            {
                if (cb_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ == null)
                    cb_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSeekComplete_Lio_galvifen_vitamio_MediaPlayer_);
                return cb_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_;
            }

            /// <summary>
            /// Wraps both incoming handles with DoNotTransfer and forwards the player to the
            /// managed listener.
            /// </summary>
            static void n_OnSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnSeekComplete (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Stays zero until the first OnSeekComplete call resolves it.
            /// </summary>
            IntPtr id_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_;
            public unsafe void OnSeekComplete (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                if (id_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ == IntPtr.Zero)
                    id_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ = JNIEnv.GetMethodID (class_ref, "onSeekComplete", "(Lio/galvifen/vitamio/MediaPlayer;)V");
                // One slot, matching the single object parameter in
                // "(Lio/galvifen/vitamio/MediaPlayer;)V".
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_, __args);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnVideoSizeChangedListener']"
        [Register ("io/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnVideoSizeChangedListenerInvoker")]
        public partial interface IOnVideoSizeChangedListener : IJavaObject {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaPlayer.OnVideoSizeChangedListener']/method[@name='onVideoSizeChanged' and count(parameter)=3 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
            [Register ("onVideoSizeChanged", "(Lio/galvifen/vitamio/MediaPlayer;II)V", "GetOnVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_IIHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnVideoSizeChangedListenerInvoker, IO")]
            void OnVideoSizeChanged (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2);
        }

        /// <summary>
        /// Proxy for a Java video-size listener, whose void callback takes the player and two ints.
        /// </summary>
        [global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener", DoNotGenerateAcw=true)]
        internal class IOnVideoSizeChangedListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener {

            /// <summary>
            /// Interface class that Validate uses.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener");

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnVideoSizeChangedListenerInvoker); }
            }

            /// <summary>
            /// Concrete class reference that OnVideoSizeChanged resolves its method against.
            /// </summary>
            IntPtr class_ref;

            public static global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Throws InvalidCastException for a handle whose object does not implement the
                // video-size interface.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnVideoSizeChangedListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Deletes the global reference at most once per instance.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnVideoSizeChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Uses the validated Handle set by the base constructor.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate of type Action&lt;IntPtr, IntPtr, IntPtr, int, int&gt;: environment,
            /// listener, player and two ints, with no result, matching
            /// "(Lio/galvifen/vitamio/MediaPlayer;II)V".
            /// </summary>
            static Delegate cb_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II;
#pragma warning disable 0169
            /// <summary>
            /// Found through the connector string on IOnVideoSizeChangedListener.OnVideoSizeChanged
            /// and built once.
            /// </summary>
            static Delegate GetOnVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_IIHandler ()
            {
                if (cb_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II == null)
                    cb_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II);
                return cb_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II;
            }

            /// <summary>
            /// Converts the handles without taking ownership and forwards p1 and p2 in the order
            /// Java passed them.
            /// </summary>
            static void n_OnVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnVideoSizeChanged (p0, p1, p2);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID, resolved on the first managed call.
            /// </summary>
            IntPtr id_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II;
            public unsafe void OnVideoSizeChanged (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
            {
                if (id_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II == IntPtr.Zero)
                    id_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II = JNIEnv.GetMethodID (class_ref, "onVideoSizeChanged", "(Lio/galvifen/vitamio/MediaPlayer;II)V");
                // Three slots: index 0 holds the player, index 1 holds p1 and index 2 holds p2.
                // Their order has to follow the descriptor, because JNI does not check which int
                // goes where.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                // The descriptor ends in V, so CallVoidMethod is used and nothing is returned.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II, __args);
            }
        }
    }
}
