// Stand-in for Xamarin.Forms.Platform.Android (not available here): the activity that puts the Forms application
// on the console phone, and Forms.Init.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using ConsolePhone;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle) { }  // nothing native to set up
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : global::Android.App.Activity
    {
        Application application;

        // The application's main page appears; the activity shows the top popup, else that page.
        protected void LoadApplication(Application application)
        {
            this.application = application;
            Application.Current = application;
            Application.Popups.Clear();  // a new activity's window has none yet
            application.Show();
        }

        protected override IEnumerable<IElement> ElementChildren => application == null ? base.ElementChildren : new[] { application.Screen };

        public override void OnBackPressed()
        {
            // a popup stays until it closes itself; the app's own page closes the app itself (LocalIO.CloseApp)
            if (Application.Popups.Count > 0) return;
            application?.MainPage?.SendBackButtonPressed();
        }
    }
}

namespace Xamarin.Forms.Xaml
{
    // The app imports this namespace; nothing in it is used.
    public enum XamlCompilationOptions { Skip = 1, Compile = 2 }
}
