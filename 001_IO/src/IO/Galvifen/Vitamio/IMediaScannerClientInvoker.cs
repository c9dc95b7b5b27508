/*
 * Lets managed code call a Java object that implements the MediaScannerClient interface, and lets
 * Java call a managed implementation of that interface. For calls from managed code, each public
 * method looks up its JNI method ID on first use, turns its arguments into JNI values, calls the
 * Java method and then frees the local references it made. For calls from Java, each static
 * Get…Handler method returns a cached delegate over an n_ method, which finds the managed object
 * for the Java handle, converts the arguments and calls the interface method. The constructor must
 * fill class_ref before any call, because every method ID is looked up from it, and Dispose frees
 * it.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio {
	[global::Android.Runtime.Register ("io/galvifen/vitamio/MediaScannerClient", DoNotGenerateAcw=true)]
	internal class IMediaScannerClientInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.IMediaScannerClient {

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped instance, not the interface
		/// class. Method IDs are looked up on it and ThresholdClass returns it. It is zero once
		/// Dispose has run.
		/// </summary>
		IntPtr class_ref;

		public static new global::IO.Galvifen.Vitamio.IMediaScannerClient GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the Java
		/// interface throws InvalidCastException before the wrapper takes the handle. It checks
		/// against java_class_ref.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaScannerClient"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after it is deleted makes a second Dispose skip the delete, so the
		/// same global reference is never freed twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which only lasts for the current JNI frame. It
		/// is turned into a global reference for class_ref, and the local one is then deleted so it
		/// does not fill the local reference table.
		/// </summary>
		public IMediaScannerClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate created on the first request and then returned on every later request.
		/// </summary>
		static Delegate cb_addNoMediaFolder_Ljava_lang_String_;
		static Delegate GetAddNoMediaFolder_Ljava_lang_String_Handler ()
		{
			if (cb_addNoMediaFolder_Ljava_lang_String_ == null)
				cb_addNoMediaFolder_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddNoMediaFolder_Ljava_lang_String_);
			return cb_addNoMediaFolder_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls from Java. The handles belong to the Java caller's frame, so they
		/// are read with DoNotTransfer and never freed here.
		/// </summary>
		static void n_AddNoMediaFolder_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.IMediaScannerClient __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddNoMediaFolder (p0);
		}
		/// <summary>
		/// Method ID cached per instance. Zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_addNoMediaFolder_Ljava_lang_String_;
		public unsafe void AddNoMediaFolder (string p0)
		{
			if (id_addNoMediaFolder_Ljava_lang_String_ == IntPtr.Zero)
				id_addNoMediaFolder_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addNoMediaFolder", "(Ljava/lang/String;)V");
			// NewString creates a local reference. It is deleted right after the call, because
			// each call would otherwise leave another reference alive.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Argument buffer on the stack, sized to the Java method's parameter count.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addNoMediaFolder_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		static Delegate cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;
		static Delegate GetHandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
		{
			if (cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ == null)
				cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_);
			return cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;
		}

		static void n_HandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::IO.Galvifen.Vitamio.IMediaScannerClient __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a new managed array, so the handler works on a
			// copy.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.HandleStringTag (p0, p1, p2);
			// Copies the handler's in-place changes back into the Java array so the Java caller
			// sees them. This is skipped when the array is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
		IntPtr id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;
		public unsafe void HandleStringTag (string p0, byte[] p1, string p2)
		{
			if (id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ == IntPtr.Zero)
				id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handleStringTag", "(Ljava/lang/String;[BLjava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// Copies back any changes the Java method made to the array into the caller's managed
			// byte[], then frees the array's local reference. When p1 is null, both steps are
			// skipped.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			JNIEnv.DeleteLocalRef (native_p2);
		}
		static Delegate cb_scanFile_Ljava_lang_String_JJ;
		static Delegate GetScanFile_Ljava_lang_String_JJHandler ()
		{
			if (cb_scanFile_Ljava_lang_String_JJ == null)
				cb_scanFile_Ljava_lang_String_JJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, long>) n_ScanFile_Ljava_lang_String_JJ);
			return cb_scanFile_Ljava_lang_String_JJ;
		}

		/// <summary>
		/// The two long values arrive as JNI longs and are passed as they are, so there is nothing
		/// to convert or free.
		/// </summary>
		static void n_ScanFile_Ljava_lang_String_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2)
		{
			global::IO.Galvifen.Vitamio.IMediaScannerClient __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ScanFile (p0, p1, p2);
		}
		IntPtr id_scanFile_Ljava_lang_String_JJ;
		public unsafe void ScanFile (string p0, long p1, long p2)
		{
			if (id_scanFile_Ljava_lang_String_JJ == IntPtr.Zero)
				id_scanFile_Ljava_lang_String_JJ = JNIEnv.GetMethodID (class_ref, "scanFile", "(Ljava/lang/String;JJ)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			// The long values go straight into JValue slots, matching the J entries in the
			// "(Ljava/lang/String;JJ)V" signature.
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_scanFile_Ljava_lang_String_JJ, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		static Delegate cb_setMimeType_Ljava_lang_String_;
		static Delegate GetSetMimeType_Ljava_lang_String_Handler ()
		{
			if (cb_setMimeType_Ljava_lang_String_ == null)
				cb_setMimeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMimeType_Ljava_lang_String_);
			return cb_setMimeType_Ljava_lang_String_;
		}

		static void n_SetMimeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.IMediaScannerClient __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMimeType (p0);
		}
		IntPtr id_setMimeType_Ljava_lang_String_;
		public unsafe void SetMimeType (string p0)
		{
			if (id_setMimeType_Ljava_lang_String_ == IntPtr.Zero)
				id_setMimeType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMimeType", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setMimeType_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Reference to the interface class itself. Only Validate uses it, to check each incoming
		/// handle.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaScannerClient");

		/// <summary>
		/// Tells the base class which Java class this wrapper stands for. It returns the instance's
		/// concrete class held in class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMediaScannerClientInvoker); }
		}
	}
}
