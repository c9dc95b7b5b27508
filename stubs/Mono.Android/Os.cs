// Stand-in for Mono.Android (Xamarin.Android, not available here): the device services the project uses — Android.OS,
// Android.Provider, Android.Media (a volume the phone keeps), Android.Net (this machine's network counts as Wi-Fi,
// setting PHONE_NETWORK: wifi, mobile or none), Android.Graphics, Android.Util, Android.Locations, Android.Preferences.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using ConsolePhone;
using Java.Interop;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        public Bundle() { }
        protected Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public static class Build
    {
        /// <summary>
        /// Both values are fixed strings here, unlike Android, where Build reports the real
        /// device's manufacturer and device name.
        /// </summary>
        public static string Manufacturer => "Console";
        public static string Device => "phone";
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Phone.StorageFolder);
    }

    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;

        public static void KillProcess(int pid)
        {
            // Any pid other than this process's own is ignored here, whereas Android's killProcess
            // sends the kill signal to that pid.
            if (pid != MyPid()) return;
            Android.App.Activities.Clear();
            Phone.Exit();
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            // A 64-bit id, the same every time on this machine and storage, as Android keeps it per device.
            public static string GetString(ContentResolver resolver, string name) => name != AndroidId ? null
                : Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(System.Environment.MachineName + Phone.StorageFolder))).Substring(0, 16).ToLowerInvariant();
        }
    }
}

namespace Android.Media
{
    public enum Stream { Music = 3 }

    public class AudioManager : Java.Lang.Object
    {
        internal static readonly AudioManager Shared = new AudioManager();
        const int Max = 15;
        readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int>();

        AudioManager() { }

        /// <summary>
        /// Every stream reports the same fixed maximum of 15 here, while Android's maximum depends
        /// on the device and the stream.
        /// </summary>
        public int GetStreamMaxVolume(Stream streamType) => Max;
        public int GetStreamVolume(Stream streamType) { lock (volumes) return volumes.TryGetValue(streamType, out var v) ? v : Max / 2; }
        /// <summary>
        /// The flags argument is ignored here, so no volume UI or sound follows.
        /// </summary>
        public void SetStreamVolume(Stream streamType, int index, int flags) { lock (volumes) volumes[streamType] = Math.Clamp(index, 0, Max); }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text) { this.text = text; }
        protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { text = World.ToJava(javaReference)?.ToString(); }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager() { }

        /// <summary>
        /// A NetworkInfo is returned for every type here, never null, even where Android would
        /// return null for a type the device lacks.
        /// </summary>
        public NetworkInfo GetNetworkInfo(ConnectivityType networkType) =>
            new NetworkInfo(Phone.Setting("PHONE_NETWORK", "wifi") == (networkType == ConnectivityType.Wifi ? "wifi" : "mobile"));
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool connected) { IsConnected = connected; }
        public bool IsConnected { get; }
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        internal WifiManager() { }
        public WifiInfo ConnectionInfo => new WifiInfo();
    }

    public class WifiInfo : Java.Lang.Object
    {
        internal WifiInfo() { }
        public string MacAddress => "02:00:00:00:00:00";   // what Android gives apps since 6.0
    }
}

namespace Android.Graphics
{
    public enum Format { Rgbx8888 = 2 }

    public class Bitmap : Java.Lang.Object
    {
        protected Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public class Options : Java.Lang.Object { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { }
}

namespace Android.Locations
{
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public class Location : Java.Lang.Object
    {
        protected Location(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras);
    }
}

namespace Android.Preferences
{
    // The project imports this namespace; nothing in it is called.
    public static class PreferenceManager { }
}
