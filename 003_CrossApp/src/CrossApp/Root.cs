/*
 * The app's root page builds its whole view tree on the first size allocation and then routes
 * navigation requests through NavTo. OnSizeAllocated refreshes App.Width, App.Height and the page
 * size on every call, but builds content only once. It stops early with a text label when config
 * is missing, or with a visitor view when location contains NA. NavTo accepts either a plain page
 * name or a command of the form cmd@arg@arg. A page name swaps the visible page through ChangeView
 * and highlights one bottom-tab button; a command opens a pop-up, toast, alert, browser or web
 * view. SetBusy's isTapped flag blocks navigation that is not forced, and lastLink suppresses
 * repeats of the same link. Init runs after the build to request storage permission, show a
 * pending announcement and open a full-screen ad.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Runtime.InteropServices;

using Newtonsoft.Json;
using Realms;
using FormsPlugin.Iconize;
using Forms9Patch;
using Acr.UserDialogs;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace CrossApp
{
    public class Root : IPage
    {
        public AbsoluteLayout MainStack;
        /// <summary>
        /// isTapped follows the busy state set by SetBusy and makes NavTo drop links that are not
        /// forced; isClicked is true only while a NavTo call runs.
        /// </summary>
        public bool isTapped,isClicked;
        /// <summary>
        /// Guards the one-time build in OnSizeAllocated, which the framework can call many times.
        /// </summary>
        bool isInit;
        /// <summary>
        /// Set only when NavTo lands on a tab page; OnBackPressed uses it to choose between
        /// returning to the last page and asking to quit.
        /// </summary>
        bool isInRoot;
        NavButtonStack nav_1, nav_2, nav_3, nav_4, nav_5;
        HStack BottomNavStack;

       
        public MenuPage menuPage;
        public HomePage homePage;
        public DetailPage detailPage;
        public ShopPage shopPage;
        public CatalogPage catalogPage;
        public LocalPage localPage;
        public FullScreenMask screenMask;
        public BusyBox busyBox;
        public PictureBox pictureBox;
        /// <summary>
        /// Last link NavTo handled. Command links and the list, shows, dramas and menu cases reset
        /// it so they can repeat, which leaves album, new, the local group and unknown links
        /// deduplicated.
        /// </summary>
        string lastLink = "";
        public Root()
        {
            BackgroundColor = Color.FromHex("F0F0F0");
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            App.Width = width;
            App.Height = height;
            // The page area excludes the bottom tab bar.
            App.PageHeight = App.Height - Config.TabNavHeight;
            App.PageWidth = App.Width;
            if (isInit == true) return;
            isInit = true;
           

            MainStack = new AbsoluteLayout
            {
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Content = MainStack;
            
            bool needUpdateData = false;
            App.InitAccount();
            App.config = WebIO.shared.getConfig(needUpdateData);
            if(App.config == null){
                MainStack.Children.Add(new Label
                {
                    WidthRequest = App.PageWidth,HeightRequest = App.PageHeight,
                    HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand,XAlign = TextAlignment.Center,YAlign = TextAlignment.Center,
                    TextColor = Color.Black,
                    Text = "無法連接至伺服器\n可能伺服器正在維護\n或者連線中斷。"
                },new Point(0,0));
                return;
            }
            // A location containing NA sets App.isLocked, which makes OnBackPressed ignore every
            // back press, and shows only the visitor view.
            if(App.config!=null && App.config.location.IndexOf("NA")>=0){
                App.isLocked = true;
                this.MainStack.Children.Add(new VisitorD(),new Point(0,0));
                return;
            }
            // If the server's account record is missing, has an empty secret or has a secret
            // different from the stored one, the local login fields are cleared.
            if (App.config.accountLite == null ||App.config.accountLite.md5secret == "" || String.Compare(App.config.accountLite.md5secret, App.account.md5secret) != 0 ){
                
                App.account.avatar = App.account.username = App.account.password = App.account.md5secret = "";
            }
            App.PreloadFullScreenAdEx();

            // Each tab takes a fifth of the width. The icon numbers do not follow the field order;
            // as wired below, nav_1 is local, nav_2 dramas, nav_3 new, nav_4 shows and nav_5 menu.
            nav_1 = new NavButtonStack(App.Width * 0.2, Config.TabNavHeight, "nav_5.png");
            nav_2 = new NavButtonStack(App.Width * 0.2, Config.TabNavHeight, "nav_3.png");
            nav_3 = new NavButtonStack(App.Width * 0.2, Config.TabNavHeight, "nav_1.png");
            nav_4 = new NavButtonStack(App.Width * 0.2, Config.TabNavHeight, "nav_2.png");
            nav_5 = new NavButtonStack(App.Width * 0.2, Config.TabNavHeight, "nav_4.png");

            nav_1.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    NavTo("local");

                })
            });
            nav_2.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    NavTo("dramas");

                })
            });
            nav_3.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    NavTo("new");
                })
            });
            nav_4.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    NavTo("shows");
                })
            });
            nav_5.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    NavTo("menu");
                })
            });
            BottomNavStack = new HStack
            {
                BackgroundColor = Color.FromHex("1f2a32"),
                Children = { nav_1, nav_2, nav_3, nav_4, nav_5 }
            };

            menuPage = new MenuPage()
            {
                IsVisible = false,
                WidthRequest = App.PageWidth,HeightRequest = App.PageHeight
            };
            // localPage is the only page not created hidden, so it stays in view when no page is
            // restored.
            localPage = new LocalPage()
            {
                WidthRequest = App.PageWidth, HeightRequest = App.PageHeight
            };
            homePage = new HomePage()
            {
                IsVisible = false, 
                WidthRequest = App.PageWidth, HeightRequest = App.PageHeight
            };
            catalogPage = new CatalogPage()
            {
                IsVisible = false,
                WidthRequest = App.PageWidth, HeightRequest = App.PageHeight
            };
            detailPage = new DetailPage()
            {
                IsVisible = false,
                WidthRequest = App.PageWidth, HeightRequest = App.PageHeight
            };
            shopPage = new ShopPage()
            {
                IsVisible = false,
                WidthRequest = App.PageWidth, HeightRequest = App.PageHeight
            };
            screenMask = new FullScreenMask();
            busyBox = new BusyBox(App.PageWidth*1.1,App.PageHeight * 0.4);
            // A rest Y of 1.5 × page height keeps the picture box below the page area until _Show
            // slides it in.
            pictureBox = new PictureBox(App.PageWidth * 0.05, App.PageHeight * 1.5);
            // Later children are drawn over earlier ones, so this order sets the stacking: pages,
            // tab bar, picture box, mask, and the busy box on top.
            MainStack.Children.Add(menuPage, new Point(0, 0));
            MainStack.Children.Add(localPage, new Point(0, 0));
            MainStack.Children.Add(homePage, new Point(0, 0));
            MainStack.Children.Add(catalogPage, new Point(0, 0));
            MainStack.Children.Add(detailPage, new Point(0, 0));
            MainStack.Children.Add(shopPage, new Point(0, 0));
            MainStack.Children.Add(BottomNavStack, new Point(0, App.Height - Config.TabNavHeight));
            MainStack.Children.Add(pictureBox, new Point(pictureBox.InitX,pictureBox.InitY));

            MainStack.Children.Add(screenMask, new Point(0, 0));
            MainStack.Children.Add(busyBox,new Point(busyBox.InitX,busyBox.InitY));

            // An update marker in location opens the announcement page with an update action as a
            // web popup. Otherwise the saved page is restored; an empty lastPage makes NavTo
            // return at once, leaving localPage visible.
            if (App.config.location.IndexOf("update") >= 0)
            {
                NavTo("web@" + App.config.announcePage+"?action=update",false);
                
            }
            else
            {
                NavTo(App.account.lastPage, false);
            }
            // Init runs only until its first delay before returning, so the rest of its work
            // happens after this method ends.
            Init();
        }

        /// <summary>
        /// The mask and isTapped follow res on every call. The busy box is animated only when its
        /// visibility differs from res, so a repeated call does not replay the animation. The
        /// method does nothing before OnSizeAllocated has built the views.
        /// </summary>
        public void SetBusy(bool res, bool withAd = false)
        {
            if (screenMask == null || busyBox == null) return;
            isTapped = res;
            screenMask.IsVisible = res;
            if (busyBox.IsVisible == res) return;
            busyBox._Show(res);
        }

        /// <summary>
        /// All six pages are hidden first and the requested one is shown last, so the requested
        /// page stays shown even though it is also in the list.
        /// </summary>
        public void ChangeView(ViewInterface view)
        {
            homePage._Show(false);
            catalogPage._Show(false);
            detailPage._Show(false);
            shopPage._Show(false);
            localPage._Show(false);
            menuPage._Show(false);
            view._Show(true);

        }
        /// <summary>
        /// info is matched by substring. MUTE or AD open the browser at once, and AD also reports
        /// the URL through sendError. MUST shows a fixed notice before opening. Any other text
        /// becomes the prompt, and the browser opens only if the user confirms. Callers do not wait
        /// for the dialog.
        /// </summary>
        public async void OpenWeb(string info,string url){
            if(info.IndexOf("MUTE")>=0 || info.IndexOf("AD")>=0){
                DependencyService.Get<LocalIO>().OpenWebBrowser(url);
                if(info.IndexOf("AD")>=0) WebIO.shared.sendError("AD="+url);
            }
            else if(info.IndexOf("MUST")>=0){
                await App.root.DisplayAlert("通知","有一則新消息公告","OK");
                DependencyService.Get<LocalIO>().OpenWebBrowser(url);
            }
            else{
                if(await App.root.DisplayAlert("通知",info,"OK","取消")){
                    DependencyService.Get<LocalIO>().OpenWebBrowser(url);
                }
            }
        }
        public void NavTo(string link, bool mustShow = false)
        {
            // A busy screen blocks ordinary navigation; mustShow bypasses both this block and the
            // empty-link check below.
            if (!mustShow && isTapped) return;
            isClicked = true;
            if (!mustShow)
            {
                if (link == null || link == "")
                {

                    return;
                }
            }
            // A repeat of the previous link does nothing. For example, a second tap on the new tab
            // is ignored, while dramas resets lastLink and reloads on every tap.
            if (String.Compare(lastLink, link) == 0) return;
            lastLink = link;
            // Set again only by tab-page cases, so album, commands and unknown links leave the
            // back button in return-to-last-page mode.
            isInRoot = false;
            try{
            if (link.IndexOf("@") >= 0)
            {
                // The link is split on '@' into the command (args[0]) and its arguments. For
                // example, "message@Saved@2000" shows a 2-second toast. A missing argument throws
                // IndexOutOfRangeException, which the catch below handles.
                string[] args = link.Split('@');
                string cmd = args[0];
                switch (cmd)
                {
                    case "pictureBox":
                        lastLink = "";
                        if (pictureBox == null) break;
                        pictureBox.Load(args[1],args[2].Replace("*","@"));
                        pictureBox._Show(true);
                        break;
                    case "openWeb":
                        lastLink = "";
                        OpenWeb(args[1],args[2]);
                        break;
                    case "message":
                        lastLink = "";
                        // Duration defaults to 4000 ms and is replaced by a third part parsed with
                        // Convert.ToInt32; a non-numeric part throws FormatException, which the
                        // catch below handles.
                        int duration = 4000;
                        if (args.Length >= 3) duration = Convert.ToInt32(args[2]);
                        ToastConfig tc = new ToastConfig(args[1]);
                        tc.BackgroundColor=System.Drawing.Color.FromArgb(255, 213, 62);
                        tc.Duration=TimeSpan.FromMilliseconds(duration);
                        tc.Position = ToastPosition.Bottom;
                        UserDialogs.Instance.Toast(tc);
                        break;
                    case "alert":
                        lastLink = "";
                        // The discard starts the alert without awaiting it, because NavTo is
                        // synchronous.
                        _ = App.root.DisplayAlert("通知", args[1], "OK");
                        break;
                    
                    case "web":
                        lastLink = "";
                        // PushAsync is not awaited, so NavTo returns before the popup appears.
                        Rg.Plugins.Popup.Services.PopupNavigation.PushAsync(new WebPopup(args[1]),false);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (link)
                {
                    case "album":
                        // debugPoint goes into the error report below, showing whether ChangeView
                        // finished before a failure.
                        App.debugPoint = 90;
                        this.ChangeView(detailPage);
                        App.debugPoint = 99;

                        break;
                    case "favourite":
                    case "history":
                    case "cache":
                    case "local":
                        isInRoot = true;
                        nav_1.Click();
                        nav_2.Unclick();
                        nav_3.Unclick();
                        nav_4.Unclick();
                        nav_5.Unclick();
                        this.ChangeView(localPage);
                        // favourite, cache and history set gotoPageIndex to 0, 1 and 2 before
                        // Showed runs; plain local keeps the previous index.
                        if (link == "favourite")
                            localPage.gotoPageIndex = 0;
                        else if (link == "cache")
                            localPage.gotoPageIndex = 1;
                        else if (link == "history")
                            localPage.gotoPageIndex = 2;
                        localPage.Showed();
                        // lastPage is where the back button returns to and where the next launch
                        // starts.
                        App.account.lastPage = link;
                        break;
                    case "new":
                        isInRoot = true;
                        nav_3.Click();
                        nav_1.Unclick();
                        nav_2.Unclick();
                        nav_4.Unclick();
                        nav_5.Unclick();
                        this.ChangeView(homePage);
                        homePage.Showed();
                        App.account.lastPage = link;
                        break;
                    case "list":
                        lastLink = "";
                        isInRoot = true;
                        // list shares the nav_2 highlight with dramas but loads the catalog with
                        // the account's saved sort argument instead of a fixed one.
                        nav_2.Click();
                        nav_1.Unclick();
                        nav_3.Unclick();
                        nav_4.Unclick();
                        nav_5.Unclick();
                        this.ChangeView(catalogPage);
                        catalogPage.Showed(App.account.defaultSort, App.account.defaultSortArg); 
                        App.account.lastPage = link;
                        break;
                    case "shows":
                        lastLink = "";
                        isInRoot = true;
                        nav_4.Click();
                        nav_1.Unclick();
                        nav_3.Unclick();
                        nav_2.Unclick();
                        nav_5.Unclick();
                        this.ChangeView(catalogPage);
                        // Same catalog page as dramas, but with a different fixed category
                        // argument.
                        catalogPage.Showed(App.account.defaultSort, "綜");
                        App.account.lastPage = link;
                        break;
                    case "dramas":
                        lastLink = "";
                        isInRoot = true;
                        nav_2.Click();
                        nav_1.Unclick();
                        nav_3.Unclick();
                        nav_4.Unclick();
                        nav_5.Unclick();
                        this.ChangeView(catalogPage);
                        catalogPage.Showed(App.account.defaultSort, "劇");
                        App.account.lastPage = link;
                        break;
                    case "menu":
                        lastLink = "";
                        isInRoot = true;
                        nav_5.Click();
                        nav_1.Unclick();
                        nav_2.Unclick();
                        nav_3.Unclick();
                        nav_4.Unclick();
                        this.ChangeView(menuPage);
                        App.account.lastPage = link;
                        break;
                    default:
                        break;
                }

            }
            }
            catch(Exception e){
                // Any routing failure is logged and reported with the link and the last
                // debugPoint; isClicked is still reset afterwards.
                Console.WriteLine("[ERROR]"+e.Message);
                WebIO.shared.sendError("error=Navto_"+e.Message+"_NAV_"+link+"_DEBUG_"+App.debugPoint);
            }
            isClicked = false;
        }
        /// <summary>
        /// Starts after a 2 s delay. The rationale alert appears only when the platform asks for
        /// it, and a request result that lacks Storage keeps the earlier status. After the
        /// permission step, a 3 s delay comes before the preloaded full-screen ad opens.
        /// </summary>
        public async void Init()
        {
            
            await Task.Delay(2000);
            var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
            if (storageStatus != PermissionStatus.Granted)
            {
                if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Storage))
                {
                    await App.root.DisplayAlert("通知", "本程式需要獲得讀寫文件權限", "OK");
                }
                var permissionResults = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);
                if (permissionResults.ContainsKey(Permission.Storage))
                {
                    storageStatus = permissionResults[Permission.Storage];
                }
            }
            if (storageStatus != PermissionStatus.Granted)
            {
                await App.root.DisplayAlert("通知", "本程式將無法正常使用，因無法獲得讀寫文件權限\n請至系統設定開啟本程式權限", "OK");
            }
            try
            {
                // A server announcement number different from the one last read opens the
                // announcement with mustShow, so a busy screen cannot block it; the number is then
                // recorded so the announcement shows only once.
                if (App.config != null && App.account.announceRead != App.config.serverAnnounceNum)
                {
                    NavTo(App.config.serverAnnounce,true);
                    App.account.announceRead = App.config.serverAnnounceNum;
                }
            }catch(Exception e){
                Console.WriteLine("[ERROR]"+e.Message);
                WebIO.shared.sendError("error=GetAnnounce_"+e.Message);
            }
            await Task.Delay(3000);
            App.OpenFullScreenAdEx();    
        }
        

        /// <summary>
        /// Off a tab page, back returns to App.account.lastPage; on a tab page it asks for
        /// confirmation before closing the app.
        /// </summary>
        public async Task<bool> OnBackPressed()
        {
			if (App.isIgnoreBackPress || App.isLocked) return true;
            
            if (!isInRoot){
                NavTo(App.account.lastPage, false);
                return false;
            }
            if (await this.DisplayAlert("D5影視台", "確定退出程式嗎？", "OK", "取消"))
            {
                // Every cache entry is cancelled. Entries whose percent is -99 are removed, and i
                // is decremented so the entry shifted into slot i is not skipped.
                for(int i=0;i<App.account.caches.Count;i++){
                    var cc = App.account.caches[i];
                    cc.Cancel();
                    
                    if(cc.percent==-99){
                            App.account.caches.RemoveAt(i);
                            i--;
                    }
                }
                // The account is saved before the app is closed so that lastPage and the trimmed
                // cache list persist.
                App.SaveAccount(true, false);
                DependencyService.Get<LocalIO>().CloseApp();
                return true;
            }
            return false;
        }
    }
}
