// Stand-in for Mono.Android (Xamarin.Android, not available here): Java.Lang.Object, the C# peer of a Java object in
// the in-process Java world, and the few other java.* classes the project uses.
using System;
using System.Globalization;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IDisposable
    {
        // A C# object made here gets a handle of its own, so Java-side code can hold it and call it back.
        public Object() { Handle = World.NewPeer(this); }

        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            World.SetPeer(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)World.GetObject(handle, transfer, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)World.GetObject(handle, transfer, typeof(T));

        // Java's toString of the Java object behind a bound class.
        public override string ToString() => World.JavaOf(this)?.ToString() ?? base.ToString();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;
        Locale(CultureInfo culture) { this.culture = culture; }

        public static Locale Default => new Locale(CultureInfo.CurrentCulture);

        // The ISO 639 code, as Java gives it ("zh", "en"); the invariant culture counts as English.
        public string Language => culture.TwoLetterISOLanguageName == "iv" ? "en" : culture.TwoLetterISOLanguageName;
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }

        public string AbsolutePath { get; }
    }
}
