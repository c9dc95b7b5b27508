/*
 * Builds a settings and account screen as a fixed top bar over a scrolling column of tappable
 * rows, and keeps that screen in step with the shared account and config state held on App. The
 * constructor creates the controls and stores the ones whose content changes (avatar image, VIP
 * row and label, cache row and label, version label) in fields. Update later rewrites those fields
 * from App.account and App.config on the main thread. Tap handlers read and change that shared
 * state: logging out, uploading an avatar, navigating through App.root.NavTo route strings, or
 * showing popups. After each change they call Update again so the screen matches the new state.
 */
using System;
using System.IO;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Realms;
using FormsPlugin.Iconize;
using FFImageLoading.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace CrossApp
{
    public class MenuPage : AbsoluteLayout, ViewInterface
    {
        /// <summary>
        /// Time value appended to the uploaded-avatar URL as a query parameter. It is set at
        /// construction and replaced after each successful upload, so the image source becomes a
        /// new URL string and the new avatar is loaded instead of one tied to the old URL.
        /// </summary>
        private double t = Tool.GetTimeNow();
        private bool isInit = false;
        /// <summary>
        /// These fields hold the controls that Update rewrites. They are assigned in the
        /// constructor before its closing Update call, and Update dereferences them without null
        /// checks, so they must exist before it runs.
        /// </summary>
        private MediumLabel vipLabel;
        private IImage img;
        private MediumLabel updateLabel;
        private HStack affRow;
        private MediumLabel affLabel;
        private HStack vipRow;

        /// <summary>
        /// Acts only when the requested visibility differs from the current one, so repeated calls
        /// with the same value do nothing. Becoming visible also triggers Update, so changes made
        /// elsewhere while the screen was hidden, such as a login, are shown.
        /// </summary>
        public void _Show(bool show)
        {
            if(show && !IsVisible)
            {
                IsVisible = true;
                Update();
            }
            else if(!show && IsVisible)
            {
                IsVisible = false;
            }
        }

        /// <summary>
        /// Posts all work to the main thread because it sets properties on visible controls. It is
        /// called from tap handlers that resume after awaits and may not be on that thread.
        /// </summary>
        public void Update()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Picks the avatar in priority order. A non-empty Facebook token wins and shows
                // that account's profile picture. Otherwise a non-empty md5secret counts as logged
                // in and shows the uploaded avatar, or a generic logged-in image when no avatar
                // name is stored. With neither set, the login image is shown.
                if(App.account.facebookToken != "")
                {
                    img.Source = "https://graph.facebook.com/" + App.account.facebookId + "/picture?width=200&height=200";
                }
                else if(App.account.md5secret != "")
                {
                    if(App.account.avatar != "")
                    {
                        // The avatar URL is the configured domain plus the stored avatar name plus
                        // the t timestamp.
                        img.Source = App.config.avatarDomain + App.account.avatar + "?t=" + t.ToString();
                    }
                    else
                    {
                        img.Source = "ui_logined.png";
                    }
                }
                else
                {
                    img.Source = "ui_login.png";
                }

                // An empty verNow means the latest version is unknown, and the label falls through
                // to the up-to-date text. Otherwise any difference from Config.Ver counts as an
                // update, whether the server version is higher or lower.
                if(App.config.verNow != "" && String.Compare(Config.Ver,App.config.verNow) != 0)
                {
                    updateLabel.TextColor = Color.Red;
                    updateLabel.Text = string.Format("本版本{0}　發現新更新{1}", Config.Ver,App.config.verNow);
                }
                else
                {
                    updateLabel.TextColor = Color.FromHex(Config.ColorSub5);
                    updateLabel.Text = string.Format("已經是最新版本{0}",App.config.verNow);
                }

                // The VIP and cache rows are first reset to the non-VIP look, and the branches
                // below override that. Without the reset, a screen that once showed VIP would keep
                // the orange row and hidden cache row after logout or expiry.
                vipLabel.Text = "享受無廣告無限緩存 - 升級VIP";
                vipRow.BackgroundColor = Color.Red;
                affRow.IsVisible = true;
                affLabel.Text = string.Format("獲取無限緩存 - 目前緩存量：{0}",App.config.cacheCnt.ToString());
                
                // The VIP check comes first. While VIP is active the cache branch is skipped, and
                // the cache row is hidden instead.
                if(App.config.accountLite != null && App.config.accountLite.vipExpireTime > Tool.GetTimeNow())
                {
                    // The expiry value is read as seconds since the Unix epoch in UTC and
                    // converted to the device's local time zone before only the short date is
                    // shown. For example, 86400 adds one day to the epoch.
                    DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    time = time.AddSeconds(App.config.accountLite.vipExpireTime).ToLocalTime();
                    if(affRow != null)
                    {
                        affRow.IsVisible = false;
                    }
                    vipLabel.Text = string.Format("VIP權限至 {0}",time.ToShortDateString());
                    vipRow.BackgroundColor = Color.Orange;
                }
                else if(App.config.accountLite != null && App.config.accountLite.cacheExpireTime > Tool.GetTimeNow())
                {
                    DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    time = time.AddSeconds(App.config.accountLite.cacheExpireTime).ToLocalTime();
                    affLabel.Text = string.Format("無限緩存至{0}", time.ToShortDateString());
                }
            });
        }

        /// <summary>
        /// Builds the whole control tree, wires each tap handler to shared App state, and ends with
        /// Update so the dynamic parts are filled in before the page is first shown.
        /// </summary>
        public MenuPage()
        {
            // The page fills the app's page area. The nav bar and scroll view are positioned
            // inside it by absolute coordinates further down.
            WidthRequest = App.PageWidth;
            HeightRequest = App.PageHeight;

            var logo = new Image() { HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.CenterAndExpand, HeightRequest = Config.TopNavHeight * 0.8, Source = ImageSource.FromFile("nav_4.png") };

            // Top bar with the logo and title. It is added to the layout last so it is drawn above
            // the scroll view.
            var nav = new HStack()
            {
                Padding = new Thickness(0f, Config.TopNavPadding, 0f, 0f),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = Config.TopNavHeight,
                WidthRequest = App.Width,
                BackgroundColor = Color.FromHex(Config.ColorSub4),
                Children = 
                    {
                        logo,
                        new SmallLabel() { Text = "設定",TextColor = Color.White, LineBreakMode = LineBreakMode.TailTruncation, Font = Font.SystemFontOfSize(Config.TopNavHeight * 0.3), HorizontalOptions = LayoutOptions.StartAndExpand },
                    }
            };

            // Vertical list that receives every row below in insertion order. Zero spacing leaves
            // gaps to the rows' own margins and the HLine separators.
            var body = new VStack() { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Spacing=0,Padding=0 };

            vipLabel = new MediumLabel() { HorizontalOptions = LayoutOptions.StartAndExpand, HorizontalTextAlignment = TextAlignment.Start, VerticalOptions = LayoutOptions.Center, TextColor = Color.White, Text = "享受無廣告無限緩存 - 升級VIP" };

            vipRow = new HStack() {Padding=5,BackgroundColor= Color.Red,Children = {
                new IconImage { Icon="fa-credit-card" , IconSize = Config.TabNavHeight * 0.5,IconColor = Color.White, HorizontalOptions = LayoutOptions.Start ,VerticalOptions = LayoutOptions.Center ,Margin =new Thickness(10,0) },
                vipLabel,
                new IconImage { Icon="fa-angle-right" ,IconSize = Config.TabNavHeight * 0.4,IconColor = Color.White, HorizontalOptions = LayoutOptions.End ,VerticalOptions = LayoutOptions.Center ,Margin =new Thickness(10,0) },
            }
            };
            // App.root.IsBusy acts as a shared guard against overlapping actions: a tap while it
            // is set is ignored. Users who are not logged in (empty md5secret) get the login
            // popup. Logged-in users are sent to the member page route built from Config.domain
            // and their username. The flag is cleared once the popup push or navigation call
            // returns.
            vipRow.GestureRecognizers.Add(new TapGestureRecognizer(async (v, o) =>
            {
                if (App.root.IsBusy)
                {
                    return;
                }
                App.root.IsBusy = true;
                if (App.account.md5secret == "")
                {
                    await PopupNavigation.PushAsync(new LoginPopup(),false);
                }
                else
                {
                    App.root.NavTo("web@"+Config.domain+"/v1/member.php?username="+App.account.username);
                }
                App.root.IsBusy = false;
            }));
            body.Children.Add(vipRow);

            img = new IImage() {
                WidthRequest = 80,
                HeightRequest = 80,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(10,15),
                Source = "ui_login.png"
            };
            // Tapping the avatar asks logged-out users to log in and stops there. Logged-in users
            // pick a photo, which is uploaded under their username. A null file or an empty path
            // ends the handler without any message.
            img.GestureRecognizers.Add(new TapGestureRecognizer(async (v, o) =>
            {
                if (App.account.md5secret == "")
                {
                    await PopupNavigation.PushAsync(new LoginPopup(),false);
                    return;
                }

                await CrossMedia.Current.Initialize();
                using MediaFile file = await CrossMedia.Current.PickPhotoAsync();
                if(file != null && file.Path.Length > 0)
                {
                    RESULT result = await WebIO.shared.UploadAvatar(App.account.username,file.Path);
                    // The server reply counts as success only when cmd is "OK". In that case args
                    // carries the new avatar name. The order matters: store the name, then refresh
                    // t so the URL changes, then run Update to rebuild the image source, then
                    // persist the account.
                    if(result != null && result.cmd == "OK")
                    {
                        App.account.avatar = result.args;
                        t = Tool.GetTimeNow();
                        Update();
                        App.SaveAccount(true,true);
                    }
                    else
                    {
                        // Any other reply, including a null one, is passed to the message route.
                        // With a null reply the text after the prefix is empty.
                        App.root.NavTo("message@"+result?.args);
                    }
                }
            }));
            body.Children.Add(img);

            // Three icon buttons separated by thin vertical lines. Each one opens the login popup
            // for logged-out users before doing anything else.
            var row = new HStack() { Margin = new Thickness(0,0), Children = {
                new VStack() {Spacing=5, Padding = 3, HorizontalOptions=LayoutOptions.CenterAndExpand, Children = {
                        new IconImage { Icon="fa-list-alt" ,IconSize = Config.TabNavHeight * 0.6,IconColor = Color.FromHex(Config.ColorSub2),HorizontalOptions=LayoutOptions.CenterAndExpand,VerticalOptions=LayoutOptions.End,Margin =new Thickness(10,0) },
                        new SmallLabel { HorizontalOptions=LayoutOptions.CenterAndExpand,HorizontalTextAlignment=TextAlignment.Center,VerticalTextAlignment=TextAlignment.Start,VerticalOptions=LayoutOptions.Start,TextColor = Color.FromHex(Config.ColorSub5), Text="訂單" },
                    },
                    GestureRecognizers =
                    {
                        new TapGestureRecognizer
                        {
                            Command = new Command(async ()=>
                            {
                                if (App.account.md5secret == "")
                                {
                                    await PopupNavigation.PushAsync(new LoginPopup(),false);
                                    return;
                                }
                                // For logged-in users this button only shows a message route; it
                                // performs no other action.
                                App.root.NavTo("message@功能未開放");
                            })
                        },
                    }
                },
                new VLine(1,Color.LightGray) {VerticalOptions = LayoutOptions.Center,HorizontalOptions = LayoutOptions.CenterAndExpand, HeightRequest = Config.TabNavHeight * 0.6 },
                new VStack() {Spacing=5, Padding = 5, HorizontalOptions=LayoutOptions.CenterAndExpand, Children = {
                        new IconImage { Icon="fa-comments" ,IconSize = Config.TabNavHeight * 0.6,IconColor = Color.FromHex(Config.ColorSub2),HorizontalOptions=LayoutOptions.CenterAndExpand,VerticalOptions=LayoutOptions.End,Margin =new Thickness(10,0) },
                        new SmallLabel { HorizontalOptions=LayoutOptions.CenterAndExpand,HorizontalTextAlignment=TextAlignment.Center,VerticalTextAlignment=TextAlignment.Start,VerticalOptions=LayoutOptions.Start,TextColor = Color.FromHex(Config.ColorSub5), Text="聊天" },
                    },
                    GestureRecognizers =
                    {
                        new TapGestureRecognizer
                        {
                            Command = new Command(async ()=>
                            {
                                if (App.account.md5secret == "")
                                {
                                    await PopupNavigation.PushAsync(new LoginPopup(),false);
                                    return;
                                }
                                App.root.NavTo("message@功能未開放");
                            })
                        },
                    }
                },
                new VLine(1,Color.LightGray) {VerticalOptions = LayoutOptions.Center,HorizontalOptions = LayoutOptions.CenterAndExpand, HeightRequest = Config.TabNavHeight * 0.6 },
                new VStack() {Spacing=5, Padding = 5, HorizontalOptions = LayoutOptions.CenterAndExpand, Children = {
                        new IconImage { Icon="fa-bars" ,IconSize = Config.TabNavHeight * 0.6,IconColor = Color.FromHex(Config.ColorSub2),HorizontalOptions=LayoutOptions.CenterAndExpand,VerticalOptions=LayoutOptions.End,Margin =new Thickness(10,0) },
                        new SmallLabel { HorizontalOptions=LayoutOptions.CenterAndExpand,HorizontalTextAlignment=TextAlignment.Center,VerticalTextAlignment=TextAlignment.Start,VerticalOptions=LayoutOptions.Start,TextColor = Color.FromHex(Config.ColorSub5), Text="其他" },
                    },
                    GestureRecognizers =
                    {
                        new TapGestureRecognizer
                        {
                            Command = new Command(async ()=>
                            {
                                if (App.account.md5secret == "")
                                {
                                    await PopupNavigation.PushAsync(new LoginPopup(),false);
                                    return;
                                }
                                // The action sheet returns the chosen button text, and the switch
                                // compares that text against the same two literals. Cancel or a
                                // dismissal matches no case and does nothing.
                                var action = await App.root.DisplayActionSheet ("", "取消", null, "修改頭像","登出帳號");
                                switch (action)
                                {
                                    case "修改頭像":
                                        {
                                            // When another action holds the busy flag, break
                                            // leaves the switch before the flag is touched, so the
                                            // other action keeps ownership of it.
                                            if(App.root.IsBusy)
                                            {
                                                break;
                                            }
                                            App.root.IsBusy = true;
                                            // Same pick, upload and refresh sequence as the avatar
                                            // tap, but inside the busy guard. Here the account is
                                            // saved with SaveAccount(true) instead of
                                            // SaveAccount(true, true).
                                            await CrossMedia.Current.Initialize();
                                            using MediaFile file = await CrossMedia.Current.PickPhotoAsync();
                                            if(file != null && file.Path.Length > 0)
                                            {
                                                RESULT o = await WebIO.shared.UploadAvatar(App.account.username,file.Path);
                                                if(o != null && o.cmd == "OK")
                                                {
                                                    App.account.avatar = o.args;
                                                    t = Tool.GetTimeNow();
                                                    Update();
                                                    App.SaveAccount(true);
                                                }
                                                else
                                                {
                                                    App.root.NavTo("message@"+o?.args);
                                                }
                                            }
                                            // The busy flag is cleared on every path that gets
                                            // past the guard, including a cancelled photo pick.
                                            App.root.IsBusy = false;
                                        }
                                        break;
                                    case "登出帳號":
                                        {
                                            if(App.root.IsBusy)
                                            {
                                                break;
                                            }
                                            App.root.IsBusy = true;
                                            // Logout runs only after the user confirms in the
                                            // dialog.
                                            bool res = await App.root.DisplayAlert("通知", "要登出目前帳號？", "OK", "取消");
                                            if(res)
                                            {
                                                // Clearing these fields to empty strings is how the
                                                // rest of this screen detects a logged-out state,
                                                // because every check compares md5secret or
                                                // facebookToken with "". The config is then fetched
                                                // again before Update, so the VIP and cache rows
                                                // reflect the logged-out config rather than the
                                                // previous account's.
                                                App.account.md5secret = App.account.password = App.account.username = App.account.avatar = App.account.facebookToken = "";
                                                App.config = WebIO.shared.getConfig();
                                                Update();
                                                App.SaveAccount(true);
                                            }
                                            App.root.IsBusy = false;
                                        }
                                        break;
                                }
                            })
                        }
                    }
                },
            } };
            body.Children.Add(row);
            body.Children.Add(new HLine(2,Color.FromHex(Config.ColorSub2)) { Margin = new Thickness(0,3)});
            // The row variable is reused for each plain menu row: it is rebuilt, wired, and added
            // to the body before being reassigned.
            row = new HStack() { Margin = new Thickness(0 , 15) , Children = {
                new IconImage { Icon="fa-facebook-official" , IconSize = Config.TabNavHeight * 0.5,IconColor = Color.FromHex(Config.ColorSub4), HorizontalOptions = LayoutOptions.Start , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0)},
                new MediumLabel() { HorizontalOptions = LayoutOptions.StartAndExpand,HorizontalTextAlignment=TextAlignment.Start, VerticalOptions=LayoutOptions.Center , TextColor = Color.FromHex(Config.ColorSub5), Text = "D5影視台FB" },
                new IconImage { Icon="fa-angle-right" ,IconSize = Config.TabNavHeight * 0.4,IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0) },
            }};
            // Opens the announcement page with action=facebook through the web route.
            row.GestureRecognizers.Add(new TapGestureRecognizer((v, o) =>
            {
                    App.root.NavTo("web@"+App.config.announcePage+"?action=facebook");
            }));
            body.Children.Add(row);
            // Separators under each row are indented by a tenth of the screen width from the left.
            body.Children.Add(new HLine(1,Color.FromHex(Config.ColorSub2)) { Margin = new Thickness(App.Width * 0.1, 0,0,0)});

            // The initial text shows the cache count from the config at construction time. Update
            // rewrites this label later, depending on VIP and cache expiry.
            affLabel = new MediumLabel() { HorizontalOptions = LayoutOptions.StartAndExpand, HorizontalTextAlignment=TextAlignment.Start, VerticalOptions=LayoutOptions.Center, TextColor = Color.FromHex("f8b551"), Text = string.Format("獲取無限緩存 - 目前緩存量：{0}",App.config.cacheCnt.ToString()) };
            // Stored in a field because Update hides this row while VIP is active.
            affRow = new HStack() { Margin = new Thickness(0 , 15) , VerticalOptions = LayoutOptions.Start, Children = {
                    new IconImage { Icon="fa-gift" , IconSize = Config.TabNavHeight * 0.5,IconColor = Color.FromHex(Config.ColorSub4), HorizontalOptions = LayoutOptions.Start , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0)},
                    affLabel,
                    new IconImage { Icon="fa-angle-right" , IconSize = Config.TabNavHeight * 0.4,IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0) },
                }};
            // Opens AffPopup without animation, and does so whatever the login state.
            affRow.GestureRecognizers.Add(new TapGestureRecognizer(async (v, o) => await PopupNavigation.PushAsync(new AffPopup(),false)));
            body.Children.Add(affRow);
            body.Children.Add(new HLine(1,Color.FromHex(Config.ColorSub2)) { Margin = new Thickness(App.Width * 0.1, 0,0,0)});
            row = new HStack() { Margin = new Thickness(0 , 15) , VerticalOptions = LayoutOptions.Start, Children = {
                    new IconImage { Icon="fa-envelope-o" , IconSize = Config.TabNavHeight * 0.5,IconColor = Color.FromHex(Config.ColorSub4), HorizontalOptions = LayoutOptions.Start , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0)},
                    new MediumLabel() { HorizontalOptions = LayoutOptions.StartAndExpand,HorizontalTextAlignment=TextAlignment.Start, VerticalOptions=LayoutOptions.Center, TextColor = Color.FromHex(Config.ColorSub5), Text = "聯絡我們" },
                    new IconImage { Icon="fa-angle-right" , IconSize = Config.TabNavHeight * 0.4,IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0) },
                }};
            // The contact row first shows a dialog asking for the title, episode, and problem
            // details. The email is composed only if the user presses OK.
            row.GestureRecognizers.Add(new TapGestureRecognizer(async (v, o) =>
            {
                bool res = await App.root.DisplayAlert("", "回饋問題時\n留下作品名，集數和問題詳情\n這樣會方便客服更快處理和向你回覆。", "OK", "取消");
                if(res)
                {
                    // The platform LocalIO service composes the email. The app version goes in the
                    // subject, and the account identifier sits between marker lines at the top of
                    // the body so each message can be traced to an account.
                    DependencyService.Get<LocalIO>().SendEmail("查詢事宜" + Config.Ver,
                                                               "-------------\n[#" + App.account.account + "#]\n-------------\n在這下面填寫您的內容：\n", 
                                                               "support@mail.example");
                }
            }));
            body.Children.Add(row);
            body.Children.Add(new HLine(1,Color.FromHex(Config.ColorSub2)) { Margin = new Thickness(App.Width * 0.1, 0,0,0)});

            // Shows "..." only until the constructor's final Update replaces it with the version
            // status.
            updateLabel = new MediumLabel() { HorizontalOptions = LayoutOptions.StartAndExpand, HorizontalTextAlignment=TextAlignment.Start, VerticalOptions=LayoutOptions.Center, TextColor = Color.FromHex(Config.ColorSub5), Text = "..." };
            row = new HStack() { Margin = new Thickness(0 , 15) , VerticalOptions = LayoutOptions.Start, Children = {
                    new IconImage { Icon="fa-download" , IconSize = Config.TabNavHeight * 0.5,IconColor = Color.FromHex(Config.ColorSub4), HorizontalOptions = LayoutOptions.Start , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0)},
                    updateLabel,
                    new IconImage { Icon="fa-angle-right" , IconSize = Config.TabNavHeight * 0.4,IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0) },
                }};
            row.GestureRecognizers.Add(new TapGestureRecognizer(async (v, o) =>
            {
                // Does nothing when the latest version is unknown (empty verNow). As in Update,
                // any mismatch with Config.Ver is treated as an available update.
                if(App.config.verNow != "")
                {
                    if(String.Compare(Config.Ver,App.config.verNow) != 0)
                    {
                        bool res = await App.root.DisplayAlert("", String.Format("發現更新的版本 {0}，要進行更新嗎？",App.config.verNow), "OK", "取消");
                        if(res)
                        {
                            // Accepting the update prompt opens the announcement page with
                            // action=update through the openWeb@MUTE@ route.
                            App.root.NavTo("openWeb@MUTE@"+App.config.announcePage+"?action=update");
                        }
                    }
                    else
                    {
                        await App.root.DisplayAlert("", "目前版本已經是最新版本。", "OK");
                    }
                }
            }));
            body.Children.Add(row);
            body.Children.Add(new HLine(1,Color.FromHex(Config.ColorSub2)) { Margin = new Thickness(App.Width * 0.1, 0,0,0)});

            row = new HStack() { Margin = new Thickness(0 , 15) , VerticalOptions = LayoutOptions.Start, Children = {
                    new IconImage { Icon="fa-question" , IconSize = Config.TabNavHeight * 0.5,IconColor = Color.FromHex(Config.ColorSub4), HorizontalOptions = LayoutOptions.Start , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0)},
                    new MediumLabel() { HorizontalOptions = LayoutOptions.StartAndExpand,HorizontalTextAlignment=TextAlignment.Start, VerticalOptions=LayoutOptions.Center, TextColor = Color.FromHex(Config.ColorSub5), Text = "常見問題" },
                    new IconImage { Icon="fa-angle-right" ,IconSize = Config.TabNavHeight * 0.4,IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0) },
                }};
            row.GestureRecognizers.Add(new TapGestureRecognizer((v, o) =>
            {
                    // Opens the FAQ through the announcement page with action=questions.
                    App.root.NavTo("web@"+App.config.announcePage+"?action=questions");
            }));
            body.Children.Add(row);
            body.Children.Add(new HLine(1,Color.FromHex(Config.ColorSub2)) { Margin = new Thickness(App.Width * 0.1, 0,0,0)});

            row = new HStack() { Margin = new Thickness(0 , 15) , VerticalOptions = LayoutOptions.Start, Children = {
                    new IconImage { Icon="fa-trash-o" , IconSize = Config.TabNavHeight * 0.5,IconColor = Color.FromHex(Config.ColorSub4), HorizontalOptions = LayoutOptions.Start , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0)},
                    new MediumLabel() { HorizontalOptions = LayoutOptions.StartAndExpand,HorizontalTextAlignment=TextAlignment.Start, VerticalOptions=LayoutOptions.Center, TextColor = Color.FromHex(Config.ColorSub5), Text = "清除本地快取" },
                    new IconImage { Icon="fa-angle-right" , IconSize = Config.TabNavHeight * 0.4,IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End , VerticalOptions = LayoutOptions.Center , Margin =new Thickness(10,0) },
                }};
            row.GestureRecognizers.Add(new TapGestureRecognizer(async (v, o) =>
            {
                // The image loader's disk cache is cleared first, then cached JSON files in the
                // directory that LocalIO.GetDir(1, "") returns. The success message is shown once
                // both steps finish.
                await FFImageLoading.ImageService.Instance.InvalidateDiskCacheAsync();
                var rootPath = DependencyService.Get<LocalIO>().GetDir(1, "");
                if (Directory.Exists(rootPath))
                {
                    // Directory.GetFiles lists only the top level of that directory, so subfolders
                    // are left alone.
                    foreach (var file in Directory.GetFiles(rootPath))
                    {
                        System.Console.WriteLine(file);
                        // A path is deleted only when it contains "json" and does not contain
                        // "account", which keeps the stored account data. For example,
                        // account.json is kept, list.json is deleted, and cover.png is kept. The
                        // match is a substring test on the whole path, not an extension check.
                        if (file.IndexOf("account") < 0 && file.IndexOf("json") >= 0)
                        {
                            File.Delete(file);
                        }
                    }
                }
                App.root.NavTo("message@清除本地快取成功");
            }));
            body.Children.Add(row);
            body.Children.Add(new HLine(1,Color.FromHex(Config.ColorSub2)) { Margin = new Thickness(App.Width * 0.1, 0,0,0)});

            // Scroll height is the page height minus the nav bar height, and the body scrolls when
            // its rows exceed that.
            ScrollView scroll = new ScrollView()
            {
                BackgroundColor = Color.White,
                WidthRequest = App.Width,
                HeightRequest = App.PageHeight - Config.TopNavHeight,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = body
            };
            // The scroll view starts just below the nav bar's padding plus height. The nav bar is
            // added after it so it is drawn on top at the origin.
            Children.Add(scroll,new Point(0,Config.TopNavPadding + Config.TopNavHeight));
            Children.Add(nav,new Point(0,0));

            // Fills the avatar, version, VIP, and cache views from the current state. Until this
            // runs they keep their constructor defaults.
            Update();
        }
    }
}
