/*
 * Builds the cache, history and favourites screens, where each screen lists rows drawn from the
 * collections under App.account. Offline rows are bound to Cache objects. A tap on one opens an
 * action sheet that can play the downloaded parts, download them again, or delete the cache and
 * save the account. CacheContentView redraws its rows from a one-second timer. It rebuilds them
 * when the page or the cache count changes, and otherwise only refreshes their status text.
 * History and favourite rows are bound to Drama objects. A tap on one loads the album through
 * WebIO.shared when its code differs from App.DetailCodeNow, then navigates to the album page.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Threading;
using System.Xml.Linq;
using Plugin.Media;
using PCLStorage;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Newtonsoft.Json;

namespace CrossApp
{
    /// <summary>
    /// A row for one cached video: a poster, a label and a menu icon. Its BindingContext must be a
    /// Cache, because both the tap handler and _Show cast it to Cache.
    /// </summary>
    public class ListCell_OfflineVideoList : HStack, ViewInterface
    {
        IImage poster;
        SmallLabel l;
        /// <summary>
        /// The name and image only seed the row. The label text is replaced later by _Show, which
        /// reads the bound Cache.
        /// </summary>
        public ListCell_OfflineVideoList(string name,string image)
        {
            this.Margin = new Thickness(5, 1);
            this.VerticalOptions = LayoutOptions.Start;
            this.HorizontalOptions = LayoutOptions.FillAndExpand;

            poster = new IImage { VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.Start, HeightRequest = 50, WidthRequest = 50, Margin = new Thickness(10, 5), Source = image, Aspect = Aspect.Fill };
            l = new SmallLabel { Text = name, VerticalOptions = LayoutOptions.CenterAndExpand, VerticalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start, YAlign = TextAlignment.Center, XAlign = TextAlignment.Start, FontAttributes = FontAttributes.None, TextColor = Color.FromHex(Config.ColorSub5) };


            // The menu depends on the Cache's state. A finished download offers play, download
            // again and delete; an unfinished one offers only download again and delete.
            var tapGestureRecognizer = new TapGestureRecognizer() {
                Command = new Command(async () => {
                    Cache o = (Cache)this.BindingContext;
                    // A row with no bound Cache does nothing when tapped.
                    if (o != null) {
                        
                        if (o.isFinished) {
                            string[] menus = { "〉播放影片", "〉重新下載", "〉刪除緩存" };
                            string action = await App.root.DisplayActionSheet("通知", "取消", null, menus);
                            // The chosen action is matched by its exact menu text, so the texts
                            // compared below must stay identical to the entries in menus.
                            if (action != null && action != "取消") {
                                if (action == "〉播放影片") {
                                    // The player reads its episode, title and album code from
                                    // these App fields, so they are set before StartPlayer is
                                    // called. playerEP is chapter + 1, so chapter 0 is shown as
                                    // episode 1.
                                    App.playerPartNow = 0;
                                    App.playerEP = o.chapter + 1;
                                    App.DetailCodeNow = o.code;
                                    App.playerTitle = o.title + " - " + App.playerEP;
                                    // Records this chapter as the last one played for the album
                                    // code. The indexer adds the key or overwrites it.
                                    App.account.playRecords[o.code] = o.chapter.ToString();
                                    Video v = new Video();
                                    // Rebuilds the part list from local file names of the form
                                    // code_chapter_seq. For example, totalSeq = 3 with code "A"
                                    // and chapter 2 gives parts A_2_0, A_2_1 and A_2_2, in
                                    // sequence order.
                                    for (int i = 0; i < o.totalSeq; i++) {
                                        var path = DependencyService.Get<LocalIO>().GetDir(1, o.code + "_" + o.chapter + "_" + i);
                                        var f = new VideoFile() { seq = i, furl = path };
                                        v.files.Add(f);
                                    }
                                    App.playerVideo = v;
                                    DependencyService.Get<LocalIO>().StartPlayer();
                                }
                                else if (action == "〉重新下載") {
                                    // The finished branch does not call ApplyBindings after
                                    // downloading again, unlike the unfinished branch. The status
                                    // text still updates on the next timer tick through _Show.
                                    o.Redownload();
                                }
                                else if (action == "〉刪除緩存") {
                                    var answer = await App.root.DisplayAlert("通知", "刪除這個緩存文件？", "OK", "取消");
                                    if (answer) {
                                        // The download is cancelled before the Cache is removed
                                        // from the account and the account is saved. Removing it
                                        // changes caches.Count, which makes the next timer tick
                                        // rebuild the list.
                                        o.Cancel();
                                        App.account.caches.Remove(o);
                                        App.SaveAccount();
                                    }
                                }
                            }
                        }
                        else {
                            string[] menus = { "〉重新下載", "〉刪除緩存" };
                            string action = await App.root.DisplayActionSheet("通知", "取消", null, menus);
                            if (action != null && action != "取消") {
                                
                                if (action == "〉重新下載") {
                                    o.Redownload();
                                    // ApplyBindings re-applies this row's bindings right after the
                                    // download restarts.
                                    this.ApplyBindings();
                                }
                                else if (action == "〉刪除緩存") {
                                    var answer = await App.root.DisplayAlert("通知", "刪除這個緩存文件？", "OK", "取消");
                                    if (answer) {
                                        o.Cancel();
                                        App.account.caches.Remove(o);
                                        App.SaveAccount();
                                    }
                                }
                            }
                        }
                    }
                    return;
                })
            };

            this.Children.Add(poster);
            this.Children.Add(l);
            this.Children.Add(new IconImage { Icon = "fa-bars", IconSize = Config.TabNavHeight * 0.4, IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(10, 0) });
            this.GestureRecognizers.Add(tapGestureRecognizer);
        }
        
        /// <summary>
        /// Sets the second line of the label from the bound Cache. The show argument is not read.
        /// The checks run in a fixed order, and the first match wins: finished, then percent below
        /// zero, then no downloads, then paused, then a totalSeq of 999.
        /// </summary>
        public void _Show(bool show)
        {
            var o = (Cache)this.BindingContext;
            if (o != null) {
                var s = "";
                if (o.isFinished)
                    s = "可以離線觀看";
                else if (o.percent < 0)
                    s = "準備連接中，會花一些時間";
                else if(o.GetDownloadsCount() == 0)
                    s = "重新下載";
                else if (o.isPause)
                    s = "暫停下載";
                else if (o.totalSeq == 999)
                    s = "出錯，需重重新緩存";
                else {
                    // This branch shows the total size followed by the progress percentage from
                    // GetProgress.
                    var pp = o.GetProgress();
                    // totalSize is divided by 1024 twice to give megabytes. For example, 52428800
                    // gives "50MB - 正在緩存中 - " followed by the percentage and " %".
                    s = o.totalSize / 1024 / 1024 + "MB - 正在緩存中 - " + pp + " %";
                    // isFinished is checked again after GetProgress. If it is now set, the
                    // finished text replaces the progress text.
                    if (o.isFinished)
                        s = "可以離線觀看";
                }
                // The first span holds the bold title and episode name. The second span, after a
                // line break, holds the status in black.
                FormattedString fs = new FormattedString();
                fs.Spans.Add(new Span { Text = o.title + " - " + o._epName, ForegroundColor = Color.FromHex(Config.ColorSub5), FontAttributes = FontAttributes.Bold });
                fs.Spans.Add(new Span { Text = "\r\n" + s, ForegroundColor = Color.Black, FontAttributes = FontAttributes.None });
                l.FormattedText = fs;

            }
        }
    }

    /// <summary>
    /// Shows the offline caches five per page, under ten numbered page tabs and a note that
    /// includes the cache folder path.
    /// </summary>
    public class CacheContentView : ContentView
    {
        VStack cachesStack;
        HStack pageStack;
        VStack mainStack;
        /// <summary>
        /// pageOld and oldTotalCachesCnt start at -1, so they can never match on the first timer
        /// tick, and the list is always built then.
        /// </summary>
        int pageNow = 0;
        int pageOld = -1;
        int itemPerPage = 5;
        int oldTotalCachesCnt = -1;
        public CacheContentView()
        {
            cachesStack = new VStack { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Padding = 0, Margin = 0 };


            SegmentedTabControl tabControl = new SegmentedTabControl {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(5),
                UnselectedSegmentTextColor = Color.Gray,
                BackgroundColor = Color.FromHex(Config.ColorSub2),
                Padding = new Thickness(3)
            };
            
            // Creates ten tabs labelled "01" to "10". Tab index i selects page i, which holds
            // caches i*5 to i*5+4, so at most 50 caches can be reached.
            for (int i = 1; i < 11; i++)
            {
                tabControl.Children.Add(new SmallLabel
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    XAlign = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = string.Format("{0:00}", (i)),
                });
            }
            tabControl.SelectedSegment = 0;
            // The tap only stores the page index and shows a one-second toast. The rows are
            // swapped on the next timer tick, when pageNow no longer equals pageOld.
            tabControl.ItemTapped += (s, i) =>
            {
                pageNow = i;
                Acr.UserDialogs.ToastConfig cfg = new Acr.UserDialogs.ToastConfig(string.Format("跳至緩存第 {0} 頁", (pageNow + 1).ToString()))
                {
                    BackgroundColor = System.Drawing.Color.FromArgb(255, 213, 62),
                    Duration = TimeSpan.FromMilliseconds(1000),//持续时间
                    Position = Acr.UserDialogs.ToastPosition.Bottom//位置
                };
                Acr.UserDialogs.UserDialogs.Instance.Toast(cfg);
            };

            // GetDir with an empty name is used only to show the folder path in the note below.
            var dir = DependencyService.Get<LocalIO>().GetDir(1, "");

            mainStack = new VStack()
            {
                HeightRequest = App.Height * 2.0,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    cachesStack,
                    tabControl,
                    new SmallLabel
                    {
                        Margin = new Thickness(5),
                        VerticalOptions = LayoutOptions.End,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        Text = "緩存下載時需要一直打開本程式至完成\n退出程式會令緩存進程被系統中斷而重新開始\n當下載好慢,可試其他分流/刪掉重新緩存/耐心等待\n緩存文件夾位置:"+dir,
                        XAlign = TextAlignment.Center,
                        YAlign = TextAlignment.Center
                    }
                }
            };
            this.Content = mainStack;

            // Starts the per-second refresh. TimerCallback returns true, so the timer keeps
            // running for as long as the app runs.
            Device.StartTimer(TimeSpan.FromSeconds(1), TimerCallback);
        }
        /// <summary>
        /// The timer callback may not run on the UI thread, so all work on the layout is posted to
        /// the main thread.
        /// </summary>
        bool TimerCallback()
        {
            Device.BeginInvokeOnMainThread(() => {
                // Refreshes only while no video is playing and the local page is visible with
                // pageIndex 1. Otherwise the tick does nothing.
                if (!App.isPlaying && App.root.localPage.IsVisible && App.root.localPage.pageIndex == 1)
                {
                    // There are two paths. A change of page or of cache count rebuilds the rows;
                    // otherwise the existing rows only refresh their text.
                    if (pageOld != pageNow || oldTotalCachesCnt != App.account.caches.Count)
                    {
                        oldTotalCachesCnt = App.account.caches.Count;
                        // The old rows are dropped and new rows are created. New rows show only
                        // the cache title until the next tick calls _Show on them.
                        cachesStack.Children.Clear();
                        if (App.account.caches.Count > 0)
                        {
                            // pageOld is updated only when there is at least one cache. With an
                            // empty list, every tick takes the rebuild path again and clears the
                            // stack.
                            pageOld = pageNow;

                            
                            for (int i = 0; i < App.account.caches.Count; i++)
                            {
                                // Keeps the indices on the current page. For example, pageNow = 2
                                // keeps indices 10 to 14. A page past the end of the list shows no
                                // rows.
                                if (i >= (pageNow * itemPerPage) && i < (pageNow * itemPerPage + itemPerPage))
                                {
                                    ListCell_OfflineVideoList cell = new ListCell_OfflineVideoList(App.account.caches[i].title, App.account.caches[i].img);
                                    // The Cache instance itself is bound to the row, so changes to
                                    // it show up when _Show next runs.
                                    cell.BindingContext = App.account.caches[i];
                                    cachesStack.Children.Add(cell);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Calls _Show on each row, so download progress is refreshed about once a
                        // second.
                        for (int i = 0; i < cachesStack.Children.Count; i++)
                        {
                            if (cachesStack.Children[i] is ListCell_OfflineVideoList)
                            {
                                ((ListCell_OfflineVideoList)cachesStack.Children[i])._Show(true);
                            }
                        }
                    }
                }
            });
            return true;
        }
    }

    /// <summary>
    /// A recycled list row for one watch-history entry. It shows the poster, the title and the memo
    /// after "看到", and a tap opens that album.
    /// </summary>
    public class HistoryCell : ViewCell
    {
        bool visible = false;

        /// <summary>
        /// _code holds the album code of the bound Drama. The tap handler compares it with
        /// App.DetailCodeNow, and it also prevents redrawing when the same item is bound again.
        /// </summary>
        string _code = "";
        HStack mainStack;
        public HistoryCell()
        {
            IImage poster = new IImage { VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.Start, HeightRequest = 50, WidthRequest = 50, Margin = new Thickness(10, 5), Aspect = Aspect.Fill };
            MediumLabel l = new MediumLabel { VerticalOptions = LayoutOptions.CenterAndExpand, VerticalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start, YAlign = TextAlignment.Center, XAlign = TextAlignment.Start, FontAttributes = FontAttributes.None, TextColor = Color.FromHex(Config.ColorSub5) };
            
            mainStack = new HStack
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.Width,
                Children =
                {
                        poster,
                        l,
                        new IconImage { Icon = "fa-angle-right", IconSize = Config.TabNavHeight * 0.4, IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(10,0) }
                }
                
            };
            var tapGestureRecognizer = new TapGestureRecognizer() {
                Command = new Command(async () => {
                    try {
                        // If the album is already the one held in App.detailAlbum, the handler
                        // skips the network fetch and only navigates back to it.
                        if (string.Compare(App.DetailCodeNow, _code) != 0) {
                            // The busy indicator covers the getAlbum request. detailAlbum is
                            // cleared first, so a failed load leaves null rather than the previous
                            // album.
                            App.root.SetBusy(true);
                            App.detailAlbum = null;
                            App.detailAlbum = await WebIO.shared.getAlbum(_code);
                            App.root.SetBusy(false);
                            // A null album means the load failed. The handler shows the connection
                            // message and returns, leaving App.DetailCodeNow unchanged.
                            if (App.detailAlbum == null) {
                                App.root.NavTo("message@無法連接至伺服器\n可能伺服器正在維護\n或者連線中斷。@4000");
                                return;
                            }
                            // DetailCodeNow is set only after a successful load. The title is set
                            // before navigation, and Update and AfterNav run after it.
                            App.DetailCodeNow = _code;
                            App.root.detailPage.title.Text = App.detailAlbum.titleEx;
                            App.root.NavTo("album", false);
                            App.root.detailPage.Update();
                            App.root.detailPage.AfterNav();
                        }
                        else {
                            App.root.NavTo("album", false);
                            App.root.detailPage.AfterNav();
                        }
                    }
                    catch (Exception ex) {
                        Console.WriteLine("[ERROR]" + ex.Message);
                        WebIO.shared.sendError("error=CellAlbumClick_" + ex.Message);
                    }
                })
            };
            mainStack.GestureRecognizers.Add(tapGestureRecognizer);
            // RecycleElement reuses cells, so the poster and text are set here whenever the bound
            // item changes, not in the constructor. A row is redrawn only when the new item's code
            // differs from _code.
            this.BindingContextChanged += (object sender, EventArgs e) =>
            {
                var o = (Drama)this.BindingContext;
                if (o != null && _code != o.code) {
                    _code = o.code;
                    poster.Source = o.poster_s.img;
                    l.Text = o.titleEx + "\r\n" + "看到" + o.memo;
                }
            };
            // The gesture is attached to mainStack, the cell's view, so the whole row responds to
            // taps.
            this.View = mainStack;
        }
    }

    /// <summary>
    /// Lists App.account.history with one HistoryCell per entry.
    /// </summary>
    public class HistoryContentView : ContentView
    {
        public HistoryContentView()
        {
            // The list is bound directly to App.account.history, so what appears depends on that
            // collection's change notifications.
            var mainList = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                SeparatorVisibility = SeparatorVisibility.Default,
                SeparatorColor = Color.FromHex(Config.ColorSub2),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(HistoryCell)),
                ItemsSource = App.account.history
            };
            // Selection is cleared on every tap, so rows do not stay highlighted. Album navigation
            // happens in the cell's own gesture instead.
            mainList.ItemTapped += (object sender, ItemTappedEventArgs e) => {
                mainList.SelectedItem = null;
            };
            this.Content = mainList;
        }

    }

    /// <summary>
    /// A recycled list row for one favourite entry. It matches HistoryCell, except that the title
    /// and memo go in two separate labels, with the memo cut off at the end if too long.
    /// </summary>
    public class FavouriteCell : ViewCell
    {
        bool visible = false;
        
        string _code = "";
        HStack mainStack;
        public FavouriteCell()
        {
            IImage poster = new IImage { VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.Start, HeightRequest = 50, WidthRequest = 50, Margin = new Thickness(10, 2), Aspect = Aspect.Fill };
            MediumLabel l = new MediumLabel { VerticalOptions = LayoutOptions.CenterAndExpand, VerticalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start, YAlign = TextAlignment.Center, XAlign = TextAlignment.Start, FontAttributes = FontAttributes.Bold, TextColor = Color.FromHex(Config.ColorSub5)};
            SmallLabel ss = new SmallLabel { VerticalOptions = LayoutOptions.CenterAndExpand, VerticalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.StartAndExpand, HorizontalTextAlignment = TextAlignment.Start, YAlign = TextAlignment.Center, XAlign = TextAlignment.Start, FontAttributes = FontAttributes.Bold, TextColor = Color.FromHex(Config.ColorSub4), LineBreakMode = LineBreakMode.TailTruncation };
            mainStack = new HStack
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.Width,
                Children =
                {
                    poster,
                    new VStack{
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children = { l, ss }
                    },
                    new IconImage { Icon = "fa-angle-right", IconSize = Config.TabNavHeight * 0.4, IconColor = Color.FromHex(Config.ColorSub2), HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(10,0) }
                }
            };
            // The tap logic is the same as in HistoryCell: the album is fetched only when its code
            // differs from App.DetailCodeNow, and a failed fetch shows the connection message.
            var tapGestureRecognizer = new TapGestureRecognizer() {
                Command = new Command(async () => {
                    try {
                        if (string.Compare(App.DetailCodeNow, _code) != 0) {
                            App.root.SetBusy(true);
                            App.detailAlbum = null;
                            App.detailAlbum = await WebIO.shared.getAlbum(_code);
                            App.root.SetBusy(false);
                            if (App.detailAlbum == null) {
                                App.root.NavTo("message@無法連接至伺服器\n可能伺服器正在維護\n或者連線中斷。@4000");
                                return;
                            }
                            App.DetailCodeNow = _code;
                            App.root.detailPage.title.Text = App.detailAlbum.titleEx;
                            App.root.NavTo("album", false);
                            App.root.detailPage.Update();
                            App.root.detailPage.AfterNav();
                        }
                        else {
                            App.root.NavTo("album", false);
                            App.root.detailPage.AfterNav();
                        }

                    }
                    catch (Exception ex) {
                        Console.WriteLine("[ERROR]" + ex.Message);
                        WebIO.shared.sendError("error=CellAlbumClick_" + ex.Message);
                    }
                })
            };
            mainStack.GestureRecognizers.Add(tapGestureRecognizer);
            // The row is redrawn only when the bound Drama has a new code, which matters because
            // RecycleElement reuses cells across items.
            this.BindingContextChanged += (object sender, EventArgs e) =>
            {
                var o = (Drama)this.BindingContext;
                if (o != null && _code != o.code)
                {
                    _code = o.code;
                    poster.Source = o.poster_s.img;
                    l.Text = o.titleEx;
                    // The memo goes into the second, smaller label.
                    ss.Text = o.memo;
                }
            };
            this.View = mainStack;
        }
    }

    /// <summary>
    /// Lists App.account.favourite with one FavouriteCell per entry.
    /// </summary>
    public class FavouriteContentView : ContentView
    {
        public FavouriteContentView()
        {
            var mainList = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                SeparatorVisibility = SeparatorVisibility.Default,
                SeparatorColor = Color.FromHex(Config.ColorSub2),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(FavouriteCell)),
                ItemsSource = App.account.favourite
            };
            // Clears the selection after each tap, the same as in HistoryContentView, so rows do
            // not stay highlighted.
            mainList.ItemTapped += (object sender, ItemTappedEventArgs e) => {
                mainList.SelectedItem = null;
            };
            this.Content = mainList;
        }

    }
}
