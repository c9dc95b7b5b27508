// Stand-in for Forms9Patch (not available here): a material button, and a segmented control whose segments the
// console phone shows and taps. Settings.Initialize takes the licence key and never finds it valid.
using System;
using System.Collections.Generic;
using System.Linq;
using ConsolePhone;
using Xamarin.Forms;

namespace Forms9Patch
{
    public class MaterialButton : Button
    {
        public float OutlineWidth { get; set; }
        public Color OutlineColor { get; set; } = Color.Default;
        public Color FontColor { get; set; } = Color.Default;
    }

    public class Segment : Element, IElement
    {
        public string Text { get; set; }

        bool IElement.Shown => true;
        string IElement.Text => Text;
        IEnumerable<IElement> IElement.Children => Enumerable.Empty<IElement>();
        bool IElement.Tap()
        {
            var control = (MaterialSegmentedControl)Parent;
            control.TapIndex(control.Segments.IndexOf(this));
            return true;
        }
    }

    public class SegmentedControlEventArgs : EventArgs
    {
        public SegmentedControlEventArgs(int index, Segment segment) { Index = index; Segment = segment; }
        public int Index { get; }
        public Segment Segment { get; }
    }

    // One segment at a time is selected; selecting another raises SegmentSelected.
    public class MaterialSegmentedControl : Layout
    {
        readonly ElementList<Segment> segments = new ElementList<Segment>();
        int selected = -1;

        public MaterialSegmentedControl() { segments.Owner = this; }

        public IList<Segment> Segments => segments;
        public List<int> SelectedIndexes => selected < 0 ? new List<int>() : new List<int> { selected };
        public event EventHandler<SegmentedControlEventArgs> SegmentSelected;

        public double FontSize { get; set; }
        public Color FontColor { get; set; } = Color.Default;
        public StackOrientation Orientation { get; set; }
        public Color OutlineColor { get; set; } = Color.Default;
        public float OutlineWidth { get; set; }
        public float OutlineRadius { get; set; }
        public float SeparatorWidth { get; set; }
        public Color SelectedBackgroundColor { get; set; } = Color.Default;
        public Color SelectedFontColor { get; set; } = Color.Default;

        public void SelectIndex(int index)
        {
            if (index == selected || index < 0 || index >= segments.Count) return;
            selected = index;
            SegmentSelected?.Invoke(this, new SegmentedControlEventArgs(index, segments[index]));
        }

        public void TapIndex(int index) => SelectIndex(index);

        protected internal override IEnumerable<Element> Kids => segments;
    }
}

namespace Forms9Patch.Droid
{
    public static class Settings
    {
        // The key is taken and never found valid: Forms9Patch stays in its unlicensed mode.
        public static void Initialize(Android.App.Activity activity, string licenseKey) { }
    }
}
