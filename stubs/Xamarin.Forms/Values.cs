// Stand-in for Xamarin.Forms (not available here): the value types and enums the app uses. Values are kept, never drawn.
using System;
using System.Globalization;

namespace Xamarin.Forms
{
    public struct Color
    {
        /// <summary>
        /// Components are stored as given, so values outside 0..1 stay as they are; the
        /// Xamarin.Forms constructor clamps each component to 0..1.
        /// </summary>
        public Color(double r, double g, double b, double a) { R = r; G = g; B = b; A = a; }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        public static Color FromRgba(double r, double g, double b, double a) => new Color(r, g, b, a);
        public static Color FromRgba(int r, int g, int b, int a) => new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);
        public static Color FromRgb(double r, double g, double b) => new Color(r, g, b, 1);
        public static Color FromRgb(int r, int g, int b) => FromRgba(r, g, b, 255);

        // #RGB, #ARGB, #RRGGBB or #AARRGGBB, the # optional
        public static Color FromHex(string hex)
        {
            hex = (hex ?? "").TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
            {
                var wide = "";
                foreach (var c in hex) wide += new string(c, 2);
                hex = wide;
            }
            if (hex.Length == 6) hex = "FF" + hex;
            if (hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var argb)) return Default;
            return FromRgba((int)(argb >> 16 & 255), (int)(argb >> 8 & 255), (int)(argb & 255), (int)(argb >> 24));
        }

        public static readonly Color Default = new Color(-1, -1, -1, -1);
        public static readonly Color Transparent = FromRgba(255, 255, 255, 0);
        public static readonly Color White = FromRgb(255, 255, 255);
        public static readonly Color Black = FromRgb(0, 0, 0);
        public static readonly Color Red = FromRgb(255, 0, 0);
        public static readonly Color Green = FromRgb(0, 128, 0);
        public static readonly Color Blue = FromRgb(0, 0, 255);
        public static readonly Color Gray = FromRgb(128, 128, 128);
        public static readonly Color LightGray = FromRgb(211, 211, 211);
        public static readonly Color Purple = FromRgb(128, 0, 128);
        public static readonly Color Orange = FromRgb(255, 165, 0);
    }

    public struct Thickness
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize) { }
        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }

        public static implicit operator Thickness(double uniformSize) => new Thickness(uniformSize);
    }

    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }

    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Font
    {
        internal Font(double size, FontAttributes attributes) { FontSize = size; FontAttributes = attributes; }

        public double FontSize { get; }
        public FontAttributes FontAttributes { get; }

        public static Font SystemFontOfSize(double size) => new Font(size, FontAttributes.None);
        public static Font BoldSystemFontOfSize(double size) => new Font(size, FontAttributes.Bold);
    }

    public struct LayoutOptions
    {
        public LayoutOptions(LayoutAlignment alignment, bool expands) { Alignment = alignment; Expands = expands; }

        public LayoutAlignment Alignment { get; }
        public bool Expands { get; }

        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);
    }

    public enum LayoutAlignment { Start, Center, End, Fill }

    public class Keyboard
    {
        public static readonly Keyboard Default = new Keyboard(), Plain = new Keyboard(), Chat = new Keyboard();
    }

    // Animations complete at once, so an easing is only a name.
    public class Easing
    {
        public static readonly Easing BounceIn = new Easing(), BounceOut = new Easing();
    }

    public enum TextAlignment { Start, Center, End }
    public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
    public enum Aspect { AspectFit, AspectFill, Fill }
    [Flags] public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
    public enum StackOrientation { Vertical, Horizontal }
    public enum SeparatorVisibility { Default, None }
    public enum ListViewCachingStrategy { RetainElement, RecycleElement }
}
