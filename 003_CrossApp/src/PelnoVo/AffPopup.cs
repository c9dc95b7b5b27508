/*
 * Runs a popup where the user types a friend's ID and sends it with WebIO.shared.Promote. The
 * server reply is shown in the header label, and markers in that reply decide what happens next.
 * Each time the popup appears, Update fetches the user's own ID into the same label. When that ID
 * reply carries a "!" or "~" marker, Update hides the input row and opens a message page.
 * App.isIgnoreBackPress is raised while the popup is shown and cleared when it goes away.
 */
using System;
using FormsPlugin.Iconize;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace PelnoVo
{
    internal class AffPopup : PopupPage
    {
        /// <summary>
        /// Holds the header row, the input row and the image, in that order, and becomes the page
        /// Content.
        /// </summary>
        VStack mainStack;
        /// <summary>
        /// Shared by the submit reply and Update, so whichever async call finishes last decides the
        /// text shown.
        /// </summary>
        SmallLabel accountInfo;
        Entry entry;
        IconButton submitBtn;
        public AffPopup()
        {
            // A null Animation makes the popup appear and vanish without the plugin's transition.
            Animation = null;

            accountInfo = new SmallLabel
            {
                Margin = new Thickness(10, 0),
                TextColor = Color.White,
                Text = "...",
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            entry = new Entry
            {
                WidthRequest = WidthRequest,
                BackgroundColor = Color.Black,
                Text = "",
                Placeholder = "輸入好友ID",
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            submitBtn = new IconButton
            {
                Margin = new Thickness(10, 5),
                Text = "fa-send",
                TextColor = Color.FromHex(Config.ColorSub4),
                FontSize = Config.TopNavHeight * 0.4,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Command = new Command(async () =>
                {
                    // Disabling the button before the await stops a second tap from sending
                    // another Promote while one is pending; it is re-enabled only after the reply
                    // is handled.
                    submitBtn.IsEnabled = false;
                    // An empty entry skips the network call, but the button is still re-enabled
                    // below.
                    if (entry.Text.Length > 0)
                    {
                        string resp = await WebIO.shared.Promote(entry.Text);
                        accountInfo.Text = resp;
                        // A "~" in the reply reruns Update, which fetches the ID again and hides
                        // the input row if that reply also carries a marker.
                        if (resp.IndexOf("~") >= 0)
                        {
                            Update();
                        }
                        // Independent of the "~" check, so a reply containing both "~" and "OK"
                        // triggers both the ID refresh and the config reload.
                        if (resp.IndexOf("OK") >= 0)
                        {
                            App.config = WebIO.shared.getConfig(true);
                        }
                    }                    
                    submitBtn.IsEnabled = true;
                })
            };
          
            var mainCrossP = new Image
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Source = ImageSource.FromFile("menu100.png")
            };
            mainStack = new VStack
            {
                BackgroundColor = Color.FromHex(Config.ColorSub3),
                Padding = new Thickness(0, 0),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new HStack
                    {
                        HeightRequest = Config.TopNavHeight,
                        VerticalOptions = LayoutOptions.Start,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.FromHex(Config.ColorSub5),
                        Children =
                        {
                            accountInfo,
                            new FormsPlugin.Iconize.IconButton
                            {
                                Text = "fa-times",
                                FontSize = Config.TopNavHeight * 0.5,
                                TextColor = Color.White,
                                BackgroundColor = Color.Transparent,
                                Margin = new Thickness(10),
                                VerticalOptions = LayoutOptions.CenterAndExpand,
                                HorizontalOptions = LayoutOptions.End,
                                Command = new Command(() =>
                                {
                                    // Pops the popup on the main thread without animation.
                                    // Background taps are turned off below, so this icon is the
                                    // popup's own way to close.
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                    await PopupNavigation.PopAsync(false);
                                    });
                                })
                            }
                        }
                    }
                    ,
                    new HStack
                    {
                        BackgroundColor = Color.White,
                        Margin = new Thickness(5, 10),
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children =
                        {
                            entry,submitBtn
                        }
                    }
                 ,mainCrossP}
            };

            Content = mainStack;
            // Tapping outside the panel leaves the popup open.
            CloseWhenBackgroundIsClicked = false;
        }
        protected override void OnDisappearing()
        {
            // Paired with OnAppearing, so the flag is true exactly while this popup is on screen.
            App.isIgnoreBackPress = false;
            base.OnDisappearing();
        }

        protected override void OnAppearing()
        {
            App.isIgnoreBackPress = true;
            base.OnAppearing();

            // Runs on every appearance, so the label reflects the server's current answer each
            // time the popup opens.
            Update();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it; its result lands in the label whenever
        /// the request completes.
        /// </summary>
        public async void Update(bool isChange = true)
        {
            string resp = await WebIO.shared.getID();
            // A null reply returns silently and leaves the previous text, which is "..." on the
            // first show.
            if(resp == null)
            {
                return;
            }
            if (Tool.isNull(resp) == false)
            {
                if (accountInfo == null)
                {
                    return;
                }
                accountInfo.Text = resp;
                // Either marker hides and disables both the entry and the submit button; for
                // example, a reply such as "12~" hides the row and navigates to the message page.
                if (resp.IndexOf("!") >= 0 || resp.IndexOf("~") >= 0)
                {
                    entry.IsEnabled = false;
                    entry.IsVisible = false;
                    submitBtn.IsEnabled = false;
                    submitBtn.IsVisible = false;
                    App.root.NavTo("message@你已加過一次好友，接著請向朋友推廣自己ID。\n集滿３點會獲得２個月無限下載，分數會回到零重計。\n此時，等半小時重啟手機會生效２個月無限下載\n再另外集３個會再疊加２個月@10000", true);
                }
            }
            else
            {
                // Reached when Tool.isNull reports the reply as empty, replacing the label with a
                // retry notice.
                accountInfo.Text = "無法獲取ID，請稍後重試。";
            }
        }

    }
}
