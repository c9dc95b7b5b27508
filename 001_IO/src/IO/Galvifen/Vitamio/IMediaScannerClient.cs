using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio {

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaScannerClient']"
	[Register ("io/galvifen/vitamio/MediaScannerClient", "", "IO.Galvifen.Vitamio.IMediaScannerClientInvoker")]
	public partial interface IMediaScannerClient : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaScannerClient']/method[@name='addNoMediaFolder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addNoMediaFolder", "(Ljava/lang/String;)V", "GetAddNoMediaFolder_Ljava_lang_String_Handler:IO.Galvifen.Vitamio.IMediaScannerClientInvoker, IO")]
		void AddNoMediaFolder (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaScannerClient']/method[@name='handleStringTag' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String']]"
		[Register ("handleStringTag", "(Ljava/lang/String;[BLjava/lang/String;)V", "GetHandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_Handler:IO.Galvifen.Vitamio.IMediaScannerClientInvoker, IO")]
		void HandleStringTag (string p0, byte[] p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaScannerClient']/method[@name='scanFile' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("scanFile", "(Ljava/lang/String;JJ)V", "GetScanFile_Ljava_lang_String_JJHandler:IO.Galvifen.Vitamio.IMediaScannerClientInvoker, IO")]
		void ScanFile (string p0, long p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/interface[@name='MediaScannerClient']/method[@name='setMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMimeType", "(Ljava/lang/String;)V", "GetSetMimeType_Ljava_lang_String_Handler:IO.Galvifen.Vitamio.IMediaScannerClientInvoker, IO")]
		void SetMimeType (string p0);
	}
}
