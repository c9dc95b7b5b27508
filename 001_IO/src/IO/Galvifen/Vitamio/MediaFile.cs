/*
 * Exposes a Java media-file class to .NET through JNI, with static lookups that map a path string
 * or MIME type string to a file type and test integer type codes as audio or video. Every call
 * first resolves the Java class through class_ref and then a method or field ID; both are looked
 * up lazily and cached in static fields so later calls skip the lookup. String arguments become
 * Java local references that are released after each call, while results are turned into .NET
 * strings, ints, bools or MediaFileType wrappers. The integer constants mirror Java fields and are
 * the codes IsAudioFileType and IsVideoFileType expect.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']"
	[global::Android.Runtime.Register ("io/galvifen/vitamio/MediaFile", DoNotGenerateAcw=true)]
	public class MediaFile : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI ID of the static Java field; IntPtr.Zero means it has not been resolved yet.
		/// </summary>
		static IntPtr sFileExtensions_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='sFileExtensions']"
		[Register ("sFileExtensions")]
		protected static unsafe string SFileExtensions {
			// Reads the Java static field on every access, so a change made on the Java side shows
			// up on the next read; only the field ID is cached.
			get {
				// The first read resolves the ID against the type signature of a Java string; a
				// mismatched name or signature fails here, not at load time.
				if (sFileExtensions_jfieldId == IntPtr.Zero)
					sFileExtensions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sFileExtensions", "Ljava/lang/String;");
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// GetString, which releases it after copying the text into a .NET string.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, sFileExtensions_jfieldId), JniHandleOwnership.TransferLocalRef) ;
			}
		}

		/// <summary>
		/// Holds the class reference once FindClass has found it, shared by every static member of
		/// this class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the cached value
				// afterwards; the slash-separated name is the JNI form of the Java class name.
				return JNIEnv.FindClass ("io/galvifen/vitamio/MediaFile", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the binding runtime which Java class this wrapper stands for, so it can tell when
		/// a call is made on this exact class rather than on a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass; the two must name the same pair of classes.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MediaFile); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected MediaFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/constructor[@name='MediaFile' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MediaFile () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already has a Java handle must not get a second Java object, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The empty finally block leaves nothing to clean up; no temporary JNI references are
			// created on this path.
			try {
				// A managed subclass is created through its own Java counterpart, found from the
				// .NET type, so Java code that calls its methods reaches the subclass; the cached
				// ctor ID of the base class would build a plain MediaFile instead.
				if (GetType () != typeof (MediaFile)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only in this second step, after SetHandle has
					// linked the handle to this managed object.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The ID of the no-argument Java constructor is resolved once and reused by every
				// later plain MediaFile construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// As in the subclass branch, the object is allocated first and its constructor
				// runs once the handle is stored.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the static Java method that the signature on the Register attribute
		/// describes; zero until the first call.
		/// </summary>
		static IntPtr id_getFileType_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/method[@name='getFileType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFileType", "(Ljava/lang/String;)Lio/galvifen/vitamio/MediaFile$MediaFileType;", "")]
		public static unsafe global::IO.Galvifen.Vitamio.MediaFile.MediaFileType GetFileType (string p0)
		{
			if (id_getFileType_Ljava_lang_String_ == IntPtr.Zero)
				id_getFileType_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getFileType", "(Ljava/lang/String;)Lio/galvifen/vitamio/MediaFile$MediaFileType;");
			// Copies p0 into a new Java string held by a local reference, which the finally block
			// deletes even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// JNI takes its arguments as an array of JValue; stackalloc keeps this one-element
				// array on the stack for the duration of the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned local reference is handed to GetObject, which wraps it in a
				// MediaFileType and takes over its release.
				var __rm = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaFile.MediaFileType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getFileType_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Without this delete, repeated calls from one native frame would fill the JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID of the static Java method that maps a MIME type to an int; resolved on first
		/// use.
		/// </summary>
		static IntPtr id_getFileTypeForMimeType_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/method[@name='getFileTypeForMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFileTypeForMimeType", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetFileTypeForMimeType (string p0)
		{
			if (id_getFileTypeForMimeType_Ljava_lang_String_ == IntPtr.Zero)
				id_getFileTypeForMimeType_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getFileTypeForMimeType", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The int comes back by value, so unlike GetFileType no returned reference needs
				// wrapping or releasing.
				int __rm = JNIEnv.CallStaticIntMethod  (class_ref, id_getFileTypeForMimeType_Ljava_lang_String_, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for the audio test; zero until the first call.
		/// </summary>
		static IntPtr id_isAudioFileType_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/method[@name='isAudioFileType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isAudioFileType", "(I)Z", "")]
		public static unsafe bool IsAudioFileType (int p0)
		{
			// No string is created here, so there is no local reference to free and no try/finally
			// is needed.
			if (id_isAudioFileType_I == IntPtr.Zero)
				id_isAudioFileType_I = JNIEnv.GetStaticMethodID (class_ref, "isAudioFileType", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			// The int goes to Java unchanged, so any of the FileType constants below, or any other
			// int, can be passed; the Java method decides the answer.
			__args [0] = new JValue (p0);
			bool __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isAudioFileType_I, __args);
			return __rm;
		}

		/// <summary>
		/// Cached ID for the video test, kept apart from the audio test's ID because each points to
		/// a different Java method.
		/// </summary>
		static IntPtr id_isVideoFileType_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/method[@name='isVideoFileType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isVideoFileType", "(I)Z", "")]
		public static unsafe bool IsVideoFileType (int p0)
		{
			// Resolved on first use against the Java signature taking an int and returning a
			// boolean.
			if (id_isVideoFileType_I == IntPtr.Zero)
				id_isVideoFileType_I = JNIEnv.GetStaticMethodID (class_ref, "isVideoFileType", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Like IsAudioFileType, it only forwards the code; which codes count as video is
			// decided entirely on the Java side.
			bool __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isVideoFileType_I, __args);
			return __rm;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_3GPP']"
		[Register ("FILE_TYPE_3GPP")]
		public const int FileType3gpp = (int) 703;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_3GPP2']"
		[Register ("FILE_TYPE_3GPP2")]
		public const int FileType3gpp2 = (int) 704;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_AAC']"
		[Register ("FILE_TYPE_AAC")]
		public const int FileTypeAac = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_AMR']"
		[Register ("FILE_TYPE_AMR")]
		public const int FileTypeAmr = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_APE']"
		[Register ("FILE_TYPE_APE")]
		public const int FileTypeApe = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_ASF']"
		[Register ("FILE_TYPE_ASF")]
		public const int FileTypeAsf = (int) 706;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_AVS']"
		[Register ("FILE_TYPE_AVS")]
		public const int FileTypeAvs = (int) 717;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_AWB']"
		[Register ("FILE_TYPE_AWB")]
		public const int FileTypeAwb = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_DIVX']"
		[Register ("FILE_TYPE_DIVX")]
		public const int FileTypeDivx = (int) 713;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_DVD']"
		[Register ("FILE_TYPE_DVD")]
		public const int FileTypeDvd = (int) 712;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_FLAC']"
		[Register ("FILE_TYPE_FLAC")]
		public const int FileTypeFlac = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_FLV']"
		[Register ("FILE_TYPE_FLV")]
		public const int FileTypeFlv = (int) 709;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_IMY']"
		[Register ("FILE_TYPE_IMY")]
		public const int FileTypeImy = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_M4A']"
		[Register ("FILE_TYPE_M4A")]
		public const int FileTypeM4a = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_M4V']"
		[Register ("FILE_TYPE_M4V")]
		public const int FileTypeM4v = (int) 702;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_MID']"
		[Register ("FILE_TYPE_MID")]
		public const int FileTypeMid = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_MKA']"
		[Register ("FILE_TYPE_MKA")]
		public const int FileTypeMka = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_MKV']"
		[Register ("FILE_TYPE_MKV")]
		public const int FileTypeMkv = (int) 707;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_MOV']"
		[Register ("FILE_TYPE_MOV")]
		public const int FileTypeMov = (int) 710;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_MP2TS']"
		[Register ("FILE_TYPE_MP2TS")]
		public const int FileTypeMp2ts = (int) 708;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_MP3']"
		[Register ("FILE_TYPE_MP3")]
		public const int FileTypeMp3 = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_MP4']"
		[Register ("FILE_TYPE_MP4")]
		public const int FileTypeMp4 = (int) 701;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_OGG']"
		[Register ("FILE_TYPE_OGG")]
		public const int FileTypeOgg = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_OGV']"
		[Register ("FILE_TYPE_OGV")]
		public const int FileTypeOgv = (int) 714;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_RAW']"
		[Register ("FILE_TYPE_RAW")]
		public const int FileTypeRaw = (int) 719;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_RM']"
		[Register ("FILE_TYPE_RM")]
		public const int FileTypeRm = (int) 711;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_SMF']"
		[Register ("FILE_TYPE_SMF")]
		public const int FileTypeSmf = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_SWF']"
		[Register ("FILE_TYPE_SWF")]
		public const int FileTypeSwf = (int) 718;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_VIVO']"
		[Register ("FILE_TYPE_VIVO")]
		public const int FileTypeVivo = (int) 715;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_WAV']"
		[Register ("FILE_TYPE_WAV")]
		public const int FileTypeWav = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_WMA']"
		[Register ("FILE_TYPE_WMA")]
		public const int FileTypeWma = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_WMV']"
		[Register ("FILE_TYPE_WMV")]
		public const int FileTypeWmv = (int) 705;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile']/field[@name='FILE_TYPE_WTV']"
		[Register ("FILE_TYPE_WTV")]
		public const int FileTypeWtv = (int) 716;

		// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaFile.MediaFileType']"
		[global::Android.Runtime.Register ("io/galvifen/vitamio/MediaFile$MediaFileType", DoNotGenerateAcw=true)]
		public class MediaFileType : global::Java.Lang.Object {

			/// <summary>
			/// This nested class keeps its own class handle, separate from the outer class's field
			/// of the same name.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The dollar sign is how JNI names a nested Java class inside its outer class.
					return JNIEnv.FindClass ("io/galvifen/vitamio/MediaFile$MediaFileType", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points the runtime at the nested Java class, not at MediaFile.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MediaFileType); }
			}

			/// <summary>
			/// The only constructor is this handle-wrapping one, so managed code gets MediaFileType
			/// instances by wrapping references returned from Java, as GetFileType does.
			/// </summary>
			protected MediaFileType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
