// Stand-in for Rg.Plugins.Popup (not available here): popup pages stack over the main page; the phone shows the top
// one. Pushing makes a popup appear, popping makes it disappear.
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Interfaces.Animations
{
    public interface IPopupAnimation { }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public IPopupAnimation Animation { get; set; }
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        // true: the popup closes on a tap beside its content (the console phone has no such place to tap)
        protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static Task PushAsync(PopupPage page, bool animate = true)
        {
            Application.Popups.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public static Task PopAsync(bool animate = true)
        {
            var top = Application.Popups.LastOrDefault();
            if (top == null) return Task.CompletedTask;
            Application.Popups.Remove(top);
            top.SendDisappearing();
            return Task.CompletedTask;
        }
    }
}
