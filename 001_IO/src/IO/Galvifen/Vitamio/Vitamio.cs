/*
 * Exposes the static Java method Vitamio.isInitialized(Context) to managed code, resolving the
 * Java class and the method id once each and calling the method directly over JNI.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='Vitamio']"
	[global::Android.Runtime.Register ("io/galvifen/vitamio/Vitamio", DoNotGenerateAcw=true)]
	public partial class Vitamio : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/Vitamio", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Vitamio); }
		}

		/// <summary>
		/// Wraps a Java Vitamio object that already exists; the runtime uses this when such a
		/// reference reaches managed code.
		/// </summary>
		protected Vitamio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_isInitialized_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='Vitamio']/method[@name='isInitialized' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isInitialized", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsInitialized (global::Android.Content.Context p0)
		{
			// Because the method is static, its id comes from GetStaticMethodID and no virtual or
			// nonvirtual choice arises. Register names no handler, since a static method has
			// nothing to override.
			if (id_isInitialized_Landroid_content_Context_ == IntPtr.Zero)
				id_isInitialized_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isInitialized", "(Landroid/content/Context;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isInitialized_Landroid_content_Context_, __args);
				return __rm;
			} finally {
			}
		}
	}
}
