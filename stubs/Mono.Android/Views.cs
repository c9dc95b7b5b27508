// Stand-in for Mono.Android (Xamarin.Android, not available here): Android.Views and Android.Widget as plain objects
// the console phone shows: a view is shown while Visible, shows its text (a TextView) or its id name ("[next_btn]"),
// and a tap raises its Click. No measuring, no drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using ConsolePhone;
using Java.Interop;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Mask = 255 }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        /// <summary>
        /// Only records the flags here, so KeepScreenOn has no effect on any screen.
        /// </summary>
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
    }

    public class View : Java.Lang.Object, IElement
    {
        internal ViewGroup parent;
        internal string IdName;

        public View(Context context) { Context = context; }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public event EventHandler Click;

        /// <summary>
        /// Always reports success here without moving any focus, whereas Android returns false for
        /// a view that cannot take focus.
        /// </summary>
        public bool RequestFocus() => true;
        public void BringToFront() => parent?.ToFront(this);

        internal virtual View Find(int id) => id != 0 && id == Id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        // What the phone sees; a subclass may show other text or children.
        protected virtual string ElementText
        {
            get
            {
                var name = IdName ?? Android.App.Layouts.Name("Id", Id);
                return name == null ? null : "[" + name + "]";
            }
        }
        protected virtual IEnumerable<IElement> ElementChildren => new IElement[0];
        protected virtual bool ElementTap()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        bool IElement.Shown => Visibility == ViewStates.Visible;
        string IElement.Text => ElementText;
        IEnumerable<IElement> IElement.Children => ElementChildren;
        bool IElement.Tap() => ElementTap();
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void AddView(View child)
        {
            // A child that already has a parent is silently moved here, whereas Android throws an
            // IllegalStateException until the child is removed from its old parent.
            child.parent?.children.Remove(child);
            child.parent = this;
            children.Add(child);
        }

        // Also reaches the Java object of a bound view group, as Android's own removeAllViews would.
        public void RemoveAllViews()
        {
            children.ForEach(c => c.parent = null);
            children.Clear();
            World.Forward(this, "removeAllViews", "()V");
        }

        internal void ToFront(View child)
        {
            children.Remove(child);
            children.Add(child);
        }

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
        protected override IEnumerable<IElement> ElementChildren => children.ToList();
    }

    public interface ISurfaceHolder : IJavaObject
    {
        void SetFormat([GeneratedEnum] Format format);
    }

    public class SurfaceView : View
    {
        ISurfaceHolder holder;

        public SurfaceView(Context context) : base(context) { }
        protected SurfaceView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ISurfaceHolder Holder => holder ??= new SurfaceHolder();

        sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
        {
            public Format Format { get; private set; }
            public void SetFormat(Format format) => Format = format;
        }
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;

        MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }

        /// <summary>
        /// The down time, event time and meta state are all dropped here, so only the action and
        /// position survive.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);

        public MotionEventActions Action { get; }
        public float GetX() => x;
        public float GetY() => y;
    }

    // A press starts a gesture; moves after it scroll (distance since the last event); a release without a move taps.
    public class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener listener;
        MotionEvent down;
        float lastX, lastY;
        bool scrolled;

        public GestureDetector(Context context, IOnGestureListener listener) { this.listener = listener; }

        /// <summary>
        /// Only press, move and release are handled here: there is no touch slop, fling, long press
        /// or double tap, so any nonzero move scrolls and OnDoubleTap is never called.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    down = e;
                    lastX = e.GetX();
                    lastY = e.GetY();
                    scrolled = false;
                    return listener.OnDown(e);
                case MotionEventActions.Move:
                    float dx = lastX - e.GetX(), dy = lastY - e.GetY();
                    if (down == null || (dx == 0 && dy == 0)) return false;
                    scrolled = true;
                    lastX = e.GetX();
                    lastY = e.GetY();
                    return listener.OnScroll(down, e, dx, dy);
                case MotionEventActions.Up:
                    bool tap = down != null && !scrolled;
                    down = null;
                    return tap && listener.OnSingleTapUp(e);
            }
            return false;
        }

        public interface IOnGestureListener : IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            bool OnSingleTapUp(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
        {
            public virtual bool OnDown(MotionEvent e) => false;
            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
            public virtual bool OnSingleTapUp(MotionEvent e) => false;
            public virtual bool OnDoubleTap(MotionEvent e) => false;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        /// <summary>
        /// The text is printed at once here, and the duration given to MakeText has no effect.
        /// </summary>
        public void Show() => Phone.Print("toast: " + text);
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; }

        protected override string ElementText => string.IsNullOrEmpty(Text) ? null : Text;
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        int image;

        public void SetImageResource(int resId) => image = resId;

        protected override string ElementText => image == 0 ? base.ElementText : (base.ElementText + " (image: " + Android.App.Layouts.Name("Drawable", image) + ")").Trim();
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ProgressBar : View
    {
        int progress, secondary, max = 100;

        public ProgressBar(Context context) : base(context) { }

        public int Max { get => max; set { max = Math.Max(0, value); Progress = progress; } }
        public int SecondaryProgress { get => secondary; set => secondary = Math.Clamp(value, 0, max); }
        public int Progress { get => progress; set => SetProgress(value, false); }

        internal void SetProgress(int value, bool fromUser)
        {
            value = Math.Clamp(value, 0, max);
            if (value == progress) return;
            progress = value;
            Changed(fromUser);
        }

        internal virtual void Changed(bool fromUser) { }
    }

    // The person drags it with `type NAME=PROGRESS` (NAME: its id name): start, progress, stop, as a finger does.
    public class SeekBar : ProgressBar, IEditable
    {
        IOnSeekBarChangeListener listener;

        public SeekBar(Context context) : base(context) { }

        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l) => listener = l;

        internal override void Changed(bool fromUser) => listener?.OnProgressChanged(this, Progress, fromUser);

        protected override string ElementText => base.ElementText + " " + Progress + "/" + Max;

        string IEditable.Placeholder => IdName;

        void IEditable.Enter(string value)
        {
            listener?.OnStartTrackingTouch(this);
            SetProgress(int.Parse(value.Trim()), true);
            listener?.OnStopTrackingTouch(this);
        }

        public interface IOnSeekBarChangeListener : IJavaObject
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }
    }
}
