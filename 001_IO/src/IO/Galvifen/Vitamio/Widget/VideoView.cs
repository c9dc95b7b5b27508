/*
 * Drives a Java io/galvifen/vitamio/widget/VideoView, a SurfaceView subclass, from managed code,
 * covering construction, playback control, position and buffering queries, the video source and
 * layout, and the MediaPlayer listener callbacks. Each outgoing member caches its JNI method id on
 * first use and chooses virtual or nonvirtual dispatch by comparing GetType() with ThresholdType.
 * Each incoming path is a static n_ method whose delegate a Get...Handler builds lazily; the n_
 * method maps the Java this to its managed peer and calls the virtual member, so managed
 * subclasses can override behavior Java invokes. Strings and maps become JNI local references,
 * which are released in finally blocks.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Widget {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']"
	[global::Android.Runtime.Register ("io/galvifen/vitamio/widget/VideoView", DoNotGenerateAcw=true)]
	public partial class VideoView : global::Android.Views.SurfaceView {

		/// <summary>
		/// JNI reference to the Java VideoView class, filled by FindClass on the first read of
		/// class_ref and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The constructor, every id lookup and every nonvirtual call resolve the class through
		/// here. A lookup failure therefore surfaces at first use, not at type load.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/widget/VideoView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for nonvirtual calls. These run the Java VideoView implementation even when
		/// the object is an instance of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each member. Only an exact VideoView takes the virtual JNI
		/// path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VideoView); }
		}

		/// <summary>
		/// Wraps an existing Java VideoView, for example one handed back from Java. No new Java
		/// object is created on this path.
		/// </summary>
		protected VideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Id of the Java constructor that takes a Context; looked up only when an exact VideoView
		/// is created.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/constructor[@name='VideoView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe VideoView (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves no handle. If one is present anyway, a Java object already
			// backs this peer, and building another would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// The single Context argument is prepared once and used by both construction paths.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass has its own Java counterpart type, so the Java object must be
				// an instance of that type rather than of plain VideoView.
				if (GetType () != typeof (VideoView)) {
					// Creation runs in two steps. StartCreateInstance produces the object and
					// SetHandle makes this peer take ownership of the local reference. The handle
					// is bound before FinishCreateInstance runs the Java constructor, so calls
					// back into managed code during construction find this peer.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				// Exact VideoView: resolve the <init> id against class_ref once and reuse it for
				// later instances.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				// The same start, bind, finish order as the subclass path, but with the known
				// class and the cached constructor id.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached wrapper through which Java reaches an overriding BufferPercentage.
		/// </summary>
		static Delegate cb_getBufferPercentage;
#pragma warning disable 0169
		/// <summary>
		/// Called by name from the Register attribute on BufferPercentage when a managed override
		/// must be reachable from Java.
		/// </summary>
		static Delegate GetGetBufferPercentageHandler ()
		{
			if (cb_getBufferPercentage == null)
				cb_getBufferPercentage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBufferPercentage);
			return cb_getBufferPercentage;
		}

		/// <summary>
		/// Inbound path: finds the peer for native__this without owning the reference and returns
		/// the virtual property, so an override's value goes back to Java as an int.
		/// </summary>
		static int n_GetBufferPercentage (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferPercentage;
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of getBufferPercentage with signature ()I, a Java int result with no arguments.
		/// </summary>
		static IntPtr id_getBufferPercentage;
		public virtual unsafe int BufferPercentage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='getBufferPercentage' and count(parameter)=0]"
			[Register ("getBufferPercentage", "()I", "GetGetBufferPercentageHandler")]
			get {
				// Only the first read performs the lookup.
				if (id_getBufferPercentage == IntPtr.Zero)
					id_getBufferPercentage = JNIEnv.GetMethodID (class_ref, "getBufferPercentage", "()I");
				try {
					// Exact type calls virtually. A subclass calls the Java implementation on
					// ThresholdClass, so an override that calls base does not bounce back into
					// itself through Java.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getBufferPercentage);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBufferPercentage", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler slot for getCurrentPosition. It belongs to VideoView and is separate from the
		/// same-named slot in MediaPlayer.
		/// </summary>
		static Delegate cb_getCurrentPosition;
#pragma warning disable 0169
		/// <summary>
		/// Builds the inbound wrapper once per process in normal use and returns the same instance
		/// afterwards.
		/// </summary>
		static Delegate GetGetCurrentPositionHandler ()
		{
			if (cb_getCurrentPosition == null)
				cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentPosition);
			return cb_getCurrentPosition;
		}

		/// <summary>
		/// Forwards a Java call to the virtual CurrentPosition of the matching managed peer.
		/// </summary>
		static long n_GetCurrentPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPosition;
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of getCurrentPosition()J for this class; it is resolved against VideoView's
		/// class_ref, not MediaPlayer's.
		/// </summary>
		static IntPtr id_getCurrentPosition;
		public virtual unsafe long CurrentPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='getCurrentPosition' and count(parameter)=0]"
			[Register ("getCurrentPosition", "()J", "GetGetCurrentPositionHandler")]
			get {
				// The lookup happens on the first read; later reads use the stored id.
				if (id_getCurrentPosition == IntPtr.Zero)
					id_getCurrentPosition = JNIEnv.GetMethodID (class_ref, "getCurrentPosition", "()J");
				try {
					// The result is a Java long, returned unchanged as a C# long, so no narrowing
					// happens on either path.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getCurrentPosition);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentPosition", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Wrapper slot for Java calls to an overriding Duration.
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
		/// Maps the Java object to its peer and returns the virtual Duration so that managed
		/// overrides answer Java.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of getDuration()J, zero until the first read.
		/// </summary>
		static IntPtr id_getDuration;
		public virtual unsafe long Duration {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='getDuration' and count(parameter)=0]"
			[Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				try {
					// Subclasses go nonvirtual to reach Java's own getDuration; the exact type
					// calls virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getDuration);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for Java reading isPlaying from an overriding subclass.
		/// </summary>
		static Delegate cb_isPlaying;
#pragma warning disable 0169
		static Delegate GetIsPlayingHandler ()
		{
			if (cb_isPlaying == null)
				cb_isPlaying = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlaying);
			return cb_isPlaying;
		}

		/// <summary>
		/// The managed bool return is handed back to Java as a jboolean by the wrapper.
		/// </summary>
		static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPlaying;
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of isPlaying with signature ()Z, a Java boolean result.
		/// </summary>
		static IntPtr id_isPlaying;
		public virtual unsafe bool IsPlaying {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='isPlaying' and count(parameter)=0]"
			[Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
			get {
				if (id_isPlaying == IntPtr.Zero)
					id_isPlaying = JNIEnv.GetMethodID (class_ref, "isPlaying", "()Z");
				try {
					// CallBooleanMethod and CallNonvirtualBooleanMethod match the Z return type; a
					// call with a mismatched return type would not match the id's signature.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isPlaying);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPlaying", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Id and handler slots for pause(), both filled lazily.
		/// </summary>
		static IntPtr id_pause;
		static Delegate cb_pause;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the Java-to-managed delegate for an overriding Pause.
		/// </summary>
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// No arguments to convert; only the peer lookup, then the virtual Pause.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler")]
		public virtual unsafe void Pause ()
		{
			// Resolved on the first call; the ()V signature means no arguments and no result.
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			// No argument array is needed, so the overloads without arguments are used.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_pause);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pause", "()V"));
		}

		/// <summary>
		/// Id and handler slots for seekTo with a long argument.
		/// </summary>
		static IntPtr id_seekTo_J;
		static Delegate cb_seekTo_J;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_SeekTo_J with an Action whose long parameter matches the J in the Java
		/// signature.
		/// </summary>
		static Delegate GetSeekTo_JHandler ()
		{
			if (cb_seekTo_J == null)
				cb_seekTo_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SeekTo_J);
			return cb_seekTo_J;
		}

		/// <summary>
		/// The long arrives as a primitive and needs no conversion; only the peer is looked up.
		/// </summary>
		static void n_SeekTo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SeekTo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='seekTo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("seekTo", "(J)V", "GetSeekTo_JHandler")]
		public virtual unsafe void SeekTo (long p0)
		{
			// First call caches the id of seekTo(J)V.
			if (id_seekTo_J == IntPtr.Zero)
				id_seekTo_J = JNIEnv.GetMethodID (class_ref, "seekTo", "(J)V");
			// One stack slot holds the long argument for the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Virtual for the exact type, nonvirtual through ThresholdClass for subclasses, as in
			// every other member.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_seekTo_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "seekTo", "(J)V"), __args);
		}

		/// <summary>
		/// Listener setters from here on take MediaPlayer's listener interfaces, so the same
		/// listener types serve both this view and MediaPlayer.
		/// </summary>
		static IntPtr id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
		static Delegate cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the inbound wrapper used when a subclass overrides SetOnBufferingUpdateListener.
		/// </summary>
		static Delegate GetSetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_Handler ()
		{
			if (cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ == null)
				cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_);
			return cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
		}

		/// <summary>
		/// Converts both handles without taking ownership: the Java this to the view peer, the Java
		/// listener to the interface. Then it calls the virtual setter.
		/// </summary>
		static void n_SetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnBufferingUpdateListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setOnBufferingUpdateListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnBufferingUpdateListener']]"
		[Register ("setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V", "GetSetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_Handler")]
		public virtual unsafe void SetOnBufferingUpdateListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener p0)
		{
			// The id is bound to the MediaPlayer$OnBufferingUpdateListener parameter type in the
			// signature.
			if (id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ == IntPtr.Zero)
				id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V");
			// The listener travels as its Java handle in a single stack slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Nonvirtual for subclasses so that an override calling base does not re-enter itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V"), __args);
		}

		/// <summary>
		/// Lazily filled id and handler for setOnCompletionListener.
		/// </summary>
		static IntPtr id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
		static Delegate cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached wrapper around n_SetOnCompletionListener, creating it on the first
		/// request.
		/// </summary>
		static Delegate GetSetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_Handler ()
		{
			if (cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ == null)
				cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_);
			return cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
		}

		/// <summary>
		/// Inbound path: resolves the peer and the listener from JNI handles, then forwards to the
		/// virtual setter.
		/// </summary>
		static void n_SetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCompletionListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setOnCompletionListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnCompletionListener']]"
		[Register ("setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V", "GetSetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_Handler")]
		public virtual unsafe void SetOnCompletionListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener p0)
		{
			// Looked up once against class_ref with the completion-listener signature.
			if (id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ == IntPtr.Zero)
				id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ = JNIEnv.GetMethodID (class_ref, "setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The listener's Java handle goes through the same virtual or nonvirtual dispatch
			// rule.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V"), __args);
		}

		/// <summary>
		/// Id and delegate slots for setOnErrorListener.
		/// </summary>
		static IntPtr id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
		static Delegate cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the delegate Java uses when a managed subclass overrides SetOnErrorListener.
		/// </summary>
		static Delegate GetSetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_Handler ()
		{
			if (cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ == null)
				cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_);
			return cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
		}

		/// <summary>
		/// Maps the incoming listener handle to IOnErrorListener and hands it to the virtual
		/// setter.
		/// </summary>
		static void n_SetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnErrorListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setOnErrorListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnErrorListener']]"
		[Register ("setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V", "GetSetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_Handler")]
		public virtual unsafe void SetOnErrorListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener p0)
		{
			// First call resolves setOnErrorListener; later calls reuse the id.
			if (id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ == IntPtr.Zero)
				id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ = JNIEnv.GetMethodID (class_ref, "setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Subclasses call Java's implementation directly on ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V"), __args);
		}

		/// <summary>
		/// Id and delegate slots for setOnInfoListener.
		/// </summary>
		static IntPtr id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
		static Delegate cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the inbound wrapper for an overriding SetOnInfoListener on first request.
		/// </summary>
		static Delegate GetSetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_Handler ()
		{
			if (cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ == null)
				cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_);
			return cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
		}

		/// <summary>
		/// Resolves the view peer and IOnInfoListener from their handles without owning them, then
		/// calls the virtual setter.
		/// </summary>
		static void n_SetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnInfoListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setOnInfoListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnInfoListener']]"
		[Register ("setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V", "GetSetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_Handler")]
		public virtual unsafe void SetOnInfoListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener p0)
		{
			// The id is specific to the MediaPlayer$OnInfoListener parameter type.
			if (id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ == IntPtr.Zero)
				id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ = JNIEnv.GetMethodID (class_ref, "setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact VideoView calls virtually; subclasses take the nonvirtual path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V"), __args);
		}

		/// <summary>
		/// Slots for setOnPreparedListener on the view, separate from MediaPlayer's own id for the
		/// same Java method name.
		/// </summary>
		static IntPtr id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
		static Delegate cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper that lets Java reach an overriding SetOnPreparedListener.
		/// </summary>
		static Delegate GetSetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_Handler ()
		{
			if (cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ == null)
				cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_);
			return cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
		}

		/// <summary>
		/// Forwards Java's call with the listener mapped to IOnPreparedListener.
		/// </summary>
		static void n_SetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPreparedListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setOnPreparedListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnPreparedListener']]"
		[Register ("setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V", "GetSetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_Handler")]
		public virtual unsafe void SetOnPreparedListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener p0)
		{
			// Resolved against VideoView's class, so this id cannot be mixed up with
			// MediaPlayer's.
			if (id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ == IntPtr.Zero)
				id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ = JNIEnv.GetMethodID (class_ref, "setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same dispatch rule: virtual for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V"), __args);
		}

		/// <summary>
		/// Slots for the view's setOnSeekCompleteListener, kept apart from MediaPlayer's fields of
		/// the same name.
		/// </summary>
		static IntPtr id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
		static Delegate cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the lazily built wrapper around this class's n_SetOnSeekCompleteListener.
		/// </summary>
		static Delegate GetSetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_Handler ()
		{
			if (cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ == null)
				cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_);
			return cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
		}

		/// <summary>
		/// Maps the handles to the view peer and IOnSeekCompleteListener, then calls the virtual
		/// setter.
		/// </summary>
		static void n_SetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnSeekCompleteListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setOnSeekCompleteListener' and count(parameter)=1 and parameter[1][@type='io.galvifen.vitamio.MediaPlayer.OnSeekCompleteListener']]"
		[Register ("setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V", "GetSetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_Handler")]
		public virtual unsafe void SetOnSeekCompleteListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener p0)
		{
			// First call caches the id against VideoView's class_ref.
			if (id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ == IntPtr.Zero)
				id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ = JNIEnv.GetMethodID (class_ref, "setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Nonvirtual for subclasses so that Java's own implementation runs.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V"), __args);
		}

		/// <summary>
		/// Id and handler for setVideoLayout with an int and a float, matching the signature (IF)V.
		/// </summary>
		static IntPtr id_setVideoLayout_IF;
		static Delegate cb_setVideoLayout_IF;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type Action&lt;IntPtr, IntPtr, int, float&gt; has to match the (IF)
		/// parameters of the Java method.
		/// </summary>
		static Delegate GetSetVideoLayout_IFHandler ()
		{
			if (cb_setVideoLayout_IF == null)
				cb_setVideoLayout_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_SetVideoLayout_IF);
			return cb_setVideoLayout_IF;
		}

		/// <summary>
		/// Both primitives arrive unconverted; only the peer is looked up before the virtual call.
		/// </summary>
		static void n_SetVideoLayout_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoLayout (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setVideoLayout' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
		[Register ("setVideoLayout", "(IF)V", "GetSetVideoLayout_IFHandler")]
		public virtual unsafe void SetVideoLayout (int p0, float p1)
		{
			// Resolved once; the signature fixes the argument order as int, then float.
			if (id_setVideoLayout_IF == IntPtr.Zero)
				id_setVideoLayout_IF = JNIEnv.GetMethodID (class_ref, "setVideoLayout", "(IF)V");
			// Two stack slots, filled in the same order as the Java parameters.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Virtual or nonvirtual dispatch by the usual GetType() check.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setVideoLayout_IF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoLayout", "(IF)V"), __args);
		}

		/// <summary>
		/// Id and handler slots for setVideoPath with a String argument.
		/// </summary>
		static IntPtr id_setVideoPath_Ljava_lang_String_;
		static Delegate cb_setVideoPath_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper Java uses to reach an overriding SetVideoPath.
		/// </summary>
		static Delegate GetSetVideoPath_Ljava_lang_String_Handler ()
		{
			if (cb_setVideoPath_Ljava_lang_String_ == null)
				cb_setVideoPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoPath_Ljava_lang_String_);
			return cb_setVideoPath_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound strings come as a jstring handle.
		/// </summary>
		static void n_SetVideoPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java text into a managed string; DoNotTransfer leaves the
			// caller's reference alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoPath (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setVideoPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setVideoPath", "(Ljava/lang/String;)V", "GetSetVideoPath_Ljava_lang_String_Handler")]
		public virtual unsafe void SetVideoPath (string p0)
		{
			// First call caches the setVideoPath id.
			if (id_setVideoPath_Ljava_lang_String_ == IntPtr.Zero)
				id_setVideoPath_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setVideoPath", "(Ljava/lang/String;)V");
			// A managed string has no Java handle of its own, so a new Java string is made as a
			// local reference before the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// try/finally ensures the local reference is released whether the call returns or
			// throws.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVideoPath_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoPath", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the local reference so repeated calls from a long-running thread do not
				// accumulate references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Id and handler slots for setVideoURI with only a Uri.
		/// </summary>
		static IntPtr id_setVideoURI_Landroid_net_Uri_;
		static Delegate cb_setVideoURI_Landroid_net_Uri_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapper for an overriding single-argument SetVideoURI.
		/// </summary>
		static Delegate GetSetVideoURI_Landroid_net_Uri_Handler ()
		{
			if (cb_setVideoURI_Landroid_net_Uri_ == null)
				cb_setVideoURI_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoURI_Landroid_net_Uri_);
			return cb_setVideoURI_Landroid_net_Uri_;
		}

		/// <summary>
		/// Maps the incoming Uri handle to an Android.Net.Uri peer without owning it.
		/// </summary>
		static void n_SetVideoURI_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoURI (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setVideoURI' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("setVideoURI", "(Landroid/net/Uri;)V", "GetSetVideoURI_Landroid_net_Uri_Handler")]
		public virtual unsafe void SetVideoURI (global::Android.Net.Uri p0)
		{
			// The signature distinguishes this overload from the one that also takes a Map.
			if (id_setVideoURI_Landroid_net_Uri_ == IntPtr.Zero)
				id_setVideoURI_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "setVideoURI", "(Landroid/net/Uri;)V");
			// The Uri is already a Java object, so its handle goes straight into the argument
			// slot; nothing has to be created or freed.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setVideoURI_Landroid_net_Uri_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoURI", "(Landroid/net/Uri;)V"), __args);
		}

		/// <summary>
		/// Id and handler for the overload with a Uri and a java.util.Map.
		/// </summary>
		static IntPtr id_setVideoURI_Landroid_net_Uri_Ljava_util_Map_;
		static Delegate cb_setVideoURI_Landroid_net_Uri_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate has two IntPtr parameters after jnienv and this: the Uri handle and the Map
		/// handle.
		/// </summary>
		static Delegate GetSetVideoURI_Landroid_net_Uri_Ljava_util_Map_Handler ()
		{
			if (cb_setVideoURI_Landroid_net_Uri_Ljava_util_Map_ == null)
				cb_setVideoURI_Landroid_net_Uri_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetVideoURI_Landroid_net_Uri_Ljava_util_Map_);
			return cb_setVideoURI_Landroid_net_Uri_Ljava_util_Map_;
		}

		/// <summary>
		/// Java's Map is wrapped as IDictionary&lt;string, string&gt; by JavaDictionary without
		/// taking ownership, then passed on with the Uri to the virtual overload.
		/// </summary>
		static void n_SetVideoURI_Landroid_net_Uri_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			IDictionary<string, string> p1 = Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoURI (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='setVideoURI' and count(parameter)=2 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='java.util.Map']]"
		[Register ("setVideoURI", "(Landroid/net/Uri;Ljava/util/Map;)V", "GetSetVideoURI_Landroid_net_Uri_Ljava_util_Map_Handler")]
		public virtual unsafe void SetVideoURI (global::Android.Net.Uri p0, IDictionary<string, string> p1)
		{
			// Resolved once with the two-parameter signature.
			if (id_setVideoURI_Landroid_net_Uri_Ljava_util_Map_ == IntPtr.Zero)
				id_setVideoURI_Landroid_net_Uri_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setVideoURI", "(Landroid/net/Uri;Ljava/util/Map;)V");
			// The managed dictionary is turned into a Java map local reference, because JNI needs
			// a Java object here.
			IntPtr native_p1 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			// The finally block guarantees the map reference is deleted even if the Java call
			// throws.
			try {
				// Two slots: the Uri's handle first, then the converted map.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVideoURI_Landroid_net_Uri_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoURI", "(Landroid/net/Uri;Ljava/util/Map;)V"), __args);
			} finally {
				// Releases the local map reference created above.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Id and handler slots for start().
		/// </summary>
		static IntPtr id_start;
		static Delegate cb_start;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for Java calling an overriding Start.
		/// </summary>
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Looks up the peer and calls the virtual Start; there are no arguments to convert.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			// Cached on the first call with signature ()V.
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			// Virtual for the exact type. Subclasses call Java's start nonvirtually so that an
			// override calling base does not loop.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_start);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
		}

		/// <summary>
		/// Id and handler slots for stopPlayback().
		/// </summary>
		static IntPtr id_stopPlayback;
		static Delegate cb_stopPlayback;
#pragma warning disable 0169
		/// <summary>
		/// Builds the inbound wrapper once per process in normal use and reuses it afterwards.
		/// </summary>
		static Delegate GetStopPlaybackHandler ()
		{
			if (cb_stopPlayback == null)
				cb_stopPlayback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopPlayback);
			return cb_stopPlayback;
		}

		/// <summary>
		/// Forwards Java's call to the virtual StopPlayback on the managed peer.
		/// </summary>
		static void n_StopPlayback (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.Widget.VideoView __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopPlayback ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='VideoView']/method[@name='stopPlayback' and count(parameter)=0]"
		[Register ("stopPlayback", "()V", "GetStopPlaybackHandler")]
		public virtual unsafe void StopPlayback ()
		{
			// The first call resolves stopPlayback; later calls skip the lookup.
			if (id_stopPlayback == IntPtr.Zero)
				id_stopPlayback = JNIEnv.GetMethodID (class_ref, "stopPlayback", "()V");
			// The same virtual or nonvirtual choice as every other member of this class.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_stopPlayback);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopPlayback", "()V"));
		}
	}
}
