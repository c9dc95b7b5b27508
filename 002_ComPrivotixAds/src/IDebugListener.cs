using System;
using Android.Runtime;

namespace Com.Privotix.Ads {
	[Register ("com/privotix/ads/DebugListener", "", "Com.Privotix.Ads.IDebugListenerInvoker")]
	public interface IDebugListener : IJavaObject {

		[Register ("VT_2_1", "(Ljava/lang/String;I)V", "GetVT_2_1_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_2_1 (string p0, int p1);

		[Register ("VT_4_1", "(Ljava/lang/String;I)V", "GetVT_4_1_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_4_1 (string p0, int p1);

		[Register ("VT_4_3", "(Ljava/lang/String;I)V", "GetVT_4_3_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_4_3 (string p0, int p1);

		[Register ("VT_COMPLETE", "(Ljava/lang/String;I)V", "GetVT_COMPLETE_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_COMPLETE (string p0, int p1);

		[Register ("VT_PROGRESSTIME", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetVT_PROGRESSTIME_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_PROGRESSTIME (string p0, string p1, int p2);

		[Register ("VT_REPLAY", "(Ljava/lang/String;I)V", "GetVT_REPLAY_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_REPLAY (string p0, int p1);

		[Register ("VT_START", "(Ljava/lang/String;I)V", "GetVT_START_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_START (string p0, int p1);

		[Register ("clickFailed", "()V", "GetClickFailedHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ClickFailed ();

		[Register ("clickOK", "()V", "GetClickOKHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ClickOK ();

		[Register ("impFailed", "()V", "GetImpFailedHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ImpFailed ();

		[Register ("impOk", "()V", "GetImpOkHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ImpOk ();

	}
}
