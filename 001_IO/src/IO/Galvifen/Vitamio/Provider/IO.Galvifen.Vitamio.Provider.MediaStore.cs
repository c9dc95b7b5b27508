/*
 * Exposes a Java media-store class and its nested classes to C# through JNI. Each class finds its
 * Java class through class_ref, which caches the class handle in java_class_handle, and every
 * member goes through that handle. Static properties and methods look up a JNI field or method ID
 * on first use, keep it in a static IntPtr, then read the field or call the method; any Java
 * object returned is wrapped and its local reference handed to the wrapper. The many string
 * constants carry column names, content-URI parts and SQLite statements that are copied into C#,
 * so reading them needs no JNI call.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Provider
{
	/// <summary>
	/// Sealed wrapper bound to the Java class named in Register; DoNotGenerateAcw means no Java
	/// callable wrapper is produced, so the Java class must already exist at run time.
	/// </summary>
	[Register ("io/galvifen/vitamio/provider/MediaStore", DoNotGenerateAcw=true)]
	public sealed class MediaStore : Java.Lang.Object
	{

		/// <summary>
		/// Field ID for the Java static CONTENT_URI, zero until ContentUri is first read; only the
		/// ID is cached, never the Uri.
		/// </summary>
		static IntPtr CONTENT_URI_jfieldId;

		[Register ("CONTENT_URI")]
		public static global::Android.Net.Uri ContentUri {
			get {
				// Concurrent first reads may each perform the lookup; both store an ID for the
				// same field.
				if (CONTENT_URI_jfieldId == IntPtr.Zero)
					CONTENT_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_URI", "Landroid/net/Uri;");
				// Reads the static field on every access, so a change made on the Java side is
				// seen. TransferLocalRef hands the local reference to the wrapper, and a null Java
				// field gives a null Uri.
				return Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.GetStaticObjectField (class_ref, CONTENT_URI_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Compile-time copy of the Java constant, so reading it makes no JNI call.
		/// </summary>
		[Register ("AUTHORITY")]
		public const string Authority = "me.galnoren.vplayer.mediaprovider";

		/// <summary>
		/// Equals the content scheme, then Authority, then a slash, so appending a path to it gives
		/// a full content URI string.
		/// </summary>
		[Register ("CONTENT_AUTHORITY_SLASH")]
		public const string ContentAuthoritySlash = "content://me.galnoren.vplayer.mediaprovider/";

		[Register ("MEDIA_SCANNER_VOLUME")]
		public const string MediaScannerVolume = "volume";

		/// <summary>
		/// Cached handle for the Java class, zero until class_ref is first read; nested classes
		/// keep their own separate handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks the class up only while java_class_handle is zero and stores the
				// handle through the ref, so later reads return the stored value.
				return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaStore); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// that reference.
		/// </summary>
		internal MediaStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java constructor, looked up on first construction and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe MediaStore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the object is already bound to a Java instance, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (MediaStore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Looks up <init> with signature ()V once, caching it in id_ctor for every later
				// construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split in two: StartCreateInstance allocates the Java object and
				// SetHandle binds it to this wrapper before FinishCreateInstance runs the Java
				// constructor.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getMediaScannerUri;
		public static unsafe global::Android.Net.Uri MediaScannerUri {
			[Register ("getMediaScannerUri", "()Landroid/net/Uri;", "GetGetMediaScannerUriHandler")]
			get {
				// Calls the Java static method getMediaScannerUri on each read; only the method ID
				// is cached, and a null Java result gives null.
				if (id_getMediaScannerUri == IntPtr.Zero)
					id_getMediaScannerUri = JNIEnv.GetStaticMethodID (class_ref, "getMediaScannerUri", "()Landroid/net/Uri;");
				try {

					return Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMediaScannerUri), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getVolumeUri;
		public static unsafe global::Android.Net.Uri VolumeUri {
			[Register ("getVolumeUri", "()Landroid/net/Uri;", "GetGetVolumeUriHandler")]
			get {
				// Same pattern as MediaScannerUri, but calls getVolumeUri, with its own cached
				// method ID.
				if (id_getVolumeUri == IntPtr.Zero)
					id_getVolumeUri = JNIEnv.GetStaticMethodID (class_ref, "getVolumeUri", "()Landroid/net/Uri;");
				try {

					return Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getVolumeUri), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Wrapper for the Java nested class MediaStore$Audio, which holds the audio column names
		/// and the Audio.Media class.
		/// </summary>
		[Register ("io/galvifen/vitamio/provider/MediaStore$Audio", DoNotGenerateAcw=true)]
		public sealed class Audio : Java.Lang.Object
		{
			/// <summary>
			/// Column-name constants for audio; the first twelve match MediaColumns value for
			/// value, and the entries from ALBUM down add the audio-only names.
			/// </summary>
			[Register ("io/galvifen/vitamio/provider/MediaStore$Audio$AudioColumns", DoNotGenerateAcw=true)]
			public abstract class AudioColumns : Java.Lang.Object
			{
				[Register ("AVAILABLE_SIZE")]
				public const string AvailableSize = "available_size";

				[Register ("DATA")]
				public const string Data = "_data";

				[Register ("DATE_ADDED")]
				public const string DateAdded = "date_added";

				[Register ("DATE_MODIFIED")]
				public const string DateModified = "date_modified";

				[Register ("DIRECTORY")]
				public const string Directory = "_directory";

				[Register ("DIRECTORY_NAME")]
				public const string DirectoryName = "_directory_name";

				[Register ("DISPLAY_NAME")]
				public const string DisplayName = "_display_name";

				[Register ("MIME_TYPE")]
				public const string MimeType = "mime_type";

				[Register ("PLAY_STATUS")]
				public const string PlayStatus = "play_status";

				[Register ("SIZE")]
				public const string Size = "_size";

				[Register ("TITLE")]
				public const string Title = "title";

				[Register ("TITLE_KEY")]
				public const string TitleKey = "title_key";

				/// <summary>
				/// Names from here to YEAR are not in MediaColumns; everything above repeats it.
				/// </summary>
				[Register ("ALBUM")]
				public const string Album = "album";

				[Register ("ARTIST")]
				public const string Artist = "artist";

				[Register ("BOOKMARK")]
				public const string Bookmark = "bookmark";

				[Register ("COMPOSER")]
				public const string Composer = "composer";

				[Register ("DURATION")]
				public const string Duration = "duration";

				[Register ("TRACK")]
				public const string Track = "track";

				[Register ("YEAR")]
				public const string Year = "year";

				/// <summary>
				/// An internal constructor means code outside this assembly can neither create nor
				/// derive from this class.
				/// </summary>
				internal AudioColumns () {}
			}

			/// <summary>
			/// Kept only for old callers; it registers the same Java name as AudioColumns and adds
			/// no members.
			/// </summary>
			[Obsolete ("Use the 'AudioColumns' type. This type will be removed in a future release.")]
			[Register ("io/galvifen/vitamio/provider/MediaStore$Audio$AudioColumns", DoNotGenerateAcw=true)]
			public abstract class AudioColumnsConsts : AudioColumns
			{
				/// <summary>
				/// A private constructor means nothing can create or derive from this type.
				/// </summary>
				private AudioColumnsConsts () {}
			}


			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The $ in the name is how JNI names a nested Java class, here Audio inside
					// MediaStore.
					return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Audio", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Audio); }
			}

			/// <summary>
			/// Wraps an existing Java reference; transfer decides whether the wrapper owns it.
			/// </summary>
			internal Audio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor;
			[Register (".ctor", "()V", "")]
			public unsafe Audio () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means the object is already bound, so construction stops here.
				if (Handle != IntPtr.Zero)
					return;

				try {
					if (GetType () != typeof (Audio)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Audio.Media, separate from Video.Media below even though both are named Media; each
			/// has its own cached class handle and IDs.
			/// </summary>
			[Register ("io/galvifen/vitamio/provider/MediaStore$Audio$Media", DoNotGenerateAcw=true)]
			public sealed class Media : Java.Lang.Object
			{
				/// <summary>
				/// Field ID for this class's own CONTENT_URI, cached apart from the outer
				/// MediaStore field ID.
				/// </summary>
				static IntPtr CONTENT_URI_jfieldId;

				[Register ("CONTENT_URI")]
				public static global::Android.Net.Uri ContentUri {
					get {
						if (CONTENT_URI_jfieldId == IntPtr.Zero)
							CONTENT_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_URI", "Landroid/net/Uri;");
						// Reads the Java static field on every access and wraps the returned
						// reference, giving null when the field is null.
						return Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.GetStaticObjectField (class_ref, CONTENT_URI_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Cursor type string for directories of audio rows; the Video.Media version
				/// differs only in its last segment.
				/// </summary>
				[Register ("CONTENT_TYPE")]
				public const string ContentType = "vnd.android.cursor.dir/audio";
				/// <summary>
				/// Gathers in one place the audio and media column names, with the same values as
				/// AudioColumns, so they can be reached through Media.
				/// </summary>
				public static class InterfaceConsts {
					[Register ("ALBUM")]
					public const string Album = "album";

					[Register ("ARTIST")]
					public const string Artist = "artist";

					[Register ("BOOKMARK")]
					public const string Bookmark = "bookmark";

					[Register ("COMPOSER")]
					public const string Composer = "composer";

					[Register ("DURATION")]
					public const string Duration = "duration";

					[Register ("TRACK")]
					public const string Track = "track";

					[Register ("YEAR")]
					public const string Year = "year";

					[Register ("AVAILABLE_SIZE")]
					public const string AvailableSize = "available_size";

					[Register ("DATA")]
					public const string Data = "_data";

					[Register ("DATE_ADDED")]
					public const string DateAdded = "date_added";

					[Register ("DATE_MODIFIED")]
					public const string DateModified = "date_modified";

					[Register ("DIRECTORY")]
					public const string Directory = "_directory";

					[Register ("DIRECTORY_NAME")]
					public const string DirectoryName = "_directory_name";

					[Register ("DISPLAY_NAME")]
					public const string DisplayName = "_display_name";

					[Register ("MIME_TYPE")]
					public const string MimeType = "mime_type";

					[Register ("PLAY_STATUS")]
					public const string PlayStatus = "play_status";

					[Register ("SIZE")]
					public const string Size = "_size";

					[Register ("TITLE")]
					public const string Title = "title";

					[Register ("TITLE_KEY")]
					public const string TitleKey = "title_key";

				}

				/// <summary>
				/// Class handle for MediaStore$Audio$Media, separate from the Audio and MediaStore
				/// handles.
				/// </summary>
				internal static IntPtr java_class_handle;
				internal static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Audio$Media", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Media); }
				}

				internal Media (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				static IntPtr id_ctor;
				[Register (".ctor", "()V", "")]
				public unsafe Media () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					try {
						if (GetType () != typeof (Media)) {
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "()V");
							return;
						}

						// Looks the Java constructor up once and keeps the ID in this class's own
						// id_ctor.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

			}

		}
		/// <summary>
		/// Exposes only the JNI plumbing and has no public constructor, so from C# it can only wrap
		/// a Java reference obtained elsewhere, or be created by a subclass.
		/// </summary>
		[Register ("io/galvifen/vitamio/provider/MediaStore$InternalThumbnails", DoNotGenerateAcw=true)]
		public class InternalThumbnails : Java.Lang.Object
		{
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$InternalThumbnails", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (InternalThumbnails); }
			}

			/// <summary>
			/// Protected, so only subclasses can wrap a Java reference as this type.
			/// </summary>
			protected InternalThumbnails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		/// <summary>
		/// Base column names shared by audio and video; each value matches a column in
		/// Video.Media.SqlFields, which adds the _id key that is missing here.
		/// </summary>
		[Register ("io/galvifen/vitamio/provider/MediaStore$MediaColumns", DoNotGenerateAcw=true)]
		public abstract class MediaColumns : Java.Lang.Object
		{
			[Register ("AVAILABLE_SIZE")]
			public const string AvailableSize = "available_size";

			[Register ("DATA")]
			public const string Data = "_data";

			[Register ("DATE_ADDED")]
			public const string DateAdded = "date_added";

			[Register ("DATE_MODIFIED")]
			public const string DateModified = "date_modified";

			[Register ("DIRECTORY")]
			public const string Directory = "_directory";

			[Register ("DIRECTORY_NAME")]
			public const string DirectoryName = "_directory_name";

			[Register ("DISPLAY_NAME")]
			public const string DisplayName = "_display_name";

			[Register ("MIME_TYPE")]
			public const string MimeType = "mime_type";

			[Register ("PLAY_STATUS")]
			public const string PlayStatus = "play_status";

			[Register ("SIZE")]
			public const string Size = "_size";

			[Register ("TITLE")]
			public const string Title = "title";

			[Register ("TITLE_KEY")]
			public const string TitleKey = "title_key";

			/// <summary>
			/// Internal constructor: only this assembly can derive from it.
			/// </summary>
			internal MediaColumns () {}
		}

		/// <summary>
		/// Obsolete alias that registers the same Java class as MediaColumns and adds no members.
		/// </summary>
		[Obsolete ("Use the 'MediaColumns' type. This type will be removed in a future release.")]
		[Register ("io/galvifen/vitamio/provider/MediaStore$MediaColumns", DoNotGenerateAcw=true)]
		public abstract class MediaColumnsConsts : MediaColumns
		{
			private MediaColumnsConsts () {}
		}

		/// <summary>
		/// Wrapper for MediaStore$Video, which holds the Video.Media and Thumbnails classes and the
		/// video column names.
		/// </summary>
		[Register ("io/galvifen/vitamio/provider/MediaStore$Video", DoNotGenerateAcw=true)]
		public sealed class Video : Java.Lang.Object
		{
			/// <summary>
			/// Video.Media holds the content URI, the SQLite schema and the triggers for the videos
			/// table.
			/// </summary>
			[Register ("io/galvifen/vitamio/provider/MediaStore$Video$Media", DoNotGenerateAcw=true)]
			public sealed class Media : Java.Lang.Object
			{
				static IntPtr CONTENT_URI_jfieldId;

				[Register ("CONTENT_URI")]
				public static global::Android.Net.Uri ContentUri {
					get {
						if (CONTENT_URI_jfieldId == IntPtr.Zero)
							CONTENT_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_URI", "Landroid/net/Uri;");
						// Fetches the Java static CONTENT_URI again on every access; only the
						// field ID is cached.
						return Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.GetStaticObjectField (class_ref, CONTENT_URI_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
				}

				[Register ("CONTENT_TYPE")]
				public const string ContentType = "vnd.android.cursor.dir/video";
				/// <summary>
				/// Column list for the videos table. _data, _directory and _directory_name are NOT
				/// NULL, so an insert must supply them, while available_size and hidden default to
				/// 0. Every other name matches a constant in InterfaceConsts or VideoColumns, apart
				/// from _id, the integer primary key.
				/// </summary>
				[Register ("SQL_FIELDS")]
				protected const string SqlFields = "_id INTEGER PRIMARY KEY,_data TEXT NOT NULL,_directory TEXT NOT NULL,_directory_name TEXT NOT NULL,_size INTEGER,_display_name TEXT,title TEXT,title_key TEXT,date_added INTEGER,date_modified INTEGER,mime_type TEXT,available_size INTEGER default 0,play_status INTEGER ,duration INTEGER,artist TEXT,album TEXT,width INTEGER,height INTEGER,description TEXT,language TEXT,latitude DOUBLE,longitude DOUBLE,datetaken INTEGER,bookmark INTEGER,mini_thumb_magic INTEGER,hidden INTEGER default 0,sub_track TEXT,audio_track INTEGER";

				/// <summary>
				/// After a row leaves videos, it calls the SQL function _DELETE_FILE twice: with
				/// the old _data value, and with that value followed by '.ssi' (for example
				/// "/m/a.mp4" gives "/m/a.mp4.ssi"). The function must be registered on the
				/// connection before such a delete runs.
				/// </summary>
				[Register ("SQL_TRIGGER_VIDEO_CLEANUP")]
				protected const string SqlTriggerVideoCleanup = "CREATE TRIGGER IF NOT EXISTS video_cleanup AFTER DELETE ON videos BEGIN SELECT _DELETE_FILE(old._data);SELECT _DELETE_FILE(old._data || '.ssi');END";

				/// <summary>
				/// Fires only when an update changes _data, and then passes only the old value with
				/// '.ssi' appended; the old _data path itself is not passed.
				/// </summary>
				[Register ("SQL_TRIGGER_VIDEO_UPDATE")]
				protected const string SqlTriggerVideoUpdate = "CREATE TRIGGER IF NOT EXISTS video_update AFTER UPDATE ON videos WHEN new._data <> old._data BEGIN SELECT _DELETE_FILE(old._data || '.ssi');END";

				/// <summary>
				/// Must match the table named in both trigger statements above, which use videos.
				/// </summary>
				[Register ("TABLE_NAME")]
				protected const string TableName = "videos";
				/// <summary>
				/// Video and media column names gathered under Media, with the same values as
				/// VideoColumns.
				/// </summary>
				public static class InterfaceConsts {
					[Register ("ALBUM")]
					public const string Album = "album";

					[Register ("ARTIST")]
					public const string Artist = "artist";

					[Register ("AUDIO_TRACK")]
					public const string AudioTrack = "audio_track";

					[Register ("BOOKMARK")]
					public const string Bookmark = "bookmark";

					[Register ("DATE_TAKEN")]
					public const string DateTaken = "datetaken";

					[Register ("DESCRIPTION")]
					public const string Description = "description";

					[Register ("DURATION")]
					public const string Duration = "duration";

					[Register ("HEIGHT")]
					public const string Height = "height";

					[Register ("HIDDEN")]
					public const string Hidden = "hidden";

					[Register ("LANGUAGE")]
					public const string Language = "language";

					[Register ("LATITUDE")]
					public const string Latitude = "latitude";

					[Register ("LONGITUDE")]
					public const string Longitude = "longitude";

					[Register ("MINI_THUMB_MAGIC")]
					public const string MiniThumbMagic = "mini_thumb_magic";

					/// <summary>
					/// The column value has an underscore (sub_track), unlike the registered
					/// constant name; queries must use the value.
					/// </summary>
					[Register ("SUBTRACK")]
					public const string Subtrack = "sub_track";

					[Register ("WIDTH")]
					public const string Width = "width";

					[Register ("AVAILABLE_SIZE")]
					public const string AvailableSize = "available_size";

					[Register ("DATA")]
					public const string Data = "_data";

					[Register ("DATE_ADDED")]
					public const string DateAdded = "date_added";

					[Register ("DATE_MODIFIED")]
					public const string DateModified = "date_modified";

					[Register ("DIRECTORY")]
					public const string Directory = "_directory";

					[Register ("DIRECTORY_NAME")]
					public const string DirectoryName = "_directory_name";

					[Register ("DISPLAY_NAME")]
					public const string DisplayName = "_display_name";

					[Register ("MIME_TYPE")]
					public const string MimeType = "mime_type";

					[Register ("PLAY_STATUS")]
					public const string PlayStatus = "play_status";

					[Register ("SIZE")]
					public const string Size = "_size";

					[Register ("TITLE")]
					public const string Title = "title";

					[Register ("TITLE_KEY")]
					public const string TitleKey = "title_key";

				}

				internal static IntPtr java_class_handle;
				internal static IntPtr class_ref {
					get {
						// Class handle for MediaStore$Video$Media, distinct from the Audio.Media
						// handle even though the C# names match.
						return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Video$Media", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Media); }
				}

				internal Media (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				static IntPtr id_ctor;
				[Register (".ctor", "()V", "")]
				public unsafe Media () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A non-zero Handle means the Java object already exists, so construction
					// returns here.
					if (Handle != IntPtr.Zero)
						return;

					try {
						if (GetType () != typeof (Media)) {
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "()V");
							return;
						}

						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

			}

			/// <summary>
			/// Not sealed, unlike its siblings, so C# subclasses are possible; holds the schema for
			/// the videothumbnails table and static thumbnail calls.
			/// </summary>
			[Register ("io/galvifen/vitamio/provider/MediaStore$Video$Thumbnails", DoNotGenerateAcw=true)]
			public class Thumbnails : Java.Lang.Object
			{
				static IntPtr CONTENT_URI_jfieldId;

				[Register ("CONTENT_URI")]
				public static global::Android.Net.Uri ContentUri {
					get {
						if (CONTENT_URI_jfieldId == IntPtr.Zero)
							CONTENT_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_URI", "Landroid/net/Uri;");
						// Returns this class's own CONTENT_URI, read afresh from Java on each
						// access.
						return Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.GetStaticObjectField (class_ref, CONTENT_URI_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
				}

				[Register ("DATA")]
				public const string Data = "_data";

				[Register ("HEIGHT")]
				public const string Height = "height";

				/// <summary>
				/// Kind names the kind column, which SqlFields declares INTEGER.
				/// </summary>
				[Register ("KIND")]
				public const string Kind = "kind";

				/// <summary>
				/// MicroKind and MiniKind are int constants (3 and 1), unlike the string column
				/// names around them.
				/// </summary>
				[Register ("MICRO_KIND")]
				public const int MicroKind = 3;

				[Register ("MINI_KIND")]
				public const int MiniKind = 1;

				/// <summary>
				/// Schema for videothumbnails; video_id is a plain INTEGER with no foreign-key
				/// clause, so nothing in this statement links it to videos rows.
				/// </summary>
				[Register ("SQL_FIELDS")]
				protected const string SqlFields = "_id INTEGER PRIMARY KEY,_data TEXT,video_id INTEGER,kind INTEGER,width INTEGER,height INTEGER";

				/// <summary>
				/// Creates an index on video_id; IF NOT EXISTS lets it run again without failing
				/// once the index exists.
				/// </summary>
				[Register ("SQL_INDEX_VIDEO_ID")]
				protected const string SqlIndexVideoId = "CREATE INDEX IF NOT EXISTS video_id_index on videothumbnails(video_id);";

				/// <summary>
				/// No timing keyword is given, so SQLite runs it as a BEFORE DELETE trigger,
				/// passing each removed row's _data to _DELETE_FILE.
				/// </summary>
				[Register ("SQL_TRIGGER_VIDEO_THUMBNAILS_CLEANUP")]
				protected const string SqlTriggerVideoThumbnailsCleanup = "CREATE TRIGGER IF NOT EXISTS videothumbnails_cleanup DELETE ON videothumbnails BEGIN SELECT _DELETE_FILE(old._data);END";

				/// <summary>
				/// Must agree with the table named in the index and trigger statements above.
				/// </summary>
				[Register ("TABLE_NAME")]
				protected const string TableName = "videothumbnails";

				/// <summary>
				/// A relative path string, copied as-is from the Java constant.
				/// </summary>
				[Register ("THUMBNAILS_DIRECTORY")]
				public const string ThumbnailsDirectory = "Android/data/me.galnoren.vplayer.t/thumbnails";

				[Register ("VIDEO_ID")]
				public const string VideoId = "video_id";

				[Register ("WIDTH")]
				public const string Width = "width";

				internal static IntPtr java_class_handle;
				internal static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Video$Thumbnails", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Thumbnails); }
				}

				/// <summary>
				/// Protected wrapping constructor, so subclasses can bind an existing Java
				/// reference.
				/// </summary>
				protected Thumbnails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				static IntPtr id_ctor;
				[Register (".ctor", "()V", "")]
				public unsafe Thumbnails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Already bound to a Java object, so nothing is created.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// Reached only for a C# subclass: the Java object is created from the Java
						// type mapped to the subclass, and the cached id_ctor is not used.
						if (GetType () != typeof (Thumbnails)) {
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "()V");
							return;
						}

						// Only the exact Thumbnails type reaches this path and uses the cached ()V
						// constructor ID.
						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
					} finally {
					}
				}

				/// <summary>
				/// Each overload caches its own method ID because a JNI method ID belongs to one
				/// exact signature; the field name spells out that signature.
				/// </summary>
				static IntPtr id_cancelThumbnailRequest_Landroid_content_ContentResolver_J;
				[Register ("cancelThumbnailRequest", "(Landroid/content/ContentResolver;J)V", "")]
				public static unsafe void CancelThumbnailRequest (global::Android.Content.ContentResolver p0, long p1)
				{
					if (id_cancelThumbnailRequest_Landroid_content_ContentResolver_J == IntPtr.Zero)
						id_cancelThumbnailRequest_Landroid_content_ContentResolver_J = JNIEnv.GetStaticMethodID (class_ref, "cancelThumbnailRequest", "(Landroid/content/ContentResolver;J)V");
					// The arguments are packed on the stack in the order of the JNI signature:
					// resolver, then long. Getting the order or count wrong would pass wrong
					// values to Java.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					JNIEnv.CallStaticVoidMethod (class_ref, id_cancelThumbnailRequest_Landroid_content_ContentResolver_J, __args);
				}

				/// <summary>
				/// Method ID for the three-argument overload, (ContentResolver, long, long), cached
				/// apart from the two-argument one.
				/// </summary>
				static IntPtr id_cancelThumbnailRequest_Landroid_content_ContentResolver_JJ;
				[Register ("cancelThumbnailRequest", "(Landroid/content/ContentResolver;JJ)V", "")]
				public static unsafe void CancelThumbnailRequest (global::Android.Content.ContentResolver p0, long p1, long p2)
				{
					if (id_cancelThumbnailRequest_Landroid_content_ContentResolver_JJ == IntPtr.Zero)
						id_cancelThumbnailRequest_Landroid_content_ContentResolver_JJ = JNIEnv.GetStaticMethodID (class_ref, "cancelThumbnailRequest", "(Landroid/content/ContentResolver;JJ)V");
					// Three slots, matching the signature's ContentResolver, J and J.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					JNIEnv.CallStaticVoidMethod (class_ref, id_cancelThumbnailRequest_Landroid_content_ContentResolver_JJ, __args);
				}

				/// <summary>
				/// Cached ID for the five-argument getThumbnail, kept apart from the six-argument
				/// overload's ID.
				/// </summary>
				static IntPtr id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JILandroid_graphics_BitmapFactory_Options_;
				[Register ("getThumbnail", "(Landroid/content/Context;Landroid/content/ContentResolver;JILandroid/graphics/BitmapFactory$Options;)Landroid/graphics/Bitmap;", "")]
				public static unsafe global::Android.Graphics.Bitmap GetThumbnail (global::Android.Content.Context p0, global::Android.Content.ContentResolver p1, long p2, int p3, global::Android.Graphics.BitmapFactory.Options p4)
				{
					if (id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JILandroid_graphics_BitmapFactory_Options_ == IntPtr.Zero)
						id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JILandroid_graphics_BitmapFactory_Options_ = JNIEnv.GetStaticMethodID (class_ref, "getThumbnail", "(Landroid/content/Context;Landroid/content/ContentResolver;JILandroid/graphics/BitmapFactory$Options;)Landroid/graphics/Bitmap;");
					// Five JValues in signature order: Context, ContentResolver, long, int,
					// Options; the buffer lasts only for this call.
					JValue* __args = stackalloc JValue [5];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					__args [4] = new JValue (p4);
					// The returned Bitmap reference is handed to the wrapper; a null Java result
					// gives null.
					return Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallStaticObjectMethod (class_ref, id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JILandroid_graphics_BitmapFactory_Options_, __args), JniHandleOwnership.TransferLocalRef);
				}

				/// <summary>
				/// Cached ID for the overload that takes an extra long before the int.
				/// </summary>
				static IntPtr id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JJILandroid_graphics_BitmapFactory_Options_;
				[Register ("getThumbnail", "(Landroid/content/Context;Landroid/content/ContentResolver;JJILandroid/graphics/BitmapFactory$Options;)Landroid/graphics/Bitmap;", "")]
				public static unsafe global::Android.Graphics.Bitmap GetThumbnail (global::Android.Content.Context p0, global::Android.Content.ContentResolver p1, long p2, long p3, int p4, global::Android.Graphics.BitmapFactory.Options p5)
				{
					if (id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JJILandroid_graphics_BitmapFactory_Options_ == IntPtr.Zero)
						id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JJILandroid_graphics_BitmapFactory_Options_ = JNIEnv.GetStaticMethodID (class_ref, "getThumbnail", "(Landroid/content/Context;Landroid/content/ContentResolver;JJILandroid/graphics/BitmapFactory$Options;)Landroid/graphics/Bitmap;");
					// Six slots: Context, ContentResolver, two longs, int, Options, matching
					// (…JJI…).
					JValue* __args = stackalloc JValue [6];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					__args [4] = new JValue (p4);
					__args [5] = new JValue (p5);
					return Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallStaticObjectMethod (class_ref, id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JJILandroid_graphics_BitmapFactory_Options_, __args), JniHandleOwnership.TransferLocalRef);
				}

				/// <summary>
				/// Cached ID for getThumbnailPath, which returns a Java String.
				/// </summary>
				static IntPtr id_getThumbnailPath_Landroid_content_Context_Landroid_content_ContentResolver_J;
				[Register ("getThumbnailPath", "(Landroid/content/Context;Landroid/content/ContentResolver;J)Ljava/lang/String;", "")]
				public static unsafe string GetThumbnailPath (global::Android.Content.Context p0, global::Android.Content.ContentResolver p1, long p2)
				{
					if (id_getThumbnailPath_Landroid_content_Context_Landroid_content_ContentResolver_J == IntPtr.Zero)
						id_getThumbnailPath_Landroid_content_Context_Landroid_content_ContentResolver_J = JNIEnv.GetStaticMethodID (class_ref, "getThumbnailPath", "(Landroid/content/Context;Landroid/content/ContentResolver;J)Ljava/lang/String;");
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					// GetString turns the returned Java string into a .NET string and frees the
					// local reference; a null Java result gives null.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getThumbnailPath_Landroid_content_Context_Landroid_content_ContentResolver_J, __args), JniHandleOwnership.TransferLocalRef);
				}

			}

			/// <summary>
			/// Video column names: the first fifteen are video-only, and the rest repeat
			/// MediaColumns.
			/// </summary>
			[Register ("io/galvifen/vitamio/provider/MediaStore$Video$VideoColumns", DoNotGenerateAcw=true)]
			public abstract class VideoColumns : Java.Lang.Object
			{
				[Register ("ALBUM")]
				public const string Album = "album";

				[Register ("ARTIST")]
				public const string Artist = "artist";

				[Register ("AUDIO_TRACK")]
				public const string AudioTrack = "audio_track";

				[Register ("BOOKMARK")]
				public const string Bookmark = "bookmark";

				[Register ("DATE_TAKEN")]
				public const string DateTaken = "datetaken";

				[Register ("DESCRIPTION")]
				public const string Description = "description";

				[Register ("DURATION")]
				public const string Duration = "duration";

				[Register ("HEIGHT")]
				public const string Height = "height";

				[Register ("HIDDEN")]
				public const string Hidden = "hidden";

				[Register ("LANGUAGE")]
				public const string Language = "language";

				[Register ("LATITUDE")]
				public const string Latitude = "latitude";

				[Register ("LONGITUDE")]
				public const string Longitude = "longitude";

				[Register ("MINI_THUMB_MAGIC")]
				public const string MiniThumbMagic = "mini_thumb_magic";

				/// <summary>
				/// The value is sub_track, matching the column in Video.Media.SqlFields.
				/// </summary>
				[Register ("SUBTRACK")]
				public const string Subtrack = "sub_track";

				[Register ("WIDTH")]
				public const string Width = "width";

				[Register ("AVAILABLE_SIZE")]
				public const string AvailableSize = "available_size";

				[Register ("DATA")]
				public const string Data = "_data";

				[Register ("DATE_ADDED")]
				public const string DateAdded = "date_added";

				[Register ("DATE_MODIFIED")]
				public const string DateModified = "date_modified";

				[Register ("DIRECTORY")]
				public const string Directory = "_directory";

				[Register ("DIRECTORY_NAME")]
				public const string DirectoryName = "_directory_name";

				[Register ("DISPLAY_NAME")]
				public const string DisplayName = "_display_name";

				[Register ("MIME_TYPE")]
				public const string MimeType = "mime_type";

				[Register ("PLAY_STATUS")]
				public const string PlayStatus = "play_status";

				[Register ("SIZE")]
				public const string Size = "_size";

				[Register ("TITLE")]
				public const string Title = "title";

				[Register ("TITLE_KEY")]
				public const string TitleKey = "title_key";

				/// <summary>
				/// Internal constructor: no derivation or creation outside this assembly.
				/// </summary>
				internal VideoColumns () {}
			}

			/// <summary>
			/// Obsolete alias that registers the same Java class as VideoColumns and adds no
			/// members.
			/// </summary>
			[Obsolete ("Use the 'VideoColumns' type. This type will be removed in a future release.")]
			[Register ("io/galvifen/vitamio/provider/MediaStore$Video$VideoColumns", DoNotGenerateAcw=true)]
			public abstract class VideoColumnsConsts : VideoColumns
			{
				private VideoColumnsConsts () {}
			}

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Resolves MediaStore$Video and caches the handle in Video's own
					// java_class_handle.
					return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Video", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Video); }
			}

			/// <summary>
			/// Wraps an existing Java reference with the given ownership.
			/// </summary>
			internal Video (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor;
			[Register (".ctor", "()V", "")]
			public unsafe Video () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Already bound: the Java object was created before this constructor ran.
				if (Handle != IntPtr.Zero)
					return;

				try {
					if (GetType () != typeof (Video)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// First construction looks up the no-argument constructor; later ones reuse
					// id_ctor.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

		}
	}
}
