/*
 * Builds and drives an album detail screen. A fixed top bar with back, bookmark and menu buttons
 * sits over a ListView. The ListView's header holds a poster with a play overlay, a three-tab row,
 * an optional banner and a ten-slot episode grid, and its rows are the album's comments.
 * Everything reads the album from the shared App.detailAlbum, so callers set that before calling
 * _Show, Update or SourcePick. _Show resets and refills the page when it changes from hidden to
 * visible, and Update loads the poster, the last-watched label and the episode grid. SourcePick
 * asks for a source, fetches the video through WebIO, records play progress in
 * App.account.playRecords, then starts the player or queues a cached download.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using FormsPlugin.Iconize;
using Xamarin.Forms;


namespace CrossApp
{
    /// <summary>
    /// The page is itself an AbsoluteLayout with two children: the scrolling ListView, placed below
    /// the top bar, and the bar itself, which is added last so it draws on top.
    /// </summary>
    public class DetailPage : AbsoluteLayout, ViewInterface
    {
        /// <summary>
        /// Comment rows bound to listview. Only UpdateComments fills it, and the hide branch of
        /// _Show empties it.
        /// </summary>
        private ObservableCollection<Comment> UIData = new ObservableCollection<Comment>();

        private IconButton likeBtn;
        private MediumLabel moreBtn;
        private RelativeLayout playStack;
        private SmallLabel playRecordLabel;
        /// <summary>
        /// Static, so every DetailPage shares it. Holds the 1-based last-watched episode that
        /// Update derives from playRecords (stored value plus one), or 0 when nothing is stored.
        /// </summary>
        public static int playRecordChapter = 0;
        /// <summary>
        /// Static 1-based episode last started or cached through SourcePick. Reset zeroes it, and
        /// Update uses a non-zero value to decide whether to move the episode grid forward.
        /// </summary>
        public static int playLastRecordChapter = 0;
        private string lastCode = "";
        private SmallLabel chapterLabel;
        private Image previewImg;
        private Picker chapterPicker;

        /// <summary>
        /// Number of ChapterFrame slots built in the constructor and walked by UpdateVideoStack.
        /// The layout places five per row, so 10 gives two rows.
        /// </summary>
        private int VideoFrameCnt = 10;
        /// <summary>
        /// Top episode number last shown by UpdateVideoStack. It stays -1 until the first call.
        /// </summary>
        private int LastEpShow = -1;

        public ListView listview;
        private AbsoluteLayout videosStack;


        /// <summary>
        /// Zeroes only the static playLastRecordChapter. Afterwards Update fills the grid from the
        /// newest episode rather than around the last played one.
        /// </summary>
        public void Reset()
        {
            playLastRecordChapter = 0;
        }


        /// <summary>
        /// ItemsSource is detached while UIData changes so the ListView does not react to each Add,
        /// then reattached once. Without isClear, the album's comments are appended to whatever
        /// UIData already holds; the hide branch of _Show clears it, so the next show starts empty.
        /// A null App.detailAlbum leaves UIData unchanged.
        /// </summary>
        public void UpdateComments(bool isClear = false)
        {
            listview.ItemsSource = null;
            if (isClear)
                UIData.Clear();
            if (App.detailAlbum != null)
            {
                foreach (Comment c in App.detailAlbum.comments)
                {
                    UIData.Add(c);
                }
            }

            listview.ItemsSource = UIData;
        }

        public MediumLabel title;
        public Image playImg;
        public BannerStack _banner;
        private SmallLabel footerLabel;
        /// <summary>
        /// Episode count of the current album, set in _Show. The poster tap passes it to
        /// SourcePick, so tapping the poster plays the newest episode.
        /// </summary>
        private int maxEps = 0;


        /// <summary>
        /// Tracks whether likeBtn shows the filled icon. _Show syncs it with App.account, and the
        /// button toggles it.
        /// </summary>
        bool isLiked = false;

        /// <summary>
        /// Acts only on a real visibility change: showing while hidden, or hiding while visible.
        /// Other calls do nothing beyond Reset. App.debugPoint is set between steps so the catch
        /// can log and send the last checkpoint reached with the exception message. Any exception
        /// skips the remaining steps.
        /// </summary>
        public void _Show(bool show)
        {
            try
            {
                Reset();
                if (show == true && this.IsVisible == false)
                {
                    App.debugPoint = 90001;
                    chapterPicker.IsVisible = false;
                    this.IsVisible = true;
                    UpdateComments();
                    App.debugPoint = 900011;
                    // The icon text changes only when the stored like state differs from isLiked,
                    // so repeated shows leave the button alone.
                    if (App.account.Like_Get(App.detailAlbum))
                    {
                        if (isLiked == false)
                        {
                            isLiked = true;
                            this.likeBtn.Text = "fa-bookmark";
                        }
                    }
                    else
                    {
                        if (isLiked)
                        {
                            isLiked = false;
                            this.likeBtn.Text = "fa-bookmark-o";
                        }
                    }


                    App.debugPoint = 90002;
                    // A memo containing ':' replaces the chapter label. Otherwise the label gets
                    // the same default text the constructor sets.
                    if (App.detailAlbum != null && App.detailAlbum.memo != null && App.detailAlbum.memo.IndexOf(":") >= 0)
                    {
                        chapterLabel.Text = App.detailAlbum.memo;
                    }
                    else
                    {
                        chapterLabel.Text = "播放最新一集";
                    }


                    App.debugPoint = 90003;
                    maxEps = App.detailAlbum.eps.Count;

                    App.debugPoint = 90004;
                    // Clearing the selection lets the same range be picked again later and still
                    // raise SelectedIndexChanged. The handler ignores the -1 this sets.
                    chapterPicker.SelectedIndex = -1;
                    // Shrinks the picker to zero width if anything widened it; the constructor
                    // starts it at width 1.
                    if (chapterPicker.WidthRequest > 0)
                    {
                        chapterPicker.WidthRequest = 0;
                    }

                    App.debugPoint = 90005;
                    if (_banner != null)
                        _banner.Reload();
                    App.debugPoint = 90006;
                }
                else if (show == false && this.IsVisible == true)
                {
                    // The comments and the poster source are emptied, so the next show starts with
                    // neither until UpdateComments and Update refill them.
                    App.debugPoint = 90007;

                    this.IsVisible = false;
                    UIData.Clear();
                    App.debugPoint = 90009;
                    previewImg.Source = null;
                    App.debugPoint = 90010;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("[AD] ERROR " + ex.Message + " " + App.debugPoint);
                WebIO.shared.sendError("error=DETAILSHOW_" + ex.Message + "_DEBUG_" + App.debugPoint);
            }
        }

        /// <summary>
        /// Sizes the page to App.PageWidth by App.PageHeight and builds every view once, keeping
        /// references to the ones later methods change. Nothing outside the event handlers reads
        /// App.detailAlbum, so album data reaches the page only through _Show, Update and
        /// UpdateVideoStack.
        /// </summary>
        public DetailPage()
        {

            WidthRequest = App.PageWidth;
            HeightRequest = App.PageHeight;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;



            #region 设置顶部区
            IconImage backBtnS = new IconImage
            {
                Icon = "fa-arrow-left",
                IconSize = Config.TopNavHeight * 0.5,
                IconColor = Color.White,
                Margin = new Thickness(0, 0, 10, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Start,
            };


            title = new MediumLabel()
            {
                Text = "",
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.WordWrap,
                XAlign = TextAlignment.Start,
                YAlign = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };


            HStack leftHdStack = new HStack
            {
                Margin = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            leftHdStack.Children.Add(backBtnS);
            leftHdStack.Children.Add(title);

            // Tapping anywhere in the arrow-and-title area navigates to the page stored in
            // App.account.lastPage.
            leftHdStack.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(async () =>
                {
                    App.root.NavTo(App.account.lastPage);
                })
            });
            /* 收藏与说明按钮 */
            likeBtn = new IconButton()
            {
                Text = "fa-bookmark-o",
                Margin = new Thickness(10, 0, 10, 0),
                BackgroundColor = Color.Transparent,
                FontSize = Config.TopNavHeight * 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                TextColor = Color.White,
                Command = new Command(async () =>
                {
                    // The toggle happens first, so isLiked already holds the new state when the
                    // branches run. SaveAccount(true, false) persists the change after either
                    // Like_Add or Like_Remove. The confirmation alert appears only while the
                    // favourites list has at most three entries after the add.
                    isLiked = !isLiked;
                    if (isLiked)
                    {
                        this.likeBtn.Text = "fa-bookmark";
                        App.account.Like_Add(App.detailAlbum);
                        if (App.account.favourite.Count <= 3)
                        {
                            App.root.DisplayAlert("通知", string.Format("收藏 {0} 成功\n在左下角本地儲存\n也可利用分享功能，分享給同好", App.detailAlbum.titleEx), "OK");
                        }
                    }
                    else
                    {
                        this.likeBtn.Text = "fa-bookmark-o";
                        App.account.Like_Remove(App.detailAlbum);
                    }
                    App.SaveAccount(true, false);
                })
            };
            IconButton menuBtn = new IconButton()
            {
                Text = "fa-bars",
                Margin = new Thickness(10, 0, 10, 0),
                BackgroundColor = Color.Transparent,
                FontSize = Config.TopNavHeight * 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                TextColor = Color.White,
                Command = new Command(async () =>
                {
                    // The chosen string is compared against these literals below, so renaming an
                    // item here means changing its comparison too. A null result or the cancel
                    // label does nothing.
                    string[] actionItems = { "其他集數", "分享", "簡介" };
                    var action = await App.root.DisplayActionSheet("", "取消", null, actionItems);

                    if (action != null && action != "取消")
                    {
                        if (action == "其他集數")
                        {
                            // Picker item changes and Focus run on the UI thread. Focus opens the
                            // picker's list.
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                            {
                                chapterPicker.Items.Clear();
                                // Builds one picker entry per block of ten episodes; slider is
                                // maxEps / 10 rounded up. With maxEps 23: slider is 3, and the
                                // entries are 1~10, 11~20 and 21~23. For the last block st is 21
                                // and et = 21 + (23 − 21) = 23, which always works out to maxEps.
                                // With maxEps 0 the picker stays empty but is still shown.
                                int slider = Convert.ToInt32(Math.Ceiling(App.detailAlbum.maxEps / 10.0));

                                if (slider > 0)
                                {
                                    for (int n = 0; n < slider; n++)
                                    {
                                        int st = n * 10 + 1;
                                        int et = (n + 1) * 10;

                                        if (et > App.detailAlbum.maxEps)
                                        {
                                            et = st + (App.detailAlbum.maxEps - st);
                                        }
                                        string inputString = string.Format("第 {0} ~ {1} 集",
                                            st.ToString(),
                                            et.ToString()
                                        );
                                        chapterPicker.Items.Add(inputString);
                                    }
                                }


                                chapterPicker.IsVisible = true;
                                chapterPicker.Focus();
                            });
                        }
                        else if (action == "分享")
                        {
                            // Appends the current code from App.DetailCodeNow to
                            // App.config.shareLink as query parameters and hands the result to the
                            // platform LocalIO.ShareLink.
                            DependencyService.Get<LocalIO>().ShareLink(App.config.shareLink + "?device=android&code=" + App.DetailCodeNow);
                        }
                        else if (action == "簡介")
                        {
                            // Routes the album description through NavTo as a "message@" route
                            // with an extra "@10000" part.
                            App.root.NavTo("message@" + App.detailAlbum.desc + "@" + "10000", true);
                        }
                    }
                })
            };


            /* 总体舞台 */
            HStack hd = new HStack
            {
                Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = Config.TopNavHeight,
                WidthRequest = App.Width,
                BackgroundColor = Color.FromHex(Config.ColorSub4),
            };
            hd.Children.Add(leftHdStack);
            hd.Children.Add(likeBtn);
            hd.Children.Add(menuBtn);

            #endregion





            // Everything above the comments goes into main, which becomes the ListView header, so
            // it scrolls together with the comment rows.
            VStack main = new VStack
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };


            // Poster area. Its height starts at 65% of the page width, and Update or LoadPreview
            // resize it to the poster's aspect ratio.
            playStack = new RelativeLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = App.PageWidth,
                HeightRequest = (App.PageWidth * 0.65),
            };
            playStack.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(async () =>
                {
                    // App.root.isClicked guards against repeated taps. SourcePick is async void,
                    // so control returns here at its first await and the flag clears as soon as
                    // the source sheet appears. From then on, SourcePick's own App.root.isTapped
                    // check blocks overlapping runs.
                    if (App.root.isClicked)
                        return;

                    App.root.isClicked = true;
                    SourcePick(maxEps);
                    App.root.isClicked = false;
                })
            });
            previewImg = new Image()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Aspect = Aspect.AspectFill,
            };


            chapterLabel = new SmallLabel
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                WidthRequest = App.PageWidth * 0.5,
                TextColor = Color.White,
                Text = "播放最新一集",
                HeightRequest = 25,
                YAlign = TextAlignment.Center,
            };
            playRecordLabel = new SmallLabel
            {
                XAlign = TextAlignment.End,
                YAlign = TextAlignment.Center,
                WidthRequest = App.PageWidth * 0.5,
                TextColor = Color.Gray,
                HeightRequest = 25,
                IsVisible = false,
            };
            playImg = new Image
            {
                WidthRequest = 64,
                HeightRequest = 64,
                Source = ImageSource.FromFile("ui_detail_play.png"),
            };

            // Children stack in the order added: the poster at the origin, then a 25-high dark
            // strip across its top. The chapter label sits at x 10 on that strip and the
            // last-watched label starts at mid-width.
            playStack.Children.Add(previewImg, Constraint.Constant(0), Constraint.Constant(0), null, null);
            playStack.Children.Add(new BoxView
            {
                Color = Color.FromRgba(0, 0, 0, 200),
                HeightRequest = 25,
                WidthRequest = App.PageWidth,
            }, Constraint.Constant(0), Constraint.Constant(0), null, null);
            playStack.Children.Add(chapterLabel, Constraint.Constant(10), Constraint.Constant(0), null, null);
            playStack.Children.Add(playRecordLabel, Constraint.Constant(App.PageWidth * 0.5), Constraint.Constant(0), null, null);
            // The 64×64 play icon is centred on the poster by subtracting half its size (32) from
            // the poster's centre. For a 360×234 poster at the origin it lands at (148, 85).
            playStack.Children.Add(playImg, Constraint.RelativeToView(previewImg, (parent, sibling) =>
            {
                return sibling.X + sibling.Width / 2 - 32;
            }), Constraint.RelativeToView(previewImg, (parent, sibling) =>
            {
                return sibling.Y + sibling.Height / 2 - 32;
            }));

            main.Children.Add(playStack);

            // Each of the three tabs gets a third of the page width.
            int tabCount = 3;
            moreBtn = new MediumLabel
            {
                Text = "其他集數",
                WidthRequest = App.PageWidth / tabCount,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Font = Font.SystemFontOfSize(13),
                TextColor = Color.White,
            };
            // Builds the same ranges as the menu's first option; see that handler for the worked
            // example.
            TapGestureRecognizer moreGR = new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        chapterPicker.Items.Clear();
                        int slider = Convert.ToInt32(Math.Ceiling(App.detailAlbum.maxEps / 10.0));

                        if (slider > 0)
                        {
                            for (int n = 0; n < slider; n++)
                            {
                                int st = n * 10 + 1;
                                int et = (n + 1) * 10;

                                if (et > App.detailAlbum.maxEps)
                                {
                                    et = st + (App.detailAlbum.maxEps - st);
                                }
                                string inputString = string.Format("第 {0} ~ {1} 集",
                                    st.ToString(),
                                    et.ToString()
                                );
                                chapterPicker.Items.Add(inputString);
                            }
                        }



                        chapterPicker.IsVisible = true;
                        chapterPicker.Focus();
                    });
                }),
            };
            VStack viewMorePrograms = new VStack
            {
                WidthRequest = App.PageWidth / tabCount,
                HeightRequest = App.PageHeight * 0.08,
                BackgroundColor = Color.FromHex("f19ec2"),
            };
            viewMorePrograms.Children.Add(moreBtn);
            viewMorePrograms.GestureRecognizers.Add(moreGR);





            var writeComment = new MediumLabel
            {
                Text = "寫評論",
                TextColor = Color.White,
                WidthRequest = App.PageWidth / tabCount,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Font = Font.SystemFontOfSize(13),
            };

            HStack viewComment = new HStack
            {
                WidthRequest = App.PageWidth / tabCount,
                HeightRequest = App.PageHeight * 0.08,
                BackgroundColor = Color.FromHex("00b7ee"),
            };
            viewComment.Children.Add(writeComment);
            viewComment.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(async () =>
                {
                    // App.root.IsBusy blocks a second popup while the first push is being awaited.
                    // The popup title is the current title text with the comment suffix appended.
                    if (App.root.IsBusy)
                        return;
                    App.root.IsBusy = true;

                    await Rg.Plugins.Popup.Services.PopupNavigation.PushAsync(new CommentPopup(title.Text + "評論", ""), false);

                    App.root.IsBusy = false;
                })
            });

            var shareBtn = new MediumLabel
            {
                Text = "分享",
                TextColor = Color.White,
                WidthRequest = App.PageWidth / tabCount,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Font = Font.SystemFontOfSize(13),
            };

            HStack viewShare = new HStack
            {
                WidthRequest = App.PageWidth / tabCount,
                HeightRequest = App.PageHeight * 0.08,
                BackgroundColor = Color.FromHex("f19ec2"),
            };
            viewShare.Children.Add(shareBtn);
            viewShare.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    DependencyService.Get<LocalIO>().ShareLink(App.config.shareLink + "?device=android&code=" + App.DetailCodeNow);
                })
            });


            // Kept at width 1 in the tab row so it takes almost no room. The range handlers make
            // it visible and focus it to open its list, and _Show hides it again.
            chapterPicker = new Picker
            {
                BackgroundColor = Color.Black,
                WidthRequest = 1,
                HorizontalOptions = LayoutOptions.Start,
            };

            // For an entry such as '第 11 ~ 20 集', the text after '~' holds the range's upper
            // bound. Tool.ToInt converts it, and UpdateVideoStack then shows up to ten episodes
            // ending there. Entries without '~' and the -1 index are ignored, and the returned
            // Task is not awaited.
            chapterPicker.SelectedIndexChanged += (object sender, EventArgs e) =>
            {
                if (chapterPicker.SelectedIndex >= 0)
                {
                    string select = chapterPicker.Items[chapterPicker.SelectedIndex];
                    if (select != null && select.IndexOf("~") >= 0)
                    {
                        int selectI = Tool.ToInt(select.Split('~')[1]);
                        this.UpdateVideoStack(selectI);


                    }
                }
            };

            HStack viewTab = new HStack
            {
                HeightRequest = App.PageHeight * 0.08,
                MinimumHeightRequest = 40,
            };
            viewTab.Children.Add(chapterPicker);
            viewTab.Children.Add(viewMorePrograms);
            viewTab.Children.Add(viewComment);
            viewTab.Children.Add(viewShare);
            main.Children.Add(viewTab);


            //选集区
            #region Ep
            main.Children.Add(new HLine(1, Color.Black));
            // The banner exists only when App.config has at least one ad banner group at
            // construction time. Otherwise _banner stays null and _Show skips Reload.
            if (App.config != null && App.config.adBannerGroup.Count > 0)
            {
                _banner = new BannerStack
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start,
                    Margin = new Thickness(0, 1),
                };
                main.Children.Add(_banner);
            }
            videosStack = new AbsoluteLayout {
                Padding = 0,
                WidthRequest = App.PageWidth,
                HeightRequest = 105,
                Margin = new Thickness(1,0,0,5),
            };

            // Places VideoFrameCnt frames five per row, each a fifth of the page wide; frameY
            // counts rows and steps up at i = 5. For i = 7: frameY is 1, x = (7 − 5) × 0.2 ×
            // PageWidth, and y = 1 × 50 + 1 = 51. The 105 height fits both rows, at y 0 and 51.
            int frameY = 0;

            for (int i=0; i<VideoFrameCnt; i++)
            {
                ChapterFrame chapterFrameS = new ChapterFrame();
                if (i > 0 && i % 5 == 0)
                {
                    frameY++;
                }

                double x = (i - frameY * 5) * (App.PageWidth * 0.2);

                int y = frameY * 50 + frameY;
                videosStack.Children.Add(chapterFrameS, new Point(x, y));
            }

            main.Children.Add(videosStack);
            #endregion


            #region Comments
            // Footer below the comments, 30% of the screen height. Update puts a prompt here when
            // the album has no comments.
            footerLabel = new SmallLabel
            {
                Text = "",
                HeightRequest = App.Height * 0.3,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Center,
            };


            listview = new ListView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.PageWidth,
                HeightRequest = App.PageHeight - Config.TopNavHeight,
                HasUnevenRows = true,
                SeparatorVisibility = SeparatorVisibility.None,
                SeparatorColor = Color.White,
                BackgroundColor = Color.White,

            };
            listview.ItemTemplate = new DataTemplate(typeof(CommentsTemplate));
            listview.ItemsSource = UIData;
            listview.Footer = footerLabel;
            // Selection is cleared on both select and tap, so rows never stay highlighted.
            listview.ItemSelected += (s, e) =>
            {
                ((ListView)s).SelectedItem = null;
            };
            listview.ItemTapped += (s, e) =>
            {
                ((ListView)s).SelectedItem = null;
            };
            #endregion

            // Using main as the header puts the player, tabs and episode grid in the same scroll
            // as the comments.
            listview.Header = main;


            // The list starts below the bar's padding plus its height, and hd is added after it so
            // the bar draws on top.
            this.Children.Add(listview, new Point(0, Config.TopNavPadding + Config.TopNavHeight));
            this.Children.Add(hd, new Point(0, 0));
        }
        /// <summary>
        /// Set before the cache check and fetch in SourcePick. It is cleared after the fetch
        /// returns, on the cache shortcut and in the catch. While it is set, a matching source
        /// breaks out of the loop without fetching.
        /// </summary>
        private bool isClicked = false;
        /// <summary>
        /// Takes a 1-based episode number. App.root.isTapped blocks overlapping runs and is cleared
        /// by the last line, which is reached after the try or the catch. The action sheet lists
        /// each source's siteName plus a report entry. The report path sends an Error through
        /// WebIO.shared.Report; a source path checks the cache, fetches the video, writes play
        /// records, then offers play or cached download.
        /// </summary>
        public async void SourcePick(int chapter)
        {
            try
            {
                if (App.root.isTapped || App.detailAlbum == null || chapter > App.detailAlbum.eps.Count)
                    return;
                App.root.isTapped = true;
                // chapter becomes a 0-based index into eps for the rest of the method.
                chapter--;
                if (chapter >= App.detailAlbum.eps.Count)
                    return;

                // items has one slot per source plus one. The report entry goes into the extra
                // last slot, so it is listed after every site name.
                string[] items = new string[App.detailAlbum.eps[chapter].epSources.Count + 1];
                for (int i = 0; i < App.detailAlbum.eps[chapter].epSources.Count; i++)
                {
                    items[i] = App.detailAlbum.eps[chapter].epSources[i].siteName;
                }
                items[App.detailAlbum.eps[chapter].epSources.Count] = "回報這集片源問題";

                // watchorDown offers play and download, while watchorDownLite offers play only.
                // App.config.location decides which one is shown later.
                string[] watchorDown = { "〉現在播放", "〉緩存下載(稍後觀看)" };

                string[] watchorDownLite = { "〉現在播放" };
                var action = await App.root.DisplayActionSheet(App.detailAlbum.eps[chapter].epName, "取消", null, items);
                if (action != null && action == "回報這集片源問題")
                {
                    string[] itemIssueReport = {
                        "影片時間不正確，欠缺一部份",
                        "影片內容不是這套作品的",
                        "影片內容重複",
                        "影片無法觀看",
                        "影片播放速度常卡頓"
                    };

                    var issue = await App.root.DisplayActionSheet(App.detailAlbum.eps[chapter].epName, "取消", null, itemIssueReport);
                    if (issue != null && issue != "取消")
                    {
                        Error err = new Error();
                        err.issue = issue;
                        err.titleEx = App.detailAlbum.titleEx;
                        err.code = App.detailAlbum.code;
                        // err.ep holds the 0-based index, one less than the episode number the
                        // user sees.
                        err.ep = chapter;
                        string result = await WebIO.shared.Report(err);

                        App.root.NavTo("message@提交回報結果：" + result, true);
                    }
                }
                else if (action != null && action != "取消")
                {
                    int sourceCnt = App.detailAlbum.eps[chapter].epSources.Count;
                    // Finds the source whose siteName equals the chosen string; i is then its
                    // index, passed to the fetch calls and stored as App.playerSourceCnt. Every
                    // path inside a match ends the loop, so duplicate site names resolve to the
                    // first match.
                    for (int i = 0; i < App.detailAlbum.eps[chapter].epSources.Count; i++)
                    {
                        if (String.Compare(action, App.detailAlbum.eps[chapter].epSources[i].siteName) == 0)
                        {
                            if (isClicked)
                                break;

                            isClicked = true;

                            App.account.History_Add(App.detailAlbum, App.detailAlbum.eps[chapter].epName);
                            // The player globals are cleared before the fetch, so a failed fetch
                            // leaves them empty instead of holding the previous video.
                            App.playerTitle = "";
                            App.playerSource = "";
                            App.playerVideo = null;
                            // GetCache takes the 0-based chapter. If a cached copy exists and the
                            // user accepts, both guards are reset before navigating to the cache
                            // page. Declining continues to the online fetch.
                            Cache tmpcache = App.account.GetCache(App.detailAlbum.code, chapter);

                            if (tmpcache != null)
                            {
                                if (await App.root.DisplayAlert("通知", "找到已經緩存的文件\n要觀看已經緩存的文件嗎", "OK", "取消"))
                                {
                                    isClicked = false;
                                    App.root.isTapped = false;
                                    App.root.NavTo("cache");
                                    return;
                                }
                            }


                            App.root.SetBusy(true);
                            


                            // The connection type is stored as App.playerHD and passed as the
                            // quality argument to both fetch calls and to AddCache.
                            App.playerHD = DependencyService.Get<LocalIO>().GetConnectionType();
                            App.playerSource = action;
                            App.playerPartNow = 0;
                            App.playerTitle = App.detailAlbum.titleEx + " - " +
                                           App.detailAlbum.eps[chapter].epName;
                            // Saves the account at most once per 1800 units of Tool.GetTimeNow
                            // between starts, updating App.lastSave first.
                            if ((Tool.GetTimeNow()) - App.lastSave >= 1800.0)
                            {
                                App.lastSave = Tool.GetTimeNow();
                                App.SaveAccount(true, true);
                            }


                            // getVideoScript is tried first. getVideo runs only when it returns
                            // null, with the same code, 0-based chapter, source index, quality and
                            // trailing 0.
                            App.playerVideo = await WebIO.shared.getVideoScript(App.detailAlbum.code,
                                            chapter,
                                            i,
                                            App.playerHD,
                                            0);

                            if (App.playerVideo == null)
                                App.playerVideo = await WebIO.shared.getVideo(App.detailAlbum.code,
                                                chapter,
                                                i,
                                                App.playerHD,
                                                0);

                            // chapterP is the 1-based episode number used for App.playerEP, the
                            // record keys and playLastRecordChapter.
                            int chapterP = chapter + 1;


                            isClicked = false;
                            App.root.SetBusy(false);

                            // On failure, a non-empty App.errorMessage is shown through NavTo and
                            // then emptied; otherwise a generic alert is shown.
                            if (App.playerVideo == null)
                            {
                                if (App.errorMessage == "")
                                {
                                    if (sourceCnt == 1)
                                    {
                                        await App.root.DisplayAlert("通知", "片源無法使用，可能已被下架或者暫時無法使用。\n您也可重試看看或通知客服。", "OK");
                                        return;
                                    }
                                    else
                                    {
                                        await App.root.DisplayAlert("通知", "片源無法使用，可能已被下架或者暫時無法使用。\n您也可重試看看或通知客服。", "OK");
                                        return;
                                    }
                                }
                                else
                                {
                                    App.root.NavTo(App.errorMessage, true);
                                    App.errorMessage = "";
                                    return;
                                }
                            }
                            else
                            {

                                App.playerEP = chapterP;
                                App.playerSourceCnt = i;
                                if (App.account != null && App.account.playRecords != null)
                                {
                                    // The entry under the album code stores the 0-based chapter,
                                    // and Update adds one when displaying it. The other two keys
                                    // are written only when absent, so existing progress is kept:
                                    // code plus episode gets "1", and code plus source index plus
                                    // episode gets "0*0". For code "abc", source 0 and episode 3,
                                    // the keys are "abc3" and "abc03".
                                    App.account.playRecords[App.detailAlbum.code] = chapter.ToString();
                                    if (App.account.playRecords.ContainsKey(App.DetailCodeNow + chapterP.ToString()) == false)
                                    {
                                        App.account.playRecords[App.DetailCodeNow + chapterP.ToString()] = "1";
                                    }

                                    if (App.account.playRecords.ContainsKey(App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()) == false)
                                    {
                                        App.account.playRecords[App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()] = "0*0"; //time*durtime
                                    }
                                }





                                string watchOrDown = string.Empty;
                                // The download choice is offered only when App.config.location
                                // contains '*'.
                                if (App.config.location.IndexOf("*") < 0)
                                {
                                    watchOrDown = await App.root.DisplayActionSheet("下一步", "取消", null, watchorDownLite);
                                }
                                else
                                {
                                    watchOrDown = await App.root.DisplayActionSheet("下一步", "取消", null, watchorDown);
                                }





                                // Cancelling the next-step sheet leaves the fetched video in
                                // App.playerVideo and ends without starting anything.
                                if (watchOrDown == null || watchOrDown == "取消")
                                {
                                    break;
                                }

                                if (watchOrDown == "〉現在播放")
                                {
                                    // Update after StartPlayer refreshes the last-watched label.
                                    // Because playLastRecordChapter is now set, it may also move
                                    // the episode grid forward by one.
                                    playLastRecordChapter = chapterP;
                                    DependencyService.Get<LocalIO>().StartPlayer();
                                    this.Update();
                                    break;
                                }
                                else if (watchOrDown == "〉緩存下載(稍後觀看)")
                                {
                                    // When GetConnectionType returns 1, the user must confirm
                                    // before AddCache runs; any other value caches at once. A
                                    // message route is shown first either way. If AddCache or the
                                    // navigation throws, an error message route is shown and the
                                    // outer break ends the loop.
                                    try
                                    {
                                        playLastRecordChapter = chapterP;
                                        int connType = DependencyService.Get<LocalIO>().GetConnectionType();
                                        App.root.NavTo("message@緩存" + App.detailAlbum.titleEx, true);
                                        if (connType == 1)
                                        {
                                            if (await App.root.DisplayAlert("通知", "檢測到您目前不在WIFI\n確定要進行緩存下載嗎", "OK", "取消"))
                                            {
                                                App.account.AddCache(App.playerVideo, App.detailAlbum, App.detailAlbum.code, chapter, i, App.playerHD, App.detailAlbum.eps[chapter].epName);
                                                App.root.NavTo("cache", true);
                                            }
                                        }
                                        else
                                        {
                                            App.account.AddCache(App.playerVideo, App.detailAlbum, App.detailAlbum.code, chapter, i, App.playerHD, App.detailAlbum.eps[chapter].epName);
                                            App.root.NavTo("cache", true);
                                        }

                                        break;
                                    }
                                    catch (Exception e)
                                    {
                                        Console.WriteLine(e.Message);
                                        App.root.NavTo("message@緩存" + App.detailAlbum.titleEx + "失敗", true);
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the flow is logged and reported through WebIO.shared.sendError,
                // and the busy indicator and isClicked are reset. Execution then reaches the
                // isTapped reset.
                Console.WriteLine("[ERROR]" + e.Message);
                WebIO.shared.sendError("error=SourcePick_" + e.Message);
                isClicked = false;
                App.root.SetBusy(false);
            }

            App.root.isTapped = false;
        }
        /// <summary>
        /// When the album's updateString contains "nav=", waits one second and navigates to that
        /// string with every "nav=" removed; otherwise it does nothing. Being async void, it lets
        /// the caller continue during the delay.
        /// </summary>
        public async void AfterNav()
        {
            if (App.detailAlbum != null && App.detailAlbum.updateString != null && App.detailAlbum.updateString.IndexOf("nav=") >= 0)
            {
                await Task.Delay(1000);
                App.root.NavTo(App.detailAlbum.updateString.Replace("nav=", ""), true);
            }
        }
        /// <summary>
        /// Does anything only when App.detailAlbum is set. Any exception is written to the console
        /// and skips the remaining steps.
        /// </summary>
        public async void Update()
        {
            try
            {
                if (App.detailAlbum != null)
                {
                    if (Tool.isNull(App.detailAlbum.poster.img) == false)
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            // Poster sizing happens only while previewImg.WidthRequest is not
                            // positive, which is the case until a size is first set. scale = 1 +
                            // (W − w) / w = W / w, so the poster fills the page width and keeps
                            // its aspect ratio. A 300×200 poster on a 600-wide page gives scale 2
                            // and a 600×400 view, and playStack is resized with it.
                            if (this.previewImg.WidthRequest <= 0)
                            {
                                double scale = 1 + (App.PageWidth - App.detailAlbum.poster.w) / App.detailAlbum.poster.w;
                                this.previewImg.WidthRequest = this.playStack.WidthRequest = App.detailAlbum.poster.w * scale;
                                this.previewImg.HeightRequest = this.playStack.HeightRequest = App.detailAlbum.poster.h * scale;
                            }

                            previewImg.Source = ImageSource.FromUri(new Uri(App.detailAlbum.poster.img));
                        });
                    }

                    // The stored value is the 0-based chapter written by SourcePick, so it is
                    // incremented before display. A non-numeric value makes Convert.ToInt32 throw
                    // into the catch.
                    if (App.account.playRecords.ContainsKey(App.detailAlbum.code))
                    {
                        playRecordChapter = Convert.ToInt32(App.account.playRecords[App.detailAlbum.code]);
                        playRecordChapter++;
                        playRecordLabel.Text = string.Format("你上次看到第{0}集", playRecordChapter);
                        playRecordLabel.IsVisible = true;
                    }
                    else
                    {
                        playRecordLabel.Text = "";
                        playRecordLabel.IsVisible = false;
                        playRecordChapter = 0;
                    }

                    // After a play or download (playLastRecordChapter > 0), the grid stays at
                    // LastEpShow if the next episode is below it; otherwise it moves up by one so
                    // the next episode is visible. For example, with LastEpShow 10 and episode 9
                    // just played, 9 + 1 ≥ 10, so the grid is rebuilt up to 11, capped at the
                    // episode count. With no recent play the grid shows the newest episodes.
                    if (DetailPage.playLastRecordChapter > 0 && DetailPage.playLastRecordChapter + 1 < LastEpShow)
                        this.UpdateVideoStack(LastEpShow);
                    else if (DetailPage.playLastRecordChapter > 0 && DetailPage.playLastRecordChapter + 1 >= LastEpShow)
                        this.UpdateVideoStack(LastEpShow + 1);
                    else
                        this.UpdateVideoStack();

                    if (App.detailAlbum.comments.Count == 0)
                    {
                        footerLabel.Text = "點擊成為第一個寫評論的人";
                    }
                    else
                    {
                        footerLabel.Text = "";
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Prompts at most once per album, and only when the album has fewer than three comments,
        /// has no "askComment" flag and has a playRecords entry for its code. Next(0, 11) returns 0
        /// to 10, so values 6 to 10 (5 of 11) pass. The flag is written before the prompt, so
        /// declining also stops later prompts.
        /// </summary>
        public async void AfterWatch()
        {
            if (App.detailAlbum != null && App.detailAlbum.comments != null && App.detailAlbum.comments.Count < 3 && !App.account.playRecords.ContainsKey(App.detailAlbum.code + "askComment"))
            {
                Random randomNow = new Random(Guid.NewGuid().GetHashCode());
                int randomNum = randomNow.Next(0, 11);

                if (randomNum > 5)
                {
                    if (App.account.playRecords.ContainsKey(App.detailAlbum.code))
                    {
                        App.account.playRecords[App.detailAlbum.code + "askComment"] = "1";
                        if (await App.root.DisplayAlert("", "要為這作品寫個評論嗎？", "是", "不是"))
                        {
                            await Rg.Plugins.Popup.Services.PopupNavigation.PushAsync(new CommentPopup(title.Text + "評論", ""), false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// chapter is the 1-based top episode: -1 means the newest, and values past the episode
        /// count are capped. Frames are filled from the last slot down, each getting the episode
        /// one lower than the slot after it. With 23 episodes and no argument, frames 9 to 0 show
        /// episodes 23 to 14. Despite returning Task, it contains no await and runs synchronously,
        /// and it needs a non-null App.detailAlbum.
        /// </summary>
        public async Task UpdateVideoStack(int chapter = -1)
        {

            int chapterS = App.detailAlbum.eps.Count;
            if (chapter != -1)
                chapterS = chapter;
            if (App.detailAlbum.eps.Count < chapterS)
                chapterS = App.detailAlbum.eps.Count;

            this.LastEpShow = chapterS;
            // With five or fewer episodes, only the first row (slots 4 to 0) is filled. For 3
            // episodes, slots 4, 3 and 2 show episodes 3, 2 and 1, slots 1 and 0 get Hide, and
            // slots 5 to 9 stay hidden from the loop below.
            int minS = VideoFrameCnt - 1;
            if (chapterS <= 5)
                minS = 4;


            // Every slot is hidden first, so any slot the fill loop skips stays invisible.
            for (int n = VideoFrameCnt - 1; n > -1; n--)
            {
                videosStack.Children[n].IsVisible = false;
            }


            for (int i = minS; i > -1; i--)
            {
                ChapterFrame chapterFrame = (ChapterFrame)videosStack.Children[i];

                // The last slot receives the top episode whenever both rows are used, and it gets
                // a translucent tint.
                if (i == VideoFrameCnt - 1)
                {
                    chapterFrame.BackgroundColor = Color.FromRgba(0, 183, 238, 100);
                }

                // A non-positive chapterS means the episodes have run out, so each remaining slot
                // is hidden through Hide.
                if (chapterS > 0)
                {
                    chapterFrame.Update(
                        App.detailAlbum.code, chapterS,
                        App.detailAlbum.eps[chapterS - 1].epName
                    );
                }
                else
                {
                    chapterFrame.Hide();
                }
                chapterS--;
            }

            videosStack.IsVisible = true;
        }

        /// <summary>
        /// Same sizing and image loading as Update's poster block, but without dispatching to the
        /// main thread. It needs App.detailAlbum and a well-formed poster URL, since new Uri throws
        /// otherwise.
        /// </summary>
        private void LoadPreview()
        {
            if (previewImg.WidthRequest <= 0)
            {
                double scale = 1 +  (App.PageWidth - App.detailAlbum.poster.w) / App.detailAlbum.poster.w;
                this.previewImg.WidthRequest = this.playStack.WidthRequest = App.detailAlbum.poster.w * scale;
                this.previewImg.HeightRequest = this.playStack.HeightRequest = App.detailAlbum.poster.h * scale;
            }
            previewImg.Source = ImageSource.FromUri(new Uri(App.detailAlbum.poster.img));
        }
    }
}
