/*
 * Binds a Java listener interface with eleven void callbacks to C# and carries calls across JNI in
 * both directions. IDebugListener is the managed view of that interface. IDebugListenerInvoker
 * wraps a Java object that implements it, turning each C# call into a JNI CallVoidMethod, and also
 * supplies the native callbacks through which Java reaches a managed implementation.
 * IDebugListenerImplementor is a Java-visible object whose callbacks raise public delegate fields,
 * passing its stored sender and an event-args object that carries the callback's arguments. Class
 * references, method IDs and callback delegates are looked up once and then cached in fields.
 */
using System;
using Android.Runtime;

namespace Com.Privotix.Ads
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']"
	[Register ("com/privotix/ads/DebugListener", "", "Com.Privotix.Ads.IDebugListenerInvoker")]
	public partial interface IDebugListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_2_1' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_2_1", "(Ljava/lang/String;I)V", "GetVT_2_1_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_2_1 (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_4_1' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_4_1", "(Ljava/lang/String;I)V", "GetVT_4_1_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_4_1 (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_4_3' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_4_3", "(Ljava/lang/String;I)V", "GetVT_4_3_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_4_3 (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_COMPLETE' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_COMPLETE", "(Ljava/lang/String;I)V", "GetVT_COMPLETE_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_COMPLETE (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_PROGRESSTIME' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("VT_PROGRESSTIME", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetVT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_PROGRESSTIME (string p0, string p1, int p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_REPLAY' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_REPLAY", "(Ljava/lang/String;I)V", "GetVT_REPLAY_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_REPLAY (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_START' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_START", "(Ljava/lang/String;I)V", "GetVT_START_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_START (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='clickFailed' and count(parameter)=0]"
		[Register ("clickFailed", "()V", "GetClickFailedHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ClickFailed ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='clickOK' and count(parameter)=0]"
		[Register ("clickOK", "()V", "GetClickOKHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ClickOK ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='impFailed' and count(parameter)=0]"
		[Register ("impFailed", "()V", "GetImpFailedHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ImpFailed ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='impOk' and count(parameter)=0]"
		[Register ("impOk", "()V", "GetImpOkHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ImpOk ();
		
	}
	
	/// <summary>
	/// Wraps an existing Java object that implements the interface, so managed code can call it;
	/// DoNotGenerateAcw stops a Java callable wrapper from being generated for this class, since
	/// the Java side already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/privotix/ads/DebugListener", DoNotGenerateAcw=true)]
	internal class IDebugListenerInvoker : global::Java.Lang.Object, global::Com.Privotix.Ads.IDebugListener {
		
		/// <summary>
		/// Global class reference resolved once when the type is initialised; it is used only by
		/// Validate to type-check incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/privotix/ads/DebugListener");
		/// <summary>
		/// Per-instance global reference to the wrapped object's own runtime class; method IDs are
		/// resolved against it, and Dispose must release it.
		/// </summary>
		IntPtr class_ref;
		
		/// <summary>
		/// Gives the Java.Lang.Object base the class of this particular instance rather than the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Gives the base the managed type that this binding represents.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IDebugListenerInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for a JNI handle, reusing an existing wrapper or creating one
		/// as the base GetObject decides; transfer states who owns the handle afterwards.
		/// </summary>
		public static new IDebugListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDebugListener> (handle, transfer);
		}
		
		/// <summary>
		/// Runs inside the constructor's base-call argument, so a handle of the wrong type is
		/// rejected before the base class takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The error message names both the actual Java class of the handle and the expected
			// interface class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.privotix.ads.DebugListener"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// The guard and the reset below make a second Dispose harmless, because
			// DeleteGlobalRef is never called twice on the same reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released first and base.Dispose runs after it.
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Handle is only valid once the base constructor has run, which is why the class lookup
		/// happens in the body.
		/// </summary>
		public IDebugListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only good for the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A global reference keeps the class usable for later calls on any thread, so cached
			// method IDs stay valid.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed straight away, because the global one now holds the
			// class.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Cached delegate shared by all instances; it stays null until the runtime first asks for
		/// this callback.
		/// </summary>
		static Delegate cb_VT_2_1_Ljava_lang_String_I;
		/// <summary>
		/// The Register attribute on the interface method names this getter in its connector
		/// string, so the runtime calls it when it binds the Java method to managed code; the
		/// delegate is created on the first call and reused after that.
		/// </summary>
		static Delegate GetVT_2_1_Ljava_lang_String_IHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static n_ method so that Java can call it;
			// the Action's parameter list must match the native signature, with the JNIEnv and
			// this pointers first.
			if (cb_VT_2_1_Ljava_lang_String_I == null)
				cb_VT_2_1_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_VT_2_1_Ljava_lang_String_I);
			return cb_VT_2_1_Ljava_lang_String_I;
		}

		/// <summary>
		/// Entry point from Java: it finds the managed object behind native__this, converts the
		/// Java string into a managed string and forwards both values to the interface method.
		/// </summary>
		static void n_VT_2_1_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// DoNotTransfer is used because Java still owns the references passed in to a native
			// call; the ! only silences nullable warnings and adds no check.
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int argument needs no conversion, because a JNI jint maps directly to a C# int.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.VT_2_1 (p0, p1);
		}
		
		/// <summary>
		/// Method ID cached per instance; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_VT_2_1_Ljava_lang_String_I;
		/// <summary>
		/// Managed-to-Java direction: each call creates a Java string, packs the arguments and
		/// makes a virtual call on the wrapped object.
		/// </summary>
		public unsafe void VT_2_1 (string p0, int p1)
		{
			// The name and JNI signature here must match the Register attribute exactly, or
			// GetMethodID finds nothing.
			if (id_VT_2_1_Ljava_lang_String_I == IntPtr.Zero)
				id_VT_2_1_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "VT_2_1", "(Ljava/lang/String;I)V");
			// NewString returns a local reference that this method owns and must delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The argument array is allocated on the stack with one slot per JNI parameter, in
			// signature order: for (Ljava/lang/String;I)V, slot 0 holds the string and slot 1
			// holds the int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// Handle is the wrapped Java object; the call runs synchronously and returns nothing.
			JNIEnv.CallVoidMethod (Handle, id_VT_2_1_Ljava_lang_String_I, __args);
			// The Java string is freed only after the call has finished, because Java reads it
			// during the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		/// <summary>
		/// Same lazily cached callback delegate as the one above, for VT_4_1.
		/// </summary>
		static Delegate cb_VT_4_1_Ljava_lang_String_I;
		static Delegate GetVT_4_1_Ljava_lang_String_IHandler ()
		{
			if (cb_VT_4_1_Ljava_lang_String_I == null)
				cb_VT_4_1_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_VT_4_1_Ljava_lang_String_I);
			return cb_VT_4_1_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same forwarding path from Java to managed code as n_VT_2_1_Ljava_lang_String_I, but it
		/// calls VT_4_1.
		/// </summary>
		static void n_VT_4_1_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.VT_4_1 (p0, p1);
		}
		
		IntPtr id_VT_4_1_Ljava_lang_String_I;
		/// <summary>
		/// Same call pattern as VT_2_1: look up the method ID once, make a local Java string, call,
		/// then delete the local reference.
		/// </summary>
		public unsafe void VT_4_1 (string p0, int p1)
		{
			if (id_VT_4_1_Ljava_lang_String_I == IntPtr.Zero)
				id_VT_4_1_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "VT_4_1", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_VT_4_1_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		static Delegate cb_VT_4_3_Ljava_lang_String_I;
		static Delegate GetVT_4_3_Ljava_lang_String_IHandler ()
		{
			if (cb_VT_4_3_Ljava_lang_String_I == null)
				cb_VT_4_3_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_VT_4_3_Ljava_lang_String_I);
			return cb_VT_4_3_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same forwarding path from Java to managed code, for VT_4_3.
		/// </summary>
		static void n_VT_4_3_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.VT_4_3 (p0, p1);
		}
		
		IntPtr id_VT_4_3_Ljava_lang_String_I;
		/// <summary>
		/// Same string-and-int call pattern, aimed at the Java method VT_4_3.
		/// </summary>
		public unsafe void VT_4_3 (string p0, int p1)
		{
			if (id_VT_4_3_Ljava_lang_String_I == IntPtr.Zero)
				id_VT_4_3_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "VT_4_3", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_VT_4_3_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		static Delegate cb_VT_COMPLETE_Ljava_lang_String_I;
		static Delegate GetVT_COMPLETE_Ljava_lang_String_IHandler ()
		{
			if (cb_VT_COMPLETE_Ljava_lang_String_I == null)
				cb_VT_COMPLETE_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_VT_COMPLETE_Ljava_lang_String_I);
			return cb_VT_COMPLETE_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same forwarding path from Java to managed code, for VT_COMPLETE.
		/// </summary>
		static void n_VT_COMPLETE_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.VT_COMPLETE (p0, p1);
		}
		
		IntPtr id_VT_COMPLETE_Ljava_lang_String_I;
		/// <summary>
		/// Same string-and-int call pattern, aimed at the Java method VT_COMPLETE.
		/// </summary>
		public unsafe void VT_COMPLETE (string p0, int p1)
		{
			if (id_VT_COMPLETE_Ljava_lang_String_I == IntPtr.Zero)
				id_VT_COMPLETE_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "VT_COMPLETE", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_VT_COMPLETE_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		static Delegate cb_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate GetVT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I);
			return cb_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Both Java strings are converted separately before the managed VT_PROGRESSTIME is called;
		/// argument order is kept as p0, p1, p2.
		/// </summary>
		static void n_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.VT_PROGRESSTIME (p0, p1, p2);
		}
		
		IntPtr id_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I;
		/// <summary>
		/// The only method here with two string arguments, so it creates two local references and
		/// needs a three-slot argument array.
		/// </summary>
		public unsafe void VT_PROGRESSTIME (string p0, string p1, int p2)
		{
			if (id_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "VT_PROGRESSTIME", "(Ljava/lang/String;Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// For (Ljava/lang/String;Ljava/lang/String;I)V the slots are 0 = first string, 1 =
			// second string and 2 = int.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_VT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_I, __args);
			// Both local string references are released, one for each NewString call above.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		
		
		static Delegate cb_VT_REPLAY_Ljava_lang_String_I;
		static Delegate GetVT_REPLAY_Ljava_lang_String_IHandler ()
		{
			if (cb_VT_REPLAY_Ljava_lang_String_I == null)
				cb_VT_REPLAY_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_VT_REPLAY_Ljava_lang_String_I);
			return cb_VT_REPLAY_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same forwarding path from Java to managed code, for VT_REPLAY.
		/// </summary>
		static void n_VT_REPLAY_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.VT_REPLAY (p0, p1);
		}
		
		IntPtr id_VT_REPLAY_Ljava_lang_String_I;
		/// <summary>
		/// Same string-and-int call pattern, aimed at the Java method VT_REPLAY.
		/// </summary>
		public unsafe void VT_REPLAY (string p0, int p1)
		{
			if (id_VT_REPLAY_Ljava_lang_String_I == IntPtr.Zero)
				id_VT_REPLAY_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "VT_REPLAY", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_VT_REPLAY_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		static Delegate cb_VT_START_Ljava_lang_String_I;
		static Delegate GetVT_START_Ljava_lang_String_IHandler ()
		{
			if (cb_VT_START_Ljava_lang_String_I == null)
				cb_VT_START_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_VT_START_Ljava_lang_String_I);
			return cb_VT_START_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same forwarding path from Java to managed code, for VT_START.
		/// </summary>
		static void n_VT_START_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.VT_START (p0, p1);
		}
		
		IntPtr id_VT_START_Ljava_lang_String_I;
		/// <summary>
		/// Same string-and-int call pattern, aimed at the Java method VT_START.
		/// </summary>
		public unsafe void VT_START (string p0, int p1)
		{
			if (id_VT_START_Ljava_lang_String_I == IntPtr.Zero)
				id_VT_START_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "VT_START", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_VT_START_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		/// <summary>
		/// The four no-argument callbacks below use Action&lt;IntPtr, IntPtr&gt;, because only the
		/// JNIEnv and this pointers are passed.
		/// </summary>
		static Delegate cb_clickFailed;
		static Delegate GetClickFailedHandler ()
		{
			if (cb_clickFailed == null)
				cb_clickFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClickFailed);
			return cb_clickFailed;
		}

		/// <summary>
		/// There are no arguments to convert, so the callback only finds the managed object and
		/// calls ClickFailed on it.
		/// </summary>
		static void n_ClickFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClickFailed ();
		}
		
		IntPtr id_clickFailed;
		/// <summary>
		/// With no arguments, no argument array or local references are needed, and the call uses
		/// the overload without arguments.
		/// </summary>
		public unsafe void ClickFailed ()
		{
			if (id_clickFailed == IntPtr.Zero)
				id_clickFailed = JNIEnv.GetMethodID (class_ref, "clickFailed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clickFailed);
		}
		
		
		static Delegate cb_clickOK;
		static Delegate GetClickOKHandler ()
		{
			if (cb_clickOK == null)
				cb_clickOK = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClickOK);
			return cb_clickOK;
		}

		static void n_ClickOK (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java clickOK call to the managed object's ClickOK.
			__this.ClickOK ();
		}
		
		IntPtr id_clickOK;
		/// <summary>
		/// The Java name clickOK differs in case from the C# ClickOK; the string passed to
		/// GetMethodID must keep the Java spelling.
		/// </summary>
		public unsafe void ClickOK ()
		{
			if (id_clickOK == IntPtr.Zero)
				id_clickOK = JNIEnv.GetMethodID (class_ref, "clickOK", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clickOK);
		}
		
		
		static Delegate cb_impFailed;
		static Delegate GetImpFailedHandler ()
		{
			if (cb_impFailed == null)
				cb_impFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ImpFailed);
			return cb_impFailed;
		}

		static void n_ImpFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java impFailed call to the managed object's ImpFailed.
			__this.ImpFailed ();
		}
		
		IntPtr id_impFailed;
		public unsafe void ImpFailed ()
		{
			// The Java name used in the lookup is impFailed, starting in lowercase.
			if (id_impFailed == IntPtr.Zero)
				id_impFailed = JNIEnv.GetMethodID (class_ref, "impFailed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_impFailed);
		}
		
		
		static Delegate cb_impOk;
		static Delegate GetImpOkHandler ()
		{
			if (cb_impOk == null)
				cb_impOk = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ImpOk);
			return cb_impOk;
		}

		static void n_ImpOk (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.IDebugListener __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.IDebugListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java impOk call to the managed object's ImpOk.
			__this.ImpOk ();
		}
		
		IntPtr id_impOk;
		public unsafe void ImpOk ()
		{
			// The Java name used in the lookup is impOk, which differs in case from the C# ImpOk.
			if (id_impOk == IntPtr.Zero)
				id_impOk = JNIEnv.GetMethodID (class_ref, "impOk", "()V");
			JNIEnv.CallVoidMethod (Handle, id_impOk);
		}
		
	}
	
	// event args for VT_2_1
	public partial class VT_2_1EventArgs : global::System.EventArgs
	{
		
		/// <summary>
		/// Holds the two arguments of a VT_2_1 callback; the values are fixed at construction and
		/// exposed only through getters.
		/// </summary>
		public VT_2_1EventArgs (string p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		
		string p0;
		public string P0 {
			get { return p0; }
		}
		
		int p1;
		public int P1 {
			get { return p1; }
		}
	}
	
	// event args for VT_4_1
	public partial class VT_4_1EventArgs : global::System.EventArgs
	{
		
		/// <summary>
		/// Holds the two arguments of a VT_4_1 callback, read-only after construction.
		/// </summary>
		public VT_4_1EventArgs (string p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		
		string p0;
		public string P0 {
			get { return p0; }
		}
		
		int p1;
		public int P1 {
			get { return p1; }
		}
	}
	
	// event args for VT_4_3
	public partial class VT_4_3EventArgs : global::System.EventArgs
	{
		
		/// <summary>
		/// Holds the two arguments of a VT_4_3 callback, read-only after construction.
		/// </summary>
		public VT_4_3EventArgs (string p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		
		string p0;
		public string P0 {
			get { return p0; }
		}
		
		int p1;
		public int P1 {
			get { return p1; }
		}
	}
	
	// event args for VT_COMPLETE
	public partial class VT_COMPLETEEventArgs : global::System.EventArgs
	{
		
		/// <summary>
		/// Holds the two arguments of a VT_COMPLETE callback, read-only after construction.
		/// </summary>
		public VT_COMPLETEEventArgs (string p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		
		string p0;
		public string P0 {
			get { return p0; }
		}
		
		int p1;
		public int P1 {
			get { return p1; }
		}
	}
	
	// event args for VT_PROGRESSTIME
	public partial class VT_PROGRESSTIMEEventArgs : global::System.EventArgs
	{
		
		/// <summary>
		/// Holds the three arguments of a VT_PROGRESSTIME callback, in the same order as the Java
		/// parameters.
		/// </summary>
		public VT_PROGRESSTIMEEventArgs (string p0, string p1, int p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
		
		string p0;
		public string P0 {
			get { return p0; }
		}
		
		string p1;
		public string P1 {
			get { return p1; }
		}
		
		int p2;
		public int P2 {
			get { return p2; }
		}
	}
	
	// event args for VT_REPLAY
	public partial class VT_REPLAYEventArgs : global::System.EventArgs
	{
		
		/// <summary>
		/// Holds the two arguments of a VT_REPLAY callback, read-only after construction.
		/// </summary>
		public VT_REPLAYEventArgs (string p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		
		string p0;
		public string P0 {
			get { return p0; }
		}
		
		int p1;
		public int P1 {
			get { return p1; }
		}
	}
	
	// event args for VT_START
	public partial class VT_STARTEventArgs : global::System.EventArgs
	{
		
		/// <summary>
		/// Holds the two arguments of a VT_START callback, read-only after construction.
		/// </summary>
		public VT_STARTEventArgs (string p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		
		string p0;
		public string P0 {
			get { return p0; }
		}
		
		int p1;
		public int P1 {
			get { return p1; }
		}
	}
	
	[global::Android.Runtime.Register ("mono/com/privotix/ads/DebugListenerImplementor")]
	internal sealed partial class IDebugListenerImplementor : global::Java.Lang.Object, global::Com.Privotix.Ads.IDebugListener {
		
		/// <summary>
		/// Creates a new Java object of the registered implementor class with its no-argument
		/// constructor; TransferLocalRef hands the new local reference to the base class, which
		/// then owns it.
		/// </summary>
		public IDebugListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/privotix/ads/DebugListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// FinishCreateInstance runs the Java constructor only after the managed peer exists,
			// so a callback coming back from Java during construction can find this object.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// sender is set after the Java object has been built, so a callback made during
			// construction would pass null as the sender.
			this.sender = sender;
			}
		
		/// <summary>
		/// The value passed as the first argument to every handler, so subscribers see this object
		/// rather than the implementor.
		/// </summary>
		private object sender;
		
		/// <summary>
		/// Public delegate fields, one per callback with arguments; any field left null makes its
		/// callback do nothing.
		/// </summary>
		public global::System.EventHandler<global::Com.Privotix.Ads.VT_2_1EventArgs> VT_2_1Handler;
		public global::System.EventHandler<global::Com.Privotix.Ads.VT_4_1EventArgs> VT_4_1Handler;
		public global::System.EventHandler<global::Com.Privotix.Ads.VT_4_3EventArgs> VT_4_3Handler;
		public global::System.EventHandler<global::Com.Privotix.Ads.VT_COMPLETEEventArgs> VT_COMPLETEHandler;
		public global::System.EventHandler<global::Com.Privotix.Ads.VT_PROGRESSTIMEEventArgs> VT_PROGRESSTIMEHandler;
		public global::System.EventHandler<global::Com.Privotix.Ads.VT_REPLAYEventArgs> VT_REPLAYHandler;
		public global::System.EventHandler<global::Com.Privotix.Ads.VT_STARTEventArgs> VT_STARTHandler;
		/// <summary>
		/// Each callback copies the handler field into a local before the null check, so a handler
		/// removed between the check and the call cannot cause a null invocation.
		/// </summary>
		public void VT_2_1 (string p0, int p1)
		{
			// The local copy keeps the set of subscribers fixed for this call, even if the field
			// changes meanwhile.
			global::System.EventHandler<global::Com.Privotix.Ads.VT_2_1EventArgs> __h = VT_2_1Handler;
			if (__h != null)
				__h (sender, new global::Com.Privotix.Ads.VT_2_1EventArgs (p0, p1));
		}
		
		public void VT_4_1 (string p0, int p1)
		{
			global::System.EventHandler<global::Com.Privotix.Ads.VT_4_1EventArgs> __h = VT_4_1Handler;
			if (__h != null)
				__h (sender, new global::Com.Privotix.Ads.VT_4_1EventArgs (p0, p1));
		}
		
		public void VT_4_3 (string p0, int p1)
		{
			global::System.EventHandler<global::Com.Privotix.Ads.VT_4_3EventArgs> __h = VT_4_3Handler;
			if (__h != null)
				__h (sender, new global::Com.Privotix.Ads.VT_4_3EventArgs (p0, p1));
		}
		
		public void VT_COMPLETE (string p0, int p1)
		{
			global::System.EventHandler<global::Com.Privotix.Ads.VT_COMPLETEEventArgs> __h = VT_COMPLETEHandler;
			if (__h != null)
				__h (sender, new global::Com.Privotix.Ads.VT_COMPLETEEventArgs (p0, p1));
		}
		
		public void VT_PROGRESSTIME (string p0, string p1, int p2)
		{
			global::System.EventHandler<global::Com.Privotix.Ads.VT_PROGRESSTIMEEventArgs> __h = VT_PROGRESSTIMEHandler;
			// The event args carry both strings and the int in the order Java passed them.
			if (__h != null)
				__h (sender, new global::Com.Privotix.Ads.VT_PROGRESSTIMEEventArgs (p0, p1, p2));
		}
		
		public void VT_REPLAY (string p0, int p1)
		{
			global::System.EventHandler<global::Com.Privotix.Ads.VT_REPLAYEventArgs> __h = VT_REPLAYHandler;
			if (__h != null)
				__h (sender, new global::Com.Privotix.Ads.VT_REPLAYEventArgs (p0, p1));
		}
		
		public void VT_START (string p0, int p1)
		{
			global::System.EventHandler<global::Com.Privotix.Ads.VT_STARTEventArgs> __h = VT_STARTHandler;
			if (__h != null)
				__h (sender, new global::Com.Privotix.Ads.VT_STARTEventArgs (p0, p1));
		}
		
		/// <summary>
		/// Plain EventHandler fields for the four callbacks that have no arguments.
		/// </summary>
		public global::System.EventHandler ClickFailedHandler;
		public global::System.EventHandler ClickOKHandler;
		public global::System.EventHandler ImpFailedHandler;
		public global::System.EventHandler ImpOkHandler;
		/// <summary>
		/// Callbacks without arguments raise their handler with a new, empty EventArgs.
		/// </summary>
		public void ClickFailed ()
		{
			global::System.EventHandler __h = ClickFailedHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		
		public void ClickOK ()
		{
			// Same copy-then-check pattern, raising ClickOKHandler.
			global::System.EventHandler __h = ClickOKHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		
		public void ImpFailed ()
		{
			// Same copy-then-check pattern, raising ImpFailedHandler.
			global::System.EventHandler __h = ImpFailedHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		
		public void ImpOk ()
		{
			// Same copy-then-check pattern, raising ImpOkHandler.
			global::System.EventHandler __h = ImpOkHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		/// <summary>
		/// Returns true only when all eleven handler fields are null, meaning no callback would
		/// reach any subscriber; value must not be null, because its fields are read directly.
		/// </summary>
		internal static bool __IsEmpty (IDebugListenerImplementor value)
		{
			// If a callback is added to the interface, its handler field must also be added to
			// this check, or an implementor holding only that handler would be reported as empty.
			return value.VT_2_1Handler == null && value.VT_4_1Handler == null && value.VT_4_3Handler == null && value.VT_COMPLETEHandler == null && value.VT_PROGRESSTIMEHandler == null && value.VT_REPLAYHandler == null && value.VT_STARTHandler == null && value.ClickFailedHandler == null && value.ClickOKHandler == null && value.ImpFailedHandler == null && value.ImpOkHandler == null;
		}

	}
}
