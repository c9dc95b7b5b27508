/*
 * Builds the catalog screen: a top bar with a sort menu, refresh and search buttons, and a list
 * that shows the shared album list as rows of Config.Columns albums each. Showed is the central
 * step. It loads App.albums when that list is null, filters and sorts a view of it for the chosen
 * key, then groups the result into ListRow items for ListPageTemplate cells. The key and argument
 * of the last load are cached, so a repeat call with the same values does nothing. The refresh
 * button clears that cache and App.albums before navigating. Search drives Showed with the "name"
 * key. BannerStack rotates through the configured banner ads, and ChapterFrame is an episode
 * button that marks episodes already played.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using FormsPlugin.Iconize;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace PelnoVo
{
	public class CatalogPage : VStack, ViewInterface
	{
        /// <summary>
        /// Sort key of the list now shown; "" means nothing is cached, so the next Showed always
        /// reloads.
        /// </summary>
        private string _index = "";
        /// <summary>
        /// Argument that went with _index; Showed compares it so the same key with a different
        /// search word still reloads.
        /// </summary>
        private string _args = "";
		private IconButton searchBtn;
		/// <summary>
		/// Number of search hits from the last "name" load, or -1 when the last Showed call
		/// produced no count.
		/// </summary>
		private int searchCnt = -1;
        public MediumLabel rankLabel;
        public IconButton refreshBtn;

        /// <summary>
        /// 1 while the list shows search results; the refresh button then shows a close icon and
        /// leaves search mode.
        /// </summary>
        public int isSearch = 0;

		public ListView mainList;

        /// <summary>
        /// Maps each label shown in the sort action sheet to the key passed to Showed.
        /// </summary>
        private Dictionary<string,string> listPickerData = new Dictionary<string,string>{
			{ "依更新時間排序", "updateTime"},
			{ "依播放次數排序", "playCnt"},
            { "韓國作品", "KR"},
            { "台灣作品","TW" },
			{ "中國作品", "CN"},
            { "日本作品", "JP"}
		};

		public CatalogPage()
		{
            this.HorizontalOptions = LayoutOptions.FillAndExpand;
            this.VerticalOptions = LayoutOptions.FillAndExpand;

            IconImage tnListMenu = new IconImage
            {
                Icon = "fa-bar-chart",
                IconSize = Config.TopNavHeight * 0.5,
                IconColor = Color.White,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0)
            };

			this.refreshBtn = new IconButton
            {
                Text = "fa-refresh",
                Margin = new Thickness(10, 0),
                FontSize = Config.TopNavHeight * 0.5,
				TextColor = Color.White,
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                Command = new Command(async () =>
                {
                    // In search mode the saved sort is reset to "default" with no argument, so the
                    // search is not restored as the default.
                    if (isSearch == 1)
                    {
                        App.account.defaultSort = "default";
                        App.account.defaultSortArg = "";
                        isSearch = 0;
                        this.refreshBtn.Text = "fa-refresh";
                    }
                    // Clearing both the cached key and App.albums makes the next Showed call skip
                    // its cache check and fetch the list again.
                    _index = "";
                    App.albums = null;
                    App.root.NavTo("list",false);

                })
            };

            rankLabel = new MediumLabel
            {
                Text = "",
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            var topNavStack = new HStack
			{
                VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Spacing = 3,
				Children = { tnListMenu, rankLabel }
			};



			searchBtn = new IconButton
            {
                Text = "fa-search",
                Margin = new Thickness(10, 0),
                FontSize = Config.TopNavHeight * 0.5,
				TextColor = Color.White,
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                Command = new Command(async () =>
                {
					// The busy flag stops quick repeated taps from pushing more than one popup; it
					// is cleared once the push finishes, not when the popup closes.
					if (App.root.IsBusy)
					{
						return;
					}
					App.root.IsBusy = true;
					await PopupNavigation.PushAsync(new SearchPopup(), false);
					App.root.IsBusy = false;
                })
            };



			// The picker has zero size, so it takes no room in the bar and can only be opened by
			// Focus.
			var picker = new Picker{
				Title = "作品分類",
				WidthRequest = 0,
				HeightRequest = 0
			};

			// Copies the dictionary keys into an array because DisplayActionSheet takes its button
			// labels as a string array.
			string[] listPicker = new string[listPickerData.Count];
			int i = 0;
			foreach (string strKey in listPickerData.Keys)
			{
				listPicker[i] = strKey;
				i++;
			}

            picker.SelectedIndexChanged += new EventHandler(async (sender, args) => {
                picker.Unfocus();
            });

			var tnStack = new HStack
			{
                Padding = new Thickness(0,Config.TopNavPadding,0,0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Start,
                HeightRequest = Config.TopNavHeight,
				WidthRequest = App.Width,
			    BackgroundColor = Color.FromHex(Config.ColorSub4),
			    Children = { 
                    topNavStack, 
                    picker, 
                    refreshBtn,
					searchBtn
				}
			};


			topNavStack.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(async () =>
				{
					// The result is null when the sheet is dismissed, or the cancel label when
					// that button is pressed; both leave the list unchanged.
					var result = await App.root.DisplayActionSheet("排序", "取消", null, listPicker);
					if (result != null && result != "取消")
					{
						// Any other result is one of the labels passed in, so the dictionary
						// lookup cannot miss.
						string sort = listPickerData[result];
						if (sort == "type")
						{
							picker.Focus();
						}
                        else 
                        {
                            // Ignored while the root page reports a tap in progress, so two sorts
                            // cannot run at once.
                            if (App.root.isTapped)
                            {
                                return;
                            }
                            App.root.SetBusy(true);
                            await Showed(sort);
                            App.root.SetBusy(false);
                        }
					}
					
				})
			});

			this.Children.Add(tnStack);



            // With RecycleElement, cells are reused as the list scrolls, so ListPageTemplate
            // reacts to BindingContextChanged instead of being built per row.
            this.mainList = new ListView(ListViewCachingStrategy.RecycleElement)
			{
                BackgroundColor = Color.White,
                SeparatorVisibility = SeparatorVisibility.None,
                SeparatorColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
				ItemTemplate = new DataTemplate(typeof(ListPageTemplate))
			};

            this.mainList.ItemTapped += (object sender, ItemTappedEventArgs e) =>
            {
                // Clearing the selection keeps a row from staying highlighted and lets the same
                // row fire ItemTapped again.
                mainList.SelectedItem = null;
            };

			this.Children.Add(this.mainList);
        }

		public async Task Search(string key)
		{
			try
			{
				// Set before the tap guard, so search mode is set even when the call returns
				// early.
				this.isSearch = 1;
				if (App.root.isTapped)
				{
					return;
				}
				// An empty key shows the whole list by update time instead of searching.
				if (key == "")
				{
					await Showed("updateTime");
				}
				else
				{
					await Showed("name", key);
				}

				// searchCnt is still -1 unless this call reached a "name" load that returned
				// results. Repeating the same word hits the Showed cache and shows no message.
				if (searchCnt >= 0)
				{
					App.root.NavTo("message@搜索結果： " + searchCnt);
				}
                this.refreshBtn.Text = "fa-times";
			}
			catch(Exception e){
				Console.WriteLine("[Search]" + e.Message);
			}
		}


		/// <summary>
		/// Changes IsVisible only when it differs from the request.
		/// </summary>
		public void _Show(bool show)
		{
			if (show && !this.IsVisible)
			{
				this.IsVisible = true;
			}
			else if (!show && this.IsVisible)
			{
				this.IsVisible = false;
			}
		}
		/// <summary>
		/// Reloads only when nothing is cached or the key or argument differs from the last call.
		/// For example, calling Showed("updateTime") twice in a row does nothing the second time.
		/// searchCnt is reset before this check.
		/// </summary>
		public async Task Showed(string index = "default", string args = null)
		{
			searchCnt = -1;
			if (_index == "" || _index != index || args != _args)
			{
                App.root.SetBusy(true);

                this._index = index;
                this._args = args;
				// The "type" filter is not stored as the account's default sort.
				if (index != "type")
				{
                    App.account.defaultSort = index;
                    App.account.defaultSortArg = args;
				}

                try
				{

					if (App.albums == null)
                    {
                        // A name search still loads the full "default" list here. The matching
                        // albums are fetched separately in the "name" branch below.
                        App.albums = await WebIO.shared.getList(index == "name" ? "default" : index, args);
                        if (App.albums == null)
                        {
                            App.root.DisplayAlert("通知", "影片來源不穩定或者可能已經下架，無法使用緩存。", "OK");
                            // Clearing the cached key after a failed load lets the next call try
                            // again.
                            _index = "";
                        }
                    }


                }
                catch (Exception e)
                {
                    Console.WriteLine("[ERROR]" + e.Message);
                    // The load error is also reported to the server with a "LoadList_" prefix so
                    // it can be told apart from the second block's "LoadList2_" errors.
                    WebIO.shared.sendError("error=LoadList_" + e.Message);
                }
                try
				{
                    if (App.albums != null)
                    {
                        // _albums refers to the same list object as App.albums, so the sorts below
                        // reorder the shared cached list itself. The filter branches replace
                        // _albums with a new list instead.
                        List<Drama> _albums = App.albums;



                        if (index == "playCnt" || index == "default")
                        {
                            rankLabel.Text = "依播放次數排序";
                            try
                            {
                                _albums.Sort(
                                   delegate (Drama x, Drama y)
                                   {
                                       // Negating CompareTo turns the ascending comparison into a
                                       // descending one, so the most played albums come first.
                                       return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                                   }
                                );
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("[SORTERROR]" + e.Message);
                            }
                        }
                        else if (index == "updateTime")
                        {
                            rankLabel.Text = "依更新時間排序";
                            try
                            {
                                _albums.Sort(
                                   delegate (Drama x, Drama y)
                                   {
                                       return -x.updateTime.CompareTo(y.updateTime);
                                   }
                                );
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("[SORTERROR]" + e.Message);
                            }
                        }
                        else if (index == "name")
                        {
                            App.root.SetBusy(true);
                            App.albumsName = null;
                            // Search results come from the server, not from filtering App.albums,
                            // and are kept in App.albumsName.
                            App.albumsName = await WebIO.shared.getList("name", args);

                            if (App.albumsName != null)
                            {
                                _albums = App.albumsName;
                                // The count is taken before any later filter, so it is the number
                                // of albums the server returned.
                                searchCnt = _albums.Count;
                                try
                                {
                                    _albums.Sort(
                                       delegate (Drama x, Drama y)
                                       {
                                           return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                                       }
                                    );
                                }
                                catch (Exception e)
                                {
                                    Console.WriteLine("[SORTERROR]" + e.Message);
                                }
                            }
                            else
                            {
                                App.root.NavTo("message@沒有找到任何作品。", true);
                            }

                            App.root.SetBusy(false);
                        }
						else if (index == "type")
						{
							List<Drama> filtered = new List<Drama>();
							// Keeps the albums whose tags contain the given argument, then orders
							// them by play count.
							rankLabel.Text = "<" + args + ">排序";
							for (var i = 0; i < App.albums.Count; i++)
							{
								if (App.albums[i].tags.IndexOf(args) >= 0)
								{
									filtered.Add(App.albums[i]);
								}
							}
							try
							{
								filtered.Sort(
								   delegate (Drama x, Drama y)
								   {
									   return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
								   }
								);
							}
							catch (Exception e)
							{
								Console.WriteLine("[SORTERROR]" + e.Message);
							}
							_albums = filtered;
						}
						else if (index == "endHot")
                        {
                            List<Drama> filtered = new List<Drama>();
                            rankLabel.Text = "依經典完載排序";
                            for (var i = 0; i < App.albums.Count; i++)
                            {

                                // Keeps only albums whose tags contain this marker.
                                if (App.albums[i].tags.IndexOf("全") >= 0)
                                {
                                    filtered.Add(App.albums[i]);
                                }
                            }
                            try
                            {
                                filtered.Sort(
                                   delegate (Drama x, Drama y)
                                   {
                                       return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                                   }
                                );
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("[SORTERROR]" + e.Message);
                            }
                            _albums = filtered;
                        }
                        else if (index == "ova")
                        {
                            List<Drama> filtered = new List<Drama>();
                            rankLabel.Text = "依劇場版排序";
                            for (var i = 0; i < App.albums.Count; i++)
                            {

                                // An album is kept if its tags contain either marker.
                                if (App.albums[i].tags.IndexOf("ova") >= 0 || App.albums[i].tags.IndexOf("劇場") >= 0)
                                {
                                    filtered.Add(App.albums[i]);
                                }
                            }
                            try
                            {
                                filtered.Sort(
                                   delegate (Drama x, Drama y)
                                   {
                                       return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                                   }
                                );
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("[SORTERROR]" + e.Message);
                            }
                            _albums = filtered;
                        }
                        else if (index == "KR" || index == "TW" || index == "JP" || index == "CN")
                        {
                            // Each region code is matched against a one-character marker in the
                            // album's titleEx. The other codes cannot reach this branch, so txtKey
                            // is always set.
                            string txtKey = "";
                            if (index == "KR")
                            {
                                txtKey = "韓";
                            }
                            else if (index == "TW")
                            {
                                txtKey = "台";
                            }
                            else if (index == "JP")
                            {
                                txtKey = "日";
                            }
                            else if (index == "CN")
                            {
                                txtKey = "陸";
                            }
                            List<Drama> filtered = new List<Drama>();
                            rankLabel.Text = "依地區版排序";
                            for (var i = 0; i < App.albums.Count; i++)
                            {

                                if (App.albums[i].titleEx.IndexOf(txtKey) >= 0)
                                {
                                    filtered.Add(App.albums[i]);
                                }
                            }
                            try
                            {
                                filtered.Sort(
                                   delegate (Drama x, Drama y)
                                   {
                                       return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                                   }
                                );
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("[SORTERROR]" + e.Message);
                            }
                            _albums = filtered;
                        }

                        // This filter runs after any branch above and narrows the result again by
                        // titleEx. Its play-count sort replaces an earlier order, including the
                        // update-time order.
                        if (args == "綜" || args == "劇")
                        {
                            List<Drama> filtered = new List<Drama>();

                            for (var i = 0; i < _albums.Count; i++)
                            {

                                if (_albums[i].titleEx.IndexOf(args) >= 0)
                                {
                                    filtered.Add(_albums[i]);
                                }
                            }

                            try
                            {
                                filtered.Sort(
                                   delegate (Drama x, Drama y)
                                   {
                                       return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                                   }
                                );
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("[SORTERROR]" + e.Message);
                            }

                            _albums = filtered;
                        }

                        var data = new ObservableCollection<ListRow>();

                        // Groups albums into rows of Config.Columns; the last row may hold fewer.
                        // i advances once per column slot, including slots past the end.
                        for (var i = 0; i < _albums.Count; )
                        {
                            var cell = new ListRow();
                            for (var j = 0; j < Config.Columns; j++)
                            {
                                // cell.i ends as the index of the row's last slot. For example,
                                // with 3 columns and 7 albums the rows get 2, 5 and 8, and the
                                // last row holds one album.
                                cell.i = i;
                                if (i < _albums.Count)
                                {
                                    cell.albums.Add(_albums[i]);
                                }


                                i++;
                            }

                            data.Add(cell);
                        }
                        // Setting ItemsSource to null first makes the ListView drop its old rows
                        // before binding the new collection.
                        this.mainList.ItemsSource = null;
                        this.mainList.ItemsSource = data;

                        base.UpdateChildrenLayout();
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("[ERROR]" + e.Message);
                    WebIO.shared.sendError("error=LoadList2_" + e.Message);
                }
				// Runs whether or not loading succeeded, so a failed load does not leave the page
				// busy.
				App.root.SetBusy(false);
            }
        }

	}

    /// <summary>
    /// List cell that lays out one ListRow as Config.Columns album views side by side.
    /// </summary>
    public class ListPageTemplate : ViewCell
    {
        bool visible = false;
        HStack mainStack;
        /// <summary>
        /// Holds the bound row's i value; it is updated each time a recycled cell gets a new row.
        /// </summary>
        int RandomInt = 0;

        public ListPageTemplate()
        {
            mainStack = new HStack
            {
                BackgroundColor = Color.White,
                Spacing = 10,
                Padding = new Thickness(10, 0),
            };
            for (var i = 0; i < Config.Columns; i++)
            {
                // Each column's width is the page width minus 20 for the left and right padding
                // and 10 for each gap, split evenly. For example, a page width of 380 with 3
                // columns gives (380 - 20 - 20) / 3 ≈ 113.3. The column index i is passed along
                // with the width.
                ListCellAlbum bindingItem = new ListCellAlbum((App.PageWidth - 20 - 10 * (Config.Columns - 1)) / Config.Columns, i);

                mainStack.Children.Add(bindingItem);
            }
            this.View = mainStack;
            this.BindingContextChanged += delegate
            {
                ListRow catalogSource = (ListRow)BindingContext;
                // The binding context can be null while a recycled cell is detached, so only a
                // real row is read.
                if (catalogSource != null)
                {
                    RandomInt = catalogSource.i;
                }
            };

        }
    }

    /// <summary>
    /// Shows one banner ad from App.config.adBannerGroup at a time. When a load fails it moves on
    /// to the next banner.
    /// </summary>
    public class BannerStack : VStack
    {
        /// <summary>
        /// Position in adBannerGroup of the banner currently shown or tried.
        /// </summary>
        private int adIndex;


        /// <summary>
        /// Time of the last accepted Reload; -1 lets the next call through at once.
        /// </summary>
        private double lastReload = -1;

        public void Reload()
        {
            //更新廣告時間間隔15秒
            if (App.config == null || App.config.adBannerGroup == null || App.config.adBannerGroup.Count == 0 || Tool.GetTimeNow() - lastReload < 15)
            {
                return;
            }
            // The old banner view is removed before the current entry is initialized and added.
            this.Children.Clear();
            lastReload = Tool.GetTimeNow();
            if (adIndex < App.config.adBannerGroup.Count)
            {
                App.config.adBannerGroup[adIndex].Init();
                this.Children.Add(App.config.adBannerGroup[adIndex].ad);
                if (App.config.adBannerGroup[adIndex].ad != null)
                {
                    BannerADView v = (BannerADView)App.config.adBannerGroup[adIndex].ad.BindingContext;
                    if (v != null)
                    {
                        // The handlers read the adIndex field when they run, not its value at the
                        // time they were attached.
                        v.ReceiveAdSuccessDelegate += (() =>
                        {
                            this.IsVisible = true;
                            // The banner view is sized to the dimensions the ad view reports once
                            // an ad arrives.
                            App.config.adBannerGroup[adIndex].ad.WidthRequest = v.w;
                            App.config.adBannerGroup[adIndex].ad.HeightRequest = v.h;
                            Console.WriteLine("[INFO]Load Banner AdNetwork Success " + v.sdk);
                        });
                        v.ReceiveAdFailDelegate += (() =>
                        {
                            this.IsVisible = false;
                            Console.WriteLine("[INFO]Load Banner AdNetwork Failed " + v.sdk);
                            App.config.adBannerGroup[adIndex].Release();
                            lastReload = -1; //如果廣告設置失敗，將更新時間初始化為-1，下次呼叫會直接施放
                            // Moves on to the next banner and tries it at once. After the last one
                            // it wraps to 0 and waits for the next Reload call from outside.
                            adIndex++;
                            if (adIndex >= App.config.adBannerGroup.Count)
                            {
                                adIndex = 0;
                            }
                            else
                            {
                                Reload();
                            }
                        });
                    }
                    // Loading starts only after both handlers are attached, so a quick result is
                    // not missed.
                    App.config.adBannerGroup[adIndex].Reload();
                }

            }

        }

        public BannerStack()
        {
            this.Spacing = 0;
            this.Padding = 0;
            this.BackgroundColor = Color.Black;
        }
    }

	/// <summary>
	/// Episode button on the detail page. chapter holds the zero-based episode it opens, or -1 when
	/// it opens nothing.
	/// </summary>
	public class ChapterFrame : Button
	{
        public int chapter;
        public void Hide()
        {
            // A chapter of -1 turns the tap command into a no-op while the button stays visible as
            // a "-" placeholder.
            this.chapter = -1;
            this.Text = "-";
            this.TextColor = Color.Blue;
            this.BorderColor = Color.Gray;
            this.IsVisible = true;
        }
		public async Task Update(string code, int _chapter = -1, string epName = null)
		{
            this.IsVisible = true;
            this.chapter = _chapter;
            // Shows episodes as 1-based numbers; for example, _chapter 0 displays "1" unless
            // epName is given.
            int chapterDisplay = _chapter + 1;

			if (epName == null)
			{
				this.Text = chapterDisplay.ToString();
			}
			else 
			{
				this.Text = epName;
			}

			// Play records are keyed by the code followed by the chapter number; for example, code
			// "abc" with chapter 4 checks "abc4". Played episodes are drawn in purple.
			if (App.account.playRecords.ContainsKey(code + _chapter))
            {
                this.TextColor = Color.Purple;
                this.BorderColor = Color.Purple;
            }
            else
            {
                this.TextColor = Color.Blue;
                this.BorderColor = Color.FromHex("00b7ee");
            }
		}

		public ChapterFrame()
		{
            this.BorderRadius = 0;
            this.BorderColor = Color.FromHex("00b7ee");
            this.BorderWidth = 1;
            this.BackgroundColor = Color.FromRgb(235,235,235);
            // Sized so that about five buttons fit across the page width minus 4.
            this.WidthRequest = (App.PageWidth-4) * 0.2;
            this.HeightRequest = 50;

            this.Font = Font.SystemFontOfSize(13);

            this.Command = new Command(() =>
            {
                if (this.chapter >= 0)
                {
                    // Passes the zero-based chapter, not the displayed number.
                    App.root.detailPage.SourcePick(this.chapter);
                }
            });
		}
	}
}
