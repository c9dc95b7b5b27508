/*
 * Defines three popup pages for Rg.Plugins.Popup: a payment popup whose buttons start a PayPal
 * purchase, a search popup that hands a keyword to the catalog page, and a web popup that loads a
 * given address. Every page gets the same top bar, whose close icon pops the topmost popup on the
 * main thread. The pages share app-wide state: each sets App.isIgnoreBackPress to true when it
 * appears and false when it disappears. The payment buttons also share App.root.IsBusy, so only
 * one purchase can be pending at a time. The payment and web popups refresh their content in
 * OnAppearing through Update, so what they show is loaded on each appearance, not at construction.
 */
using System;
using FFImageLoading.Forms;
using FormsPlugin.Iconize;
using Plugin.Iconize;
using FormsPlugin.Iconize.Droid;
using Xamarin.Forms;
using Rg.Plugins.Popup.Pages;
using CarouselView.FormsPlugin.Abstractions;
using CarouselView.FormsPlugin.Android;

namespace CrossApp
{
    /// <summary>
    /// Payment popup whose buttons each run the same guarded PayPal purchase flow; on every
    /// appearance it also refreshes the account ID through Update.
    /// </summary>
    class PaymentPopup : PopupPage
    {
        VStack mainStack;
        /// <summary>
        /// Update writes the fetched ID here and returns early while this field is null, so the
        /// entry and submit button below are only touched once it is set.
        /// </summary>
        SmallLabel accountInfo;
        Entry entry;
        IconButton submitBtn;

        public PaymentPopup()
        {
            // With no animation object set, the popup opens and closes without a transition, which
            // matches the PopAsync(false) calls used to close it.
            Animation = null;
          

            var btn1 =  new Button(){Text = "PAYPAL"};
            // The command is async: the flag is raised before the await and cleared after it, so
            // it stays set for the whole checkout.
            btn1.Command = new Command(async () =>
            {
                // Re-entrancy guard: a tap on any payment button while another purchase is pending
                // returns at once instead of opening a second checkout.
                if (App.root.IsBusy) return;
                App.root.IsBusy = true;
                // Buy awaits the user's checkout result for a single item priced 12.50 in USD with
                // tax 0; the code resumes here once the checkout is cancelled, fails or succeeds.
                var response = await PayPal.Forms.CrossPayPalManager.Current.Buy(new PayPal.Forms.Abstractions.PayPalItem("Test Product", 12.50m, "USD"), tax: 0);

                // Each of the three statuses is only logged to the console; a status matching none
                // of them falls through to the busy reset without logging.
                if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Cancelled)
                {
                    System.Console.WriteLine("Cancelled");
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Error)
                {
                    System.Console.WriteLine(response.ErrorMessage);
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Successful)
                {
                    // On success the ID from the server response is what gets logged.
                    System.Console.WriteLine(response.ServerResponse.Response.Id);
                }
                // Clearing the shared flag lets the next tap on any payment button start a new
                // purchase.
                App.root.IsBusy = false;

          
            });

            // Same guarded purchase flow as the first button, with the same item, amount and
            // currency.
            var btn2 = new Button(){Text = "信用卡"};
            btn2.Command = new Command(async () =>
            {
                if (App.root.IsBusy) return;
                App.root.IsBusy = true;
                var response = await PayPal.Forms.CrossPayPalManager.Current.Buy(new PayPal.Forms.Abstractions.PayPalItem("Test Product", 12.50m, "USD"), tax: 0);

                if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Cancelled)
                {
                    System.Console.WriteLine("Cancelled");
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Error)
                {
                    System.Console.WriteLine(response.ErrorMessage);
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Successful)
                {
                    System.Console.WriteLine(response.ServerResponse.Response.Id);
                }
                App.root.IsBusy = false;

          
            });

