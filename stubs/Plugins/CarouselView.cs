// Stand-in for CarouselView.FormsPlugin (not available here): one page per item made from the item template; the
// console phone shows the page at Position. Changing Position raises PositionSelected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ConsolePhone;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum CarouselViewOrientation { Horizontal, Vertical }

    public class PositionSelectedEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    public class CarouselViewControl : View
    {
        IEnumerable itemsSource;
        int position;
        List<View> pages;

        // Once on screen the carousel reports the page it shows, like the Android renderer does.
        public CarouselViewControl() => Phone.Post(() => { MakePages(); Selected(); });

        /// <summary>
        /// Orientation and InterPageSpacing are only stored in this stub and never read; the plugin
        /// uses them to lay its pages out, while here only the page at Position is shown.
        /// </summary>
        public CarouselViewOrientation Orientation { get; set; }
        public int InterPageSpacing { get; set; }
        public DataTemplate ItemTemplate { get; set; }
        public event EventHandler<PositionSelectedEventArgs> PositionSelected;

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set { itemsSource = value; pages = null; }
        }

        public int Position
        {
            get => position;
            set { if (position == value) return; position = value; Selected(); }
        }

        void Selected() => PositionSelected?.Invoke(this, new PositionSelectedEventArgs { NewValue = position });

        List<View> MakePages()
        {
            if (pages != null || itemsSource == null) return pages;
            pages = new List<View>();
            foreach (var item in itemsSource)
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var page = template?.CreateContent() as View ?? new ContentView();
                Adopt(page);
                page.BindingContext = item;
                pages.Add(page);
            }
            return pages;
        }

        protected internal override IEnumerable<Element> Kids => (MakePages() ?? new List<View>()).Skip(position).Take(1);
    }
}

namespace CarouselView.FormsPlugin.Android
{
    public class CarouselViewRenderer
    {
        public static void Init() { }
    }
}
