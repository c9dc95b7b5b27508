// Stand-in for Xamarin.Forms (not available here): the element tree as plain objects. BindingContext flows from
// parent to child; every visual element is something the console phone can show (ConsolePhone.IElement).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ConsolePhone;

[assembly: InternalsVisibleTo("Plugins")]

namespace Xamarin.Forms
{
    public class BindableObject
    {
        object context;
        bool ownContext;

        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get => context;
            set { ownContext = value != null; SetContext(value); }
        }

        internal void Inherit(object value)
        {
            if (!ownContext) SetContext(value);
        }

        void SetContext(object value)
        {
            if (ReferenceEquals(context, value)) return;
            context = value;
            if (this is Element element)
                foreach (var kid in element.Kids.ToList()) kid.Inherit(value);
            OnBindingContextChanged();
        }

        protected virtual void OnBindingContextChanged() => BindingContextChanged?.Invoke(this, EventArgs.Empty);

        protected void ApplyBindings() { }  // no bindings are made: nothing to apply
    }

    public class Element : BindableObject
    {
        public Element Parent { get; set; }

        // The logical children: what BindingContext flows to and what the phone shows inside this element.
        protected internal virtual IEnumerable<Element> Kids => Enumerable.Empty<Element>();

        protected internal void Adopt(Element kid)
        {
            if (kid == null) return;
            kid.Parent = this;
            kid.Inherit(BindingContext);
        }

        protected internal void Orphan(Element kid)
        {
            if (kid != null && kid.Parent == this) kid.Parent = null;
        }
    }

    // A child list that adopts what is added to it.
    public class ElementList<T> : Collection<T> where T : Element
    {
        internal Element Owner;
        internal Action<T> Added;

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Owner.Adopt(item); Added?.Invoke(item); }
        protected override void SetItem(int index, T item) { Owner.Orphan(this[index]); base.SetItem(index, item); Owner.Adopt(item); Added?.Invoke(item); }
        protected override void RemoveItem(int index) { Owner.Orphan(this[index]); base.RemoveItem(index); }
        protected override void ClearItems() { foreach (var item in this) Owner.Orphan(item); base.ClearItems(); }
    }

    public class VisualElement : Element, IElement
    {
        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
        public double WidthRequest { get; set; } = -1;
        public double HeightRequest { get; set; } = -1;
        public double MinimumHeightRequest { get; set; } = -1;
        public double Opacity { get; set; } = 1;
        public Color BackgroundColor { get; set; } = Color.Default;
        public Rectangle Bounds { get; private set; } = new Rectangle(0, 0, -1, -1);
        public double X => Bounds.X;
        public double Y => Bounds.Y;
        public double Width => Bounds.Width;
        public double Height => Bounds.Height;

        /// <summary>
        /// Only Bounds changes here, unlike Xamarin.Forms, where a new size set through Layout also
        /// calls OnSizeAllocated; in this stub only AllocateSize does that.
        /// </summary>
        public void Layout(Rectangle bounds) => Bounds = bounds;

        /// <summary>
        /// This stub always reports success and calls OnFocused, where Xamarin.Forms returns false
        /// when the element cannot take focus.
        /// </summary>
        public bool Focus()
        {
            OnFocused();
            return true;
        }

        public void Unfocus() { }  // a prompt once shown waits for its answer

        protected internal virtual void OnFocused() { }

        protected virtual void OnSizeAllocated(double width, double height) { }

        internal void AllocateSize(double width, double height)
        {
            Layout(new Rectangle(0, 0, width, height));
            OnSizeAllocated(width, height);
        }

        // What the phone sees.
        protected internal virtual string PhoneText => null;
        protected internal virtual bool PhoneTap() => false;

        bool IElement.Shown => IsVisible;
        string IElement.Text => PhoneText;
        IEnumerable<IElement> IElement.Children => Kids.OfType<IElement>();
        bool IElement.Tap() => PhoneTap();
    }

    public class View : VisualElement
    {
        internal Rectangle LayoutBounds;
        internal Constraint[] Constraints;
        public Thickness Margin { get; set; }
        public LayoutOptions HorizontalOptions { get; set; } = LayoutOptions.Fill;
        public LayoutOptions VerticalOptions { get; set; } = LayoutOptions.Fill;
        public IList<IGestureRecognizer> GestureRecognizers { get; } = new List<IGestureRecognizer>();

        protected internal override bool PhoneTap()
        {
            var taps = GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            if (taps.Count == 0) return false;
            if (IsEnabled) foreach (var tap in taps) tap.SendTapped(this);
            return true;
        }
    }

    public static class ViewExtensions
    {
        /// <summary>
        /// The view jumps to the bounds at once and length and easing are ignored, unlike
        /// Xamarin.Forms, which animates over length milliseconds.
        /// </summary>
        public static Task<bool> LayoutTo(this VisualElement view, Rectangle bounds, uint length = 250, Easing easing = null)
        {
            view.Layout(bounds);
            return Task.FromResult(true);
        }
    }

    public class Layout : View
    {
        public Thickness Padding { get; set; }

        protected void UpdateChildrenLayout() { }  // no layout maths here
    }

    public class Layout<T> : Layout where T : View
    {
        readonly ElementList<T> children;

        public Layout() : this(new ElementList<T>()) { }

        internal Layout(ElementList<T> list)
        {
            children = list;
            list.Owner = this;
            list.Added = OnAdded;
        }

        public IList<T> Children => children;

        protected internal override IEnumerable<Element> Kids => children;

        protected virtual void OnAdded(T view) { }
    }

    public class StackLayout : Layout<View>
    {
        public StackOrientation Orientation { get; set; }
        public double Spacing { get; set; } = 6;
    }

    public class AbsoluteLayout : Layout<View>
    {
        public const double AutoSize = -1;

        public AbsoluteLayout() : base(new ChildList()) { }

        public new ChildList Children => (ChildList)base.Children;

        /// <summary>
        /// A BindableObject that is not a View throws on the cast here, where Xamarin.Forms stores
        /// the bounds as an attached property on any BindableObject.
        /// </summary>
        public static void SetLayoutBounds(BindableObject view, Rectangle bounds) => ((View)view).LayoutBounds = bounds;

        // A tap no child handled reaches a touch layer laid over the others: a later child with a tap and nothing shown.
        protected internal override bool PhoneTap() =>
            base.PhoneTap() || Children.Reverse().FirstOrDefault(c => c.IsVisible && c.GestureRecognizers.Count > 0 && !ShowsText(c))?.PhoneTap() == true;

        static bool ShowsText(IElement element) => element.Text != null || element.Children.Any(ShowsText);

        public class ChildList : ElementList<View>
        {
            public void Add(View view, Point position)
            {
                Add(view);
                SetLayoutBounds(view, new Rectangle(position.X, position.Y, AutoSize, AutoSize));
            }
        }
    }

    public class RelativeLayout : Layout<View>
    {
        public RelativeLayout() : base(new ChildList()) { }

        public new ChildList Children => (ChildList)base.Children;

        public class ChildList : ElementList<View>
        {
            public void Add(View view, Constraint xConstraint = null, Constraint yConstraint = null, Constraint widthConstraint = null, Constraint heightConstraint = null)
            {
                view.Constraints = new[] { xConstraint, yConstraint, widthConstraint, heightConstraint };
                base.Add(view);
            }
        }
    }

    // A constraint is kept with its view; nothing measures it.
    public class Constraint
    {
        readonly Func<RelativeLayout, double> measure;

        Constraint(Func<RelativeLayout, double> measure) { this.measure = measure; }

        public static Constraint Constant(double size) => new Constraint(parent => size);

        public static Constraint RelativeToView(View view, Func<RelativeLayout, View, double> measure) => new Constraint(parent => measure(parent, view));
    }

    public class ContentView : Layout
    {
        View content;

        public View Content
        {
            get => content;
            set { Orphan(content); content = value; Adopt(value); }
        }

        protected internal override IEnumerable<Element> Kids => content == null ? base.Kids : new[] { content };
    }

    public class ScrollView : ContentView { }
}