            // Same guarded purchase flow and item as the first button.
            var btn3 = new Button(){Text = "7-11 IBON"};
            btn3.Command = new Command(async () =>
            {
                if (App.root.IsBusy) return;
                App.root.IsBusy = true;
                var response = await PayPal.Forms.CrossPayPalManager.Current.Buy(new PayPal.Forms.Abstractions.PayPalItem("Test Product", 12.50m, "USD"), tax: 0);

                if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Cancelled)
                {
                    System.Console.WriteLine("Cancelled");
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Error)
                {
                    System.Console.WriteLine(response.ErrorMessage);
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Successful)
                {
                    System.Console.WriteLine(response.ServerResponse.Response.Id);
                }
                App.root.IsBusy = false;

          
            });

            // Same guarded purchase flow and item as the first button.
            var btn4 = new Button(){Text = "全家 FamiPort"};
            btn4.Command = new Command(async () =>
            {
                if (App.root.IsBusy) return;
                App.root.IsBusy = true;

                var response = await PayPal.Forms.CrossPayPalManager.Current.Buy(new PayPal.Forms.Abstractions.PayPalItem("Test Product", 12.50m, "USD"), tax: 0);
              
                if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Cancelled)
                {
                    System.Console.WriteLine("Cancelled");
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Error)
                {
                    System.Console.WriteLine(response.ErrorMessage);
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Successful)
                {
                    System.Console.WriteLine(response.ServerResponse.Response.Id);
                }
                App.root.IsBusy = false;

            
            });

            // Same guarded purchase flow and item as the first button.
            var btn5 = new Button(){Text = "支付寶"};
            btn5.Command = new Command(async () =>
            {
                if (App.root.IsBusy) return;
                App.root.IsBusy = true;
                var response = await PayPal.Forms.CrossPayPalManager.Current.Buy(new PayPal.Forms.Abstractions.PayPalItem("Test Product", 12.50m, "USD"), tax: 0);
              
                if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Cancelled)
                {
                    System.Console.WriteLine("Cancelled");
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Error)
                {
                    System.Console.WriteLine(response.ErrorMessage);
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Successful)
                {
                    System.Console.WriteLine(response.ServerResponse.Response.Id);
                }
                App.root.IsBusy = false;
            
            });

            // Same guarded purchase flow and item as the first button.
            var btn6 = new Button(){Text = "微信支付"};
            btn6.Command = new Command(async () =>
            {
                if (App.root.IsBusy) return;
                App.root.IsBusy = true;
                var response = await PayPal.Forms.CrossPayPalManager.Current.Buy(new PayPal.Forms.Abstractions.PayPalItem("Test Product", 12.50m, "USD"), tax: 0);
              
                if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Cancelled)
                {
                    System.Console.WriteLine("Cancelled");
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Error)
                {
                    System.Console.WriteLine(response.ErrorMessage);
                }
                else if (response.Status == PayPal.Forms.Abstractions.PayPalStatus.Successful)
                {
                    System.Console.WriteLine(response.ServerResponse.Response.Id);
                }
                App.root.IsBusy = false;
            
            });

            // Layout, top to bottom: the title bar with its close icon, then the first two payment
            // buttons.
            mainStack = new VStack()
            {
                BackgroundColor = Color.FromHex(Config.ColorSub3),
                Padding = new Thickness(0, 0),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new HStack()
                    {
                        // The bar height comes from Config.TopNavHeight, and the close icon's font
                        // is half of it; for example, a height of 50 gives a 25-point icon.
                        HeightRequest = Config.TopNavHeight,
                        VerticalOptions = LayoutOptions.Start,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.FromHex(Config.ColorSub5),
                        Children = {
                            new IconButton()
                            {
                                // Iconize renders this key as the close glyph instead of showing
                                // the text.
                                Text = "fa-times",
                                FontSize = Config.TopNavHeight * 0.5,
                                BackgroundColor = Color.Transparent,
                                Margin = new Thickness(10),
                                VerticalOptions = LayoutOptions.CenterAndExpand,
                                HorizontalOptions = LayoutOptions.EndAndExpand,
                                TextColor = Color.White,
                                Command = new Command(() =>
                                {
                                    // The pop is marshalled to the main thread because popup
                                    // navigation changes the UI; PopAsync(false) removes the
                                    // topmost popup without animation.
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
                                    });
                                })
                            }
                        }
                    },
                    btn1,
                    btn2
                }
            };
            Content = mainStack;
            // Tapping the dimmed background does not dismiss the popup, so the close icon is the
            // visible way out.
            CloseWhenBackgroundIsClicked = false;
        }
        protected override void OnDisappearing()
        {
            // Clears the flag that OnAppearing set, so the app stops ignoring the back button once
            // this popup is gone.
            App.isIgnoreBackPress = false;
            base.OnDisappearing();
        }
        protected override void OnAppearing()
        {
            // Raised before the base call so back presses are ignored from the moment the popup
            // appears.
            App.isIgnoreBackPress = true;
            base.OnAppearing();
            // Runs on every appearance, so the ID shown is refreshed each time the popup opens;
            // Update is async void, so appearing does not wait for it.
            Update(true);
        }
        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }

        /// <summary>
        /// Fetches the account ID from WebIO.shared and shows it. A null ID ends silently. An ID
        /// that Tool.isNull rejects gets a retry message instead. A marked ID hides the input
        /// controls and shows a message page.
        /// </summary>
        public async void Update(bool isChange = true)
        {
            string id = await WebIO.shared.getID();
            if (id == null) return;

            if (!Tool.isNull(id))
            {
                // With no label to write into, the rest of the update is skipped, including the
                // marker check below.
                if (accountInfo == null) return;

                accountInfo.Text = id;

                // An ID containing "!" or "~" counts as marked. For example, "ab!12" hides the
                // entry and submit button and opens the message, while "ab12" leaves them as they
                // are.
                if (id.IndexOf("!") >= 0 || id.IndexOf("~") >= 0)
                {
                    entry.IsEnabled = false;
                    entry.IsVisible = false;
                    submitBtn.IsEnabled = false;
                    submitBtn.IsVisible = false;
                    // NavTo receives an "@"-separated string: a "message" prefix, the text, then a
                    // trailing number, the same form SearchPopup uses with 1000.
                    App.root.NavTo("message@你已加過一次好友，接著請向朋友推廣自己ID。\n集滿３點會獲得２個月無限下載，分數會回到零重計。\n此時，等半小時重啟手機會生效２個月無限下載\n再另外集３個會再疊加２個月@10000", true);
                }
            }
            else if (accountInfo != null)
            {
                // Reached when the ID is not null but Tool.isNull still rejects it; the label then
                // shows a retry notice instead of an ID.
                accountInfo.Text = "無法獲取ID，請稍後重試。";
            }
        }

    }

    /// <summary>
    /// Search popup. The button checks that a keyword was typed, awaits the catalog page's search
    /// with it, and then closes the popup.
    /// </summary>
    class SearchPopup : PopupPage
    {
        VStack mainStack;
        IEntry searchKeyword;
        /// <summary>
        /// True while a search is awaited; it stops repeated taps from starting overlapping
        /// searches.
        /// </summary>
        bool isSub;
        string parentid = "";

        public SearchPopup()
        {
            Animation = null;
    
            // Starting Text as an empty string lets the length check below read it before anything
            // has been typed.
            searchKeyword = new IEntry()
            {
                Text = "",
                TextColor = Color.FromHex(Config.ColorSub6),
                Margin = new Thickness(0, 10),
                Keyboard = Keyboard.Plain,
                Placeholder = "作品名或關鍵字",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };

            var searchBtn = new Forms9Patch.MaterialButton{
                Text = "搜尋",
                Margin = new Thickness(5),
                OutlineWidth = 1,
                OutlineColor = Color.White,
                FontColor = Color.White,
                BackgroundColor = Color.Red,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Command = new Command(async () =>
                {
                    // An empty keyword shows a message, puts the cursor back in the entry and
                    // returns without searching; the popup stays open.
                    if (searchKeyword.Text.Length == 0)
                    {

                        App.root.NavTo("message@沒有輸入資料，請重新嘗試。@1000");

                        if (searchKeyword.Text.Length == 0)
                        {
                            searchKeyword.Focus();
                        }

                        return;
                    }

                    // A tap that arrives while the previous search is still awaited is ignored.
                    if (isSub) return;
                    isSub = true;
             
                    // The popup stays open until the catalog page's search finishes, and only then
                    // closes.
                    await App.root.catalogPage.Search(searchKeyword.Text);

                    // Reset before closing, so the guard is cleared even though the popup is about
                    // to go away.
                    isSub = false;

                    // Closing is queued on the main thread, as in the title bar's close icon.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
                    });
                })
            };
           
            // Layout, top to bottom: the title bar with its close icon, a white row holding the
            // search icon and the keyword entry, then the search button.
            mainStack = new VStack()
            {
                BackgroundColor = Color.FromHex(Config.ColorSub3),
                Padding = new Thickness(0, 0),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new HStack()
                    {
                        HeightRequest = Config.TopNavHeight,
                        VerticalOptions = LayoutOptions.Start,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.FromHex(Config.ColorSub5),
                        Children = {
                            new IconButton()
                            {
                                Text = "fa-times",
                                FontSize = Config.TopNavHeight * 0.5,
                                BackgroundColor = Color.Transparent,
                                Margin = new Thickness(10),
                                VerticalOptions = LayoutOptions.CenterAndExpand,
                                HorizontalOptions = LayoutOptions.EndAndExpand,
                                TextColor = Color.White,
                                Command = new Command(() =>
                                {
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
                                    });
                                })
                            }
                        }
                    },
                    new HStack()
                    {
                        BackgroundColor = Color.White,
                        Margin = new Thickness(5, 10),
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children = {
                            new IconImage()
                            {
                                // The search icon is sized at 0.4 of the nav height, a bit smaller
                                // than the 0.5 used for the close glyph.
                                Margin = new Thickness(10,0),
                                Icon = "fa-search",
                                IconColor = Color.FromHex(Config.ColorSub4),
                                IconSize = Config.TopNavHeight * 0.4,
                                HorizontalOptions = LayoutOptions.Start
                            },
                            searchKeyword
                        }
                    },
                    searchBtn
                }
            };
            
            Content = mainStack;
            // As in the payment popup, background taps do not dismiss the popup.
            CloseWhenBackgroundIsClicked = false;
        }
        protected override void OnDisappearing()
        {
            // Reverses the flag set in OnAppearing once the popup is gone.
            App.isIgnoreBackPress = false;

            base.OnDisappearing();
        }
        protected override void OnAppearing()
        {
            // Back presses are ignored for as long as the search popup is showing.
            App.isIgnoreBackPress = true;
            base.OnAppearing();
        }
    }

    /// <summary>
    /// Popup that shows a web view under the title bar. The address is stored at construction and
    /// loaded each time the popup appears.
    /// </summary>
    class WebPopup : PopupPage
    {
        VStack mainStack;
        WebView web;
        /// <summary>
        /// An empty address means nothing is loaded; Update checks for it.
        /// </summary>
        string address = "";
        public WebPopup(string _address)
        {
            Animation = null;
    
            web = new WebView()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // The address is only stored here; the page itself loads when OnAppearing calls
            // Update.
            address = _address;


            // Unlike the other popups, the root stack fills vertically, so the web view gets all
            // the height below the title bar.
            mainStack = new VStack()
            {
                BackgroundColor = Color.FromHex(Config.ColorSub3),
                Padding = new Thickness(0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new HStack()
                    {
                        HeightRequest = Config.TopNavHeight,
                        VerticalOptions = LayoutOptions.Start,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.FromHex(Config.ColorSub5),
                        Children = {
                            
                            new IconButton()
                            {
                                Text = "fa-times",
                                FontSize = Config.TopNavHeight * 0.5,
                                BackgroundColor = Color.Transparent,
                                Margin = new Thickness(10),
                                VerticalOptions = LayoutOptions.CenterAndExpand,
                                HorizontalOptions = LayoutOptions.EndAndExpand,
                                TextColor = Color.White,
                                Command = new Command(() =>
                                {
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
                                    });
                                })
                            }
                        }
                    },
                     web
                }
            };

            Content = mainStack;
            CloseWhenBackgroundIsClicked = false;
        }
        protected override void OnDisappearing()
        {
            // Clears the back-press flag that OnAppearing raised.
            App.isIgnoreBackPress = false;

            base.OnDisappearing();
        }
        protected override void OnAppearing()
        {
            App.isIgnoreBackPress = true;
            base.OnAppearing();
            // Called on every appearance, so reopening the popup assigns the source again.
            Update();
        }

        /// <summary>
        /// Loads the stored address into the web view; an empty address leaves the view as it is.
        /// </summary>
        public async void Update()
        {
            if (address == "") return;
       

            // Assigning a new UrlWebViewSource makes the web view navigate to the stored address.
            web.Source = new UrlWebViewSource { Url = address };

        }

    }
}
