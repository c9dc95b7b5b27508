// Stand-in for Mono.Android (Xamarin.Android, not available here): Android.App and Android.Content. Activities live
// on a stack with their life cycle; the top one is what the console phone shows, the back key goes to it; layouts are
// inflated from the app's own Resources/layout XML by the ids of its Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ConsolePhone;
using Java.Interop;

namespace Android.App
{
    /// <summary>
    /// Activities here are plain C# objects on a static list, started and finished by the console
    /// phone through Phone.Post rather than by the Android system, and layouts are parsed at run
    /// time from XML files beside the app rather than from compiled resources.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; } = ScreenOrientation.Unspecified;
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : ContextWrapper, IElement
    {
        View content;
        internal bool Resumed;

        public Activity()
        {
            var info = GetType().GetCustomAttribute<ActivityAttribute>();
            Title = info?.Label;
            RequestedOrientation = info?.ScreenOrientation ?? ScreenOrientation.Unspecified;
        }

        public Intent Intent { get; set; }
        public Window Window { get; } = new Window();
        public string Title { get; set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        public bool IsFinishing { get; internal set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        internal void Create() => OnCreate(null);
        internal void Resume() { if (Resumed || IsFinishing) return; Resumed = true; OnResume(); }
        internal void Pause() { if (!Resumed) return; Resumed = false; OnPause(); }
        internal void Destroy() => OnDestroy();

        public virtual void SetContentView(int layoutResID) => SetContentView(Layouts.Inflate(this, layoutResID));
        public virtual void SetContentView(View view) { content = view; }

        public View FindViewById(int id) => content?.Find(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual void Finish() => Activities.Finish(this);

        bool IElement.Shown => true;
        string IElement.Text => null;
        IEnumerable<IElement> IElement.Children => ElementChildren;

        // What the phone shows inside the activity: its content view; a subclass may show something else.
        protected virtual IEnumerable<IElement> ElementChildren => content == null ? new IElement[0] : new IElement[] { content };

        // A tap that no view takes touches the activity itself: a press and a release at the middle of the screen.
        bool IElement.Tap()
        {
            if (GetType().GetMethod(nameof(OnTouchEvent)).DeclaringType == typeof(Activity)) return false;
            float x = Phone.ScreenWidth / 2f, y = Phone.ScreenHeight / 2f;
            long now = System.Environment.TickCount64;
            OnTouchEvent(MotionEvent.Obtain(now, now, MotionEventActions.Down, x, y, 0));
            OnTouchEvent(MotionEvent.Obtain(now, now, MotionEventActions.Up, x, y, 0));
            return true;
        }
    }

    // The task's activities, the top one on the console phone; all changes run on the phone's main thread.
    static class Activities
    {
        static readonly List<Activity> stack = new List<Activity>();

        static Activity Top => stack.LastOrDefault();

        internal static void Start(Context from, Type type, Intent intent) => Phone.Post(() =>
        {
            if (!(from is Activity)) stack.Clear();   // started from the application: the app's task begins anew
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            var below = Top;
            stack.Add(activity);
            Phone.Screen = () => Top;
            Phone.Back = () => Top?.OnBackPressed();
            below?.Pause();
            activity.Create();
            activity.Resume();
        });

        internal static void Finish(Activity activity)
        {
            if (activity.IsFinishing) return;
            activity.IsFinishing = true;
            Phone.Post(() =>
            {
                bool top = Top == activity;
                if (!stack.Remove(activity)) return;
                // Finishing runs OnPause and then OnDestroy with no OnStop between them, and this
                // stub has no OnStart or OnStop, whereas Android stops an activity before
                // destroying it.
                activity.Pause();
                activity.Destroy();
                if (stack.Count == 0) Phone.Exit();
                else if (top) Top.Resume();
            });
        }

        internal static void Clear() => stack.Clear();
    }

    // The app's Resource class (Resource.Layout, Resource.Id, … constants) and its Resources/layout XML files.
    static class Layouts
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static Dictionary<string, Dictionary<int, string>> names;
        static int assemblies;

        static Dictionary<int, string> Kind(string kind)
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies();
            if (names == null || assemblies != loaded.Length)
            {
                assemblies = loaded.Length;
                names = new Dictionary<string, Dictionary<int, string>>();
                foreach (var a in loaded.Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android")))
                    foreach (var resource in World.TypesOf(a).Where(t => t.Name == "Resource" && t.GetNestedType("Layout") != null))
                        foreach (var nested in resource.GetNestedTypes())
                            foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                            {
                                if (!names.TryGetValue(nested.Name, out var map)) names[nested.Name] = map = new Dictionary<int, string>();
                                map[(int)f.GetValue(null)] = f.Name;
                            }
            }
            return names.TryGetValue(kind, out var found) ? found : new Dictionary<int, string>();
        }

        internal static string Name(string kind, int value) => Kind(kind).TryGetValue(value, out var name) ? name : null;

        internal static int Value(string kind, string name) => Kind(kind).FirstOrDefault(p => p.Value == name).Key;

        internal static View Inflate(Context context, int layoutId)
        {
            var name = Name("Layout", layoutId) ?? throw new InvalidOperationException("Resource ID #0x" + layoutId.ToString("x") + " is no layout");
            return Make(context, XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".xml")).Root);
        }

        // A view per tag: Android's own by short name, a bound Java class (io.galvifen.vitamio.widget.VideoView) by its
        // registered C# type, made through its (Context) constructor.
        static View Make(Context context, XElement e)
        {
            var tag = e.Name.LocalName;
            var type = tag.StartsWith("android.") || !tag.Contains('.')
                ? typeof(View).Assembly.GetType("Android.Widget." + tag.Split('.').Last()) ?? typeof(View).Assembly.GetType("Android.Views." + tag.Split('.').Last())
                : TypeManager.Lookup(tag.Replace('.', '/'));
            if (type == null || !typeof(View).IsAssignableFrom(type)) throw new InvalidOperationException("Binary XML file: Error inflating class " + tag);
            // This stub prefers a (Context) constructor and otherwise passes a null attribute set,
            // while Android's inflater calls the (Context, IAttributeSet) constructor with the
            // tag's attributes.
            var ctor = type.GetConstructor(new[] { typeof(Context) });
            var view = ctor != null ? (View)ctor.Invoke(new object[] { context })
                : (View)type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }).Invoke(new object[] { context, null });
            string Attr(string n) => (string)e.Attribute(android + n);
            var id = Attr("id");
            if (id != null)
            {
                view.IdName = id.Substring(id.IndexOf('/') + 1);
                view.Id = Value("Id", view.IdName);
            }
            // Only id, visibility, text, src, max and progress are read; layout sizes, margins and
            // all other attributes are ignored, unlike Android's inflater.
            view.Visibility = Attr("visibility") == "gone" ? ViewStates.Gone : Attr("visibility") == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (view is TextView text && Attr("text") != null) text.Text = Attr("text");
            if (view is ImageView image && Attr("src") != null) image.SetImageResource(Value("Drawable", Attr("src").Substring(Attr("src").IndexOf('/') + 1)));
            if (view is ProgressBar bar)
            {
                if (Attr("max") != null) bar.Max = int.Parse(Attr("max"));
                if (Attr("progress") != null) bar.Progress = int.Parse(Attr("progress"));
            }
            // requestFocus elements are dropped, where Android gives their parent view focus.
            foreach (var child in e.Elements().Where(c => c.Name.LocalName != "requestFocus"))
                (view as ViewGroup ?? throw new InvalidOperationException(tag + " cannot hold views")).AddView(Make(context, child));
            return view;
        }
    }
}

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string AudioService = "audio", ConnectivityService = "connectivity", WifiService = "wifi";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual ContentResolver ContentResolver => ContentResolver.Shared;

        public virtual Java.Lang.Object GetSystemService(string name) => name switch
        {
            AudioService => Android.Media.AudioManager.Shared,
            ConnectivityService => new Android.Net.ConnectivityManager(),
            WifiService => new Android.Net.Wifi.WifiManager(),
            _ => null,
        };

        // An intent naming an activity starts it; the others go to the phone's own apps (chooser, mail, browser).
        public virtual void StartActivity(Intent intent)
        {
            // An unmatched action throws InvalidOperationException here, where Android throws
            // ActivityNotFoundException; send and view intents only print a line.
            if (intent.Component != null) { Android.App.Activities.Start(this, intent.Component, intent); return; }
            if (intent.Action == Intent.ActionChooser) intent = intent.Chosen;
            var text = intent.GetStringExtra(Intent.ExtraText);
            if (intent.Action == Intent.ActionSend && (intent.MimeType == "message/rfc822" || intent.GetStringArrayExtra(Intent.ExtraEmail) != null))
                Phone.Print("email: " + string.Join(", ", intent.GetStringArrayExtra(Intent.ExtraEmail) ?? new string[0]) + " | " + intent.GetStringExtra(Intent.ExtraSubject) + " | " + text);
            else if (intent.Action == Intent.ActionSend) Phone.Print("share: " + text);
            else if (intent.Action == Intent.ActionView) Phone.Print("open: " + intent.Data);
            else throw new InvalidOperationException("No Activity found to handle Intent { act=" + intent.Action + " }");
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Shared = new ContentResolver();
        ContentResolver() { }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND", ActionView = "android.intent.action.VIEW", ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL", ExtraSubject = "android.intent.extra.SUBJECT", ExtraText = "android.intent.extra.TEXT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        internal Type Component;
        internal string MimeType;
        internal Intent Chosen;

        public Intent(string action) { Action = action; }
        /// <summary>
        /// packageContext is ignored; Android uses it for the component's package name.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; private set; }

        /// <summary>
        /// In Android, SetType clears any data and SetData clears any type; here each setter leaves
        /// the other value in place.
        /// </summary>
        public Intent SetType(string type) { MimeType = type; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
        public string[] GetStringArrayExtra(string name) => extras.TryGetValue(name, out var v) ? v as string[] : null;

        /// <summary>
        /// The title is dropped, where Android stores it in the chooser intent.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser) { Chosen = target };
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    [Flags]
    public enum ConfigChanges { KeyboardHidden = 32, Orientation = 128, ScreenSize = 1024, SmallestScreenSize = 2048 }

    public enum Permission { Denied = -1, Granted = 0 }
}
