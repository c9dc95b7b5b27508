// Stand-in for Xam.Plugin.Iconize (not available here): icon views carry their icon name, which the console
// phone shows as [fa-name].
using Xamarin.Forms;

namespace FormsPlugin.Iconize
{
    public class IconButton : Button
    {
        protected internal override string PhoneText => Text == null ? null : "[" + Text + "]";
    }

    public class IconImage : View
    {
        public string Icon { get; set; }
        public Color IconColor { get; set; } = Color.Default;
        public double IconSize { get; set; }

        protected internal override string PhoneText => Icon == null ? null : "[" + Icon + "]";
    }
}

namespace FormsPlugin.Iconize.Droid
{
    public static class IconControls
    {
        // The console phone shows icons by name, so the icon fonts are not loaded.
        public static void Init(int materialFont, int fontAwesomeFont) { }
    }
}

namespace Plugin.Iconize
{
    // The app imports this namespace; nothing in it is used.
    internal static class Placeholder { }
}
