/*
 * Hosts the Xamarin.Forms app in a portrait Android activity that keeps the screen on. It
 * initializes the dialog, Forms, carousel, Forms9Patch and icon libraries before loading App. It
 * publishes itself through a static field, passes permission results to the permissions plugin,
 * and lets App.root decide asynchronously whether a back press closes the activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using CrossApp;
using Forms9Patch;
using Xamarin.Forms;

namespace TorleLin.Droid
{
    [Activity(Label = "D5影視台", MainLauncher = false
        , ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.SmallestScreenSize)]
	public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        /// <summary>
        /// Assigned in OnCreate, so it is null before the first activity is created and points at
        /// the most recently created instance afterwards.
        /// </summary>
        public static MainActivity MainContext;

		protected override void OnCreate(Bundle bundle)
		{

            Window.AddFlags(Android.Views.WindowManagerFlags.KeepScreenOn);
            base.OnCreate(bundle);

            

            MainContext = this;
			Acr.UserDialogs.UserDialogs.Init(this);
			// Forms is initialized before the renderers and before LoadApplication builds App's
			// pages.
			Xamarin.Forms.Forms.Init(this, bundle);
			CarouselView.FormsPlugin.Android.CarouselViewRenderer.Init();


          
            var t = Title;
            Title = "Forms9Patch Demo"; // set the title of the activity for Forms9Patch's internal reasons
            Forms9Patch.Droid.Settings.Initialize(this, "YOUR-FORMS9PATCH-LICENSE-KEY"); // set your own API key
            Title = t; // restore the title (gets pulled from meta data in manifest) -- optional


            FormsPlugin.Iconize.Droid.IconControls.Init(Resource.Drawable.material_icon_font, Resource.Drawable.fontawesome_icon_font);
			LoadApplication(new App());
		}

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
			// Passing results to the plugin as well as the base class lets permission requests
			// made through the plugin complete.
			Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            if(App.root != null)
            {
                // A true result lets the default back handling close the activity, while false
                // keeps it open. The continuation may run off the UI thread, so the base call is
                // marshalled back to the main thread.
                App.root.OnBackPressed().ContinueWith(t =>
                {
                    if (t.Result)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            base.OnBackPressed();
                        });

                    }
                });
            }
            else
            {
                // With no root page, the default back behaviour applies straight away.
                base.OnBackPressed();
            }


        }
	}
}
