/*
 * Two Android activities, both titled Facebook, that close themselves as soon as they are created;
 * the logout one first blanks the account's Facebook token, id and name and then saves the account
 * through App.SaveAccount.
 */
using Android.App;
using Android.OS;
using CrossApp;

namespace TorleLin.Droid
{
    [Activity(Label = "Facebook")]
    public class FBWebViewAuthActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Finish();
        }
    }

    [Activity(Label = "Facebook")]
    public class FBWebLogoutViewAuthActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            App.account.facebookToken = App.account.facebookId = App.account.facebookName = "";
            App.SaveAccount();
            Finish();
        }
    }
}
