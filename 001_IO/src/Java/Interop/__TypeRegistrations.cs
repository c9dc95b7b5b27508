/*
 * Registers one Java package with the TypeManager so that Java class names under it resolve to
 * managed types, using a mapping table built on the first lookup.
 */
namespace Java.Interop {
	internal class __TypeRegistrations {
		private static string[] package_io_galvifen_vitamio_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[] {
					"io/galvifen/vitamio",
				},
				new System.Converter<string, System.Type>[] {
					lookup_io_galvifen_vitamio_package,
				}
			);
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// With no mapping for the Java name, null is returned without calling Type.GetType.
			if (type == null)
				return null;
			return System.Type.GetType (type);
		}

		static System.Type lookup_io_galvifen_vitamio_package (string klass)
		{
			if (package_io_galvifen_vitamio_mappings == null) {
				// Each entry pairs a slash-separated Java name with a managed type name, split by
				// a colon.
				package_io_galvifen_vitamio_mappings = new string[] {
					"io/galvifen/vitamio/MediaPlayer$EventHandler:IO.Galvifen.Vitamio.MediaPlayer/MediaPlayerEventHandler",
				};
			}
			return Lookup (package_io_galvifen_vitamio_mappings, klass);
		}
	}
}
