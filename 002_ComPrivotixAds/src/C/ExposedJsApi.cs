/*
 * Wraps the Java class c/ExposedJsApi so managed code can call its exec, retrieveJsMessages and
 * setNativeToJsBridgeMode methods, and so Java can call managed overrides of them. Each outgoing
 * call caches its JNI method ID in a static field on first use, turns arguments into JNI values
 * and picks virtual or nonvirtual dispatch. Each incoming call goes through a lazily built
 * delegate. That delegate finds the managed instance and turns the JNI arguments back into managed
 * values before calling the virtual method. The class reference is found once and kept in
 * java_class_handle, and both directions share it.
 */
using System;
using Android.Runtime;

namespace C {
	// Metadata.xml XPath class reference: path="/api/package[@name='c']/class[@name='ExposedJsApi']"
	[global::Android.Runtime.Register ("c/ExposedJsApi", DoNotGenerateAcw=true)]
	public class ExposedJsApi : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='c']/class[@name='ExposedJsApi']/method[@name='exec' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("exec", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetExec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string Exec (string p0, string p1, string p2, string p3)
		{
			// The method ID is looked up by name and JNI signature only on the first call, and
			// later calls reuse the static field.
			if (id_exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "exec", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Each string becomes a new JNI local reference. The finally block deletes all four,
			// so repeated calls do not fill the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The four slots must follow the order of the four String parameters in the
				// signature, and they live only for this call.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
			// When the runtime type is exactly ExposedJsApi, a normal virtual call is made. For a
			// managed subclass, the call is made nonvirtually against ThresholdClass, so it
			// reaches the Java implementation and does not dispatch back into the subclass
			// override in a loop. That path looks up its method ID on every call. TransferLocalRef
			// lets GetString free the returned local reference after copying it.
			string __ret = JNIEnv.GetString (GetType () == ThresholdType ? JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args) : JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exec", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Exec names this method, and it is used to get the callback for
		/// Java-to-managed calls. The delegate is built once and kept in the static field.
		/// </summary>
		static Delegate GetExec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this entry point. The instance and the strings are read with DoNotTransfer
		/// because Java still owns those references. The call goes through the virtual Exec, so a
		/// subclass override runs.
		/// </summary>
		static IntPtr n_Exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::C.ExposedJsApi __this = global::Java.Lang.Object.GetObject<global::C.ExposedJsApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned to Java as a new local reference string.
			IntPtr __ret = JNIEnv.NewString (__this.Exec (p0, p1, p2, p3));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='c']/class[@name='ExposedJsApi']/method[@name='retrieveJsMessages' and count(parameter)=0]"
		[Register ("retrieveJsMessages", "()Ljava/lang/String;", "GetRetrieveJsMessagesHandler")]
		public virtual unsafe string RetrieveJsMessages ()
		{
			if (id_retrieveJsMessages == IntPtr.Zero)
				id_retrieveJsMessages = JNIEnv.GetMethodID (class_ref, "retrieveJsMessages", "()Ljava/lang/String;");
			try {
			// This takes the same dispatch choice as Exec, with no arguments. The returned Java
			// string is copied and its local reference released.
			string __ret = JNIEnv.GetString (GetType () == ThresholdType ? JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_retrieveJsMessages) : JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "retrieveJsMessages", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetRetrieveJsMessagesHandler ()
		{
			if (cb_retrieveJsMessages == null)
				cb_retrieveJsMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_RetrieveJsMessages);
			return cb_retrieveJsMessages;
		}

		static IntPtr n_RetrieveJsMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::C.ExposedJsApi __this = global::Java.Lang.Object.GetObject<global::C.ExposedJsApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.RetrieveJsMessages ());
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='c']/class[@name='ExposedJsApi']/method[@name='setNativeToJsBridgeMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setNativeToJsBridgeMode", "(I)V", "GetSetNativeToJsBridgeMode_IHandler")]
		public virtual unsafe void SetNativeToJsBridgeMode (int p0)
		{
			if (id_setNativeToJsBridgeMode_I == IntPtr.Zero)
				id_setNativeToJsBridgeMode_I = JNIEnv.GetMethodID (class_ref, "setNativeToJsBridgeMode", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The same virtual or nonvirtual choice as Exec applies here. The int is passed by
				// value, so there are no references to free.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setNativeToJsBridgeMode_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNativeToJsBridgeMode", "(I)V"), __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetSetNativeToJsBridgeMode_IHandler ()
		{
			if (cb_setNativeToJsBridgeMode_I == null)
				cb_setNativeToJsBridgeMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetNativeToJsBridgeMode_I);
			return cb_setNativeToJsBridgeMode_I;
		}

		static void n_SetNativeToJsBridgeMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::C.ExposedJsApi __this = global::Java.Lang.Object.GetObject<global::C.ExposedJsApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetNativeToJsBridgeMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each Delegate and IntPtr pair starts as null or zero, and the handler or wrapper method
		/// fills it lazily on first use. One pair exists for each of the three bound methods.
		/// </summary>
		static Delegate cb_exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_exec_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_retrieveJsMessages;
		static IntPtr id_retrieveJsMessages;
		static Delegate cb_setNativeToJsBridgeMode_I;
		static IntPtr id_setNativeToJsBridgeMode_I;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class handle in java_class_handle through the ref argument,
				// so later reads can reuse it.
				return JNIEnv.FindClass ("c/ExposedJsApi", ref java_class_handle);
			}
		}

		/// <summary>
		/// The nonvirtual branches in the wrappers use this class to reach the Java implementation
		/// of each method.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The wrappers compare GetType() with this type to decide whether the instance is a
		/// managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExposedJsApi); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object, and the transfer mode
		/// states who owns that reference.
		/// </summary>
		protected ExposedJsApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
