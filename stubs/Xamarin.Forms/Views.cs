// Stand-in for Xamarin.Forms (not available here): the views and lists the app builds, as plain objects whose
// text, taps and input go through the console phone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using ConsolePhone;

namespace Xamarin.Forms
{
    public class Label : View
    {
        string text;
        FormattedString formattedText;

        public string Text { get => text; set { text = value; if (value != null) formattedText = null; } }
        public FormattedString FormattedText { get => formattedText; set { formattedText = value; if (value != null) text = null; } }
        public Color TextColor { get; set; } = Color.Default;
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }
        public Font Font { get => new Font(FontSize, FontAttributes); set { FontSize = value.FontSize; FontAttributes = value.FontAttributes; } }
        public TextAlignment HorizontalTextAlignment { get; set; }
        public TextAlignment VerticalTextAlignment { get; set; }
        public TextAlignment XAlign { get => HorizontalTextAlignment; set => HorizontalTextAlignment = value; }
        public TextAlignment YAlign { get => VerticalTextAlignment; set => VerticalTextAlignment = value; }
        public LineBreakMode LineBreakMode { get; set; } = LineBreakMode.WordWrap;

        protected internal override string PhoneText => formattedText?.ToString() ?? text;
    }

    public class FormattedString
    {
        public IList<Span> Spans { get; } = new List<Span>();

        public override string ToString() => string.Concat(Spans.Select(s => s.Text));
    }

    public class Span
    {
        public string Text { get; set; }
        public Color ForegroundColor { get; set; } = Color.Default;
        public FontAttributes FontAttributes { get; set; }
    }

    public class Button : View
    {
        public string Text { get; set; }
        public Color TextColor { get; set; } = Color.Default;
        public double FontSize { get; set; } = 14;
        /// <summary>
        /// Reading Font here always gives a plain font of the current size, and setting it keeps
        /// only its size, so any bold or italic is lost; the Xamarin.Forms Button also keeps font
        /// attributes.
        /// </summary>
        public Font Font { get => Font.SystemFontOfSize(FontSize); set => FontSize = value.FontSize; }
        public Color BorderColor { get; set; } = Color.Default;
        public int BorderRadius { get; set; }
        public double BorderWidth { get; set; }
        public ICommand Command { get; set; }
        public event EventHandler Clicked;

        protected internal override string PhoneText => Text;

        protected internal override bool PhoneTap()
        {
            if (!IsEnabled) return true;
            if (Command != null && Command.CanExecute(null)) Command.Execute(null);
            Clicked?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }

    public class Image : View
    {
        public ImageSource Source { get; set; }
        public Aspect Aspect { get; set; }

        protected internal override string PhoneText => Source == null ? null : "(image: " + Source + ")";
    }

    public abstract class ImageSource
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
        public static ImageSource FromUri(Uri uri) => new UriImageSource { Uri = uri };

        public static implicit operator ImageSource(string source) =>
            source == null ? null : Uri.TryCreate(source, UriKind.Absolute, out var uri) && uri.Scheme != "file" ? FromUri(uri) : FromFile(source);
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }
        public override string ToString() => File;
    }

    public sealed class UriImageSource : ImageSource
    {
        public Uri Uri { get; set; }
        public override string ToString() => Uri?.ToString();
    }

    // Entry and Editor: the phone types into them; Focus asks for the text.
    public class InputView : View, IEditable
    {
        string text;

        public string Text
        {
            get => text;
            set
            {
                if (text == value) return;
                var old = text;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs(old, value));
            }
        }
        public string Placeholder { get; set; }
        public Color TextColor { get; set; } = Color.Default;
        public Keyboard Keyboard { get; set; } = Keyboard.Default;
        public event EventHandler<TextChangedEventArgs> TextChanged;

        protected internal override string PhoneText
        {
            get
            {
                var shown = this is Entry entry && entry.IsPassword ? new string('*', text?.Length ?? 0) : text;
                return "[" + Placeholder + "] " + shown;
            }
        }

        protected internal override async void OnFocused()
        {
            var answer = await Phone.Ask(Placeholder ?? "", null);
            if (answer != null) ((IEditable)this).Enter(answer);
        }

        string IElement.Text => PhoneText;  // not the Text property: IEditable brings IElement in again
        string IEditable.Placeholder => Placeholder ?? "";

        void IEditable.Enter(string value)
        {
            if (IsEnabled) Text = value;
        }
    }

    public class Entry : InputView
    {
        public bool IsPassword { get; set; }
    }

    public class Editor : InputView { }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue) { OldTextValue = oldTextValue; NewTextValue = newTextValue; }
        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    // Focus (or a tap) opens the items as a phone prompt; the answer selects.
    public class Picker : View
    {
        int selectedIndex = -1;

        public string Title { get; set; }
        public IList<string> Items { get; } = new List<string>();
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => selectedIndex;
            // Any integer is stored here, even one past the end of Items, and PhoneText then shows
            // nothing; Xamarin.Forms clamps SelectedIndex to the range -1 up to Items.Count - 1.
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected internal override string PhoneText => selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null;

        protected internal override bool PhoneTap() => Focus();

        protected internal override async void OnFocused()
        {
            var answer = await Phone.Ask(Title ?? "", Items.ToList());
            if (answer != null) SelectedIndex = Items.IndexOf(answer);
        }
    }

    public class BoxView : View
    {
        public Color Color { get; set; } = Color.Default;
    }

    public class ActivityIndicator : View
    {
        public Color Color { get; set; } = Color.Default;
        public bool IsRunning { get; set; }
    }

    public class ProgressBar : View { }

    public class WebView : View
    {
        WebViewSource source;

        public WebViewSource Source
        {
            get => source;
            // Nothing is loaded: a URL source is only printed to the phone, and any other source
            // is kept silently, where Xamarin.Forms loads the source into the web view.
            set { source = value; if (value is UrlWebViewSource url) Phone.Print("web: " + url.Url); }
        }
    }

    public abstract class WebViewSource { }

    public class UrlWebViewSource : WebViewSource
    {
        public string Url { get; set; }
    }

    public interface IGestureRecognizer { }

    public class GestureRecognizer : Element, IGestureRecognizer { }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        readonly Action<View, object> tappedCallback;

        public TapGestureRecognizer() { }
        public TapGestureRecognizer(Action<View, object> tappedCallback) { this.tappedCallback = tappedCallback; }

        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        public event EventHandler Tapped;

        internal void SendTapped(View sender)
        {
            tappedCallback?.Invoke(sender, CommandParameter);
            if (Command != null && Command.CanExecute(CommandParameter)) Command.Execute(CommandParameter);
            Tapped?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class DataTemplate
    {
        readonly Func<object> loadTemplate;

        protected DataTemplate() { }
        public DataTemplate(Type type) { loadTemplate = () => Activator.CreateInstance(type); }

        public object CreateContent() => loadTemplate?.Invoke();
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container) => OnSelectTemplate(item, container);

        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    // A list row: its view is what the phone shows; tapping it raises the list's ItemTapped.
    public class Cell : Element, IListRow
    {
        protected virtual void OnAppearing() { }
        protected virtual void OnDisappearing() { }

        internal void SendAppearing() => OnAppearing();
        internal void SendDisappearing() => OnDisappearing();

        bool IElement.Shown => true;
        string IElement.Text => null;
        IEnumerable<IElement> IElement.Children => Kids.OfType<IElement>();
        bool IElement.Tap() => Parent is ListView list && list.TapRow(this);
    }

    public class ViewCell : Cell
    {
        View view;

        public View View
        {
            get => view;
            set { Orphan(view); view = value; Adopt(value); }
        }

        protected internal override IEnumerable<Element> Kids => view == null ? base.Kids : new[] { view };
    }

    // One cell per item of ItemsSource, made from ItemTemplate; follows a collection that reports its changes.
    public class ListView : View
    {
        IEnumerable itemsSource;
        DataTemplate itemTemplate;
        object header, footer, selectedItem;
        readonly List<Cell> cells = new List<Cell>();

        public ListView() { }
        /// <summary>
        /// The caching strategy is ignored, so every item keeps its own cell; in Xamarin.Forms
        /// RecycleElement reuses cells as rows scroll.
        /// </summary>
        public ListView(ListViewCachingStrategy cachingStrategy) { }

        public bool HasUnevenRows { get; set; }
        public SeparatorVisibility SeparatorVisibility { get; set; }
        public Color SeparatorColor { get; set; } = Color.Default;
        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                if (itemsSource is INotifyCollectionChanged old) old.CollectionChanged -= ItemsChanged;
                itemsSource = value;
                if (value is INotifyCollectionChanged now) now.CollectionChanged += ItemsChanged;
                Rebuild();
            }
        }

        public DataTemplate ItemTemplate { get => itemTemplate; set { itemTemplate = value; Rebuild(); } }
        public object Header { get => header; set { Orphan(header as Element); header = value; Adopt(value as Element); } }
        public object Footer { get => footer; set { Orphan(footer as Element); footer = value; Adopt(value as Element); } }

        public object SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Equals(selectedItem, value)) return;
                selectedItem = value;
                ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value));
            }
        }

        protected internal override IEnumerable<Element> Kids
        {
            get
            {
                if (header is Element h) yield return h;
                foreach (var cell in cells) yield return cell;
                if (footer is Element f) yield return f;
            }
        }

        internal bool TapRow(Cell cell)
        {
            var item = cell.BindingContext;
            SelectedItem = item;
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item));
            return true;
        }

        void ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Add || e.NewStartingIndex < 0 || e.NewStartingIndex > cells.Count) { Rebuild(); return; }
            int at = e.NewStartingIndex;
            foreach (var item in e.NewItems) { var cell = MakeCell(item); if (cell != null) cells.Insert(at++, cell); }
        }

        void Rebuild()
        {
            foreach (var cell in cells) { cell.SendDisappearing(); Orphan(cell); }
            cells.Clear();
            if (itemsSource == null) return;
            foreach (var item in itemsSource) { var cell = MakeCell(item); if (cell != null) cells.Add(cell); }
        }

        Cell MakeCell(object item)
        {
            var template = itemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : itemTemplate;
            if (!(template?.CreateContent() is Cell cell)) return null;
            cell.Parent = this;
            cell.BindingContext = item;
            // Every cell gets Appearing as soon as it is made, whether or not its row would be on
            // screen; Xamarin.Forms raises it only as a row comes into view.
            cell.SendAppearing();
            return cell;
        }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item) { Group = group; Item = item; }
        public object Group { get; }
        public object Item { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem) { SelectedItem = selectedItem; }
        public object SelectedItem { get; }
    }
}
