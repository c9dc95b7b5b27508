/*
 * Small Xamarin.Forms building blocks used across the pages. They include stacks with a fixed
 * orientation, labels with preset font sizes and thin lines. There is also a navigation button
 * whose icon shows selection by opacity, a tab strip of labels and a template selector for a
 * pager. SegmentedTabControl makes each child tappable as it is added. A tap sets SelectedSegment,
 * which recolours every Label child, and then raises ItemTapped with the index.
 * PagerTemplateSelector maps a page title to one of three content views.
 */
using System;
using Xamarin.Forms;

namespace CrossApp
{
    public interface ViewInterface
    {
        void _Show(bool show);
    }

    public class IPage : ContentPage
    {
    }

    public class VStack : StackLayout
    {
        public VStack()
        {
            Orientation = StackOrientation.Vertical;
        }
    }

    public class HStack : StackLayout
    {
        public HStack()
        {
            Orientation = StackOrientation.Horizontal;
        }
    }

    public class SmallLabel : Label
    {
        public SmallLabel()
        {
            FontSize = 12;
        }
    }

    public class MediumLabel : Label
    {
        public MediumLabel()
        {
            FontSize = 15;
        }
    }

    public class LargeLabel : Label
    {
        public LargeLabel()
        {
            FontSize = 20;
        }
    }

    public class IImage : Image
    {
    }

    public class IEntry : Entry
    {
    }

    /// <summary>
    /// A horizontal rule: thickness sets its height, and it stretches across its parent's width.
    /// </summary>
    public class HLine : BoxView
    {
        public HLine(double thickness, Color colour)
        {
            HeightRequest = thickness;
            Color = colour;
            HorizontalOptions = LayoutOptions.FillAndExpand;
        }
    }

    /// <summary>
    /// The vertical counterpart: thickness sets its width, and it stretches down its parent's
    /// height.
    /// </summary>
    public class VLine : BoxView
    {
        public VLine(double thickness, Color colour)
        {
            WidthRequest = thickness;
            Color = colour;
            VerticalOptions = LayoutOptions.FillAndExpand;
        }
    }

    public class NavButtonStack : VStack
    {
        Image image;

        public NavButtonStack(double width, double height, string img)
        {
            WidthRequest = width;
            HeightRequest = height;
            // The icon starts half transparent, meaning unselected; Click raises it to full
            // opacity and Unclick restores 0.5.
            image = new Image { Source = ImageSource.FromFile(img), Opacity = 0.5, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
            Children.Add(image);
        }

        public void Click()
        {
            image.Opacity = 1;
        }

        public void Unclick()
        {
            image.Opacity = 0.5;
        }
    }

    public class SegmentedTabControl : HStack
    {
        /// <summary>
        /// -1 means no segment is selected, so every label shows UnselectedSegmentTextColor until a
        /// value is set.
        /// </summary>
        int selectedSegment = -1;
        public Color UnselectedSegmentTextColor { get; set; } = Color.Gray;
        public event EventHandler<int> ItemTapped;

        public int SelectedSegment
        {
            get { return selectedSegment; }
            set
            {
                // The value is not range-checked: -1 or an index past the last child leaves every
                // label in the unselected colour.
                selectedSegment = value;
                for (int i = 0; i < Children.Count; i++)
                {
                    // Children that are not Labels keep their colours but still count toward the
                    // index.
                    if (Children[i] is Label label)
                        label.TextColor = i == value ? Color.FromHex(Config.ColorSub4) : UnselectedSegmentTextColor;
                }
            }
        }

        protected override void OnAdded(View view)
        {
            base.OnAdded(view);
            // Every added view gets a tap recognizer, whether or not it is a Label.
            view.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // The index is looked up at tap time, so views inserted earlier in the strip
                    // shift it.
                    SelectedSegment = Children.IndexOf(view);
                    // ItemTapped fires after the recolouring, and again when the selected segment
                    // is tapped a second time.
                    ItemTapped?.Invoke(this, SelectedSegment);
                })
            });
        }
    }

    public class PagerTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each template is built once per selector and reused for every item.
        /// </summary>
        DataTemplate favourite = new DataTemplate(typeof(FavouriteContentView));
        DataTemplate cache = new DataTemplate(typeof(CacheContentView));
        DataTemplate history = new DataTemplate(typeof(HistoryContentView));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // A non-string item, or any other title, gets the favourite view.
            switch (item as string)
            {
                case "緩存作品":
                    return cache;
                case "觀看記錄":
                    return history;
                default:
                    return favourite;
            }
        }
    }
}
