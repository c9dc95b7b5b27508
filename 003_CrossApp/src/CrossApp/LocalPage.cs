/*
 * Shows the user's local data in three tabs (favourites, cached works, watch history), with a
 * segmented control and a swipeable carousel kept on the same page. Both controls write the
 * current tab into pageIndex, and the top-right button uses pageIndex to ask for confirmation and
 * clear that tab's data in App.account before saving it. Other code can set gotoPageIndex, and
 * Showed applies it when the page appears.
 */
using System;

using Xamarin.Forms;

using FormsPlugin.Iconize;
using System.Collections.ObjectModel;
using System.IO;
using Forms9Patch;
using CarouselView.FormsPlugin.Abstractions;

namespace CrossApp
{
	public class LocalPage : VStack, ViewInterface
	{
        public Xamarin.Forms.ListView mainList;
        public CarouselViewControl myCarousel;
        MaterialSegmentedControl segCtrl1;


        /// <summary>
        /// Writes IsVisible only when the requested state differs from the current one.
        /// </summary>
        public void _Show(bool show) {
            if (show && !IsVisible) {
                IsVisible = true;
            } else if (!show && IsVisible) {
                IsVisible = false;
            }
        }



        /// <summary>
        /// Current tab (0 favourites, 1 caches, 2 history); it starts at -1, so the clear button
        /// does nothing until either control fires its selection event.
        /// </summary>
        public int pageIndex = -1;
        /// <summary>
        /// Pending tab requested from outside; -1 means none, and Showed consumes it.
        /// </summary>
        public int gotoPageIndex = -1;
		public LocalPage()
		{
            var topImage = new Xamarin.Forms.Image { HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, HeightRequest = Config.TopNavHeight * .8 };
            topImage.Source = ImageSource.FromFile("nav_5.png");

            // The button has no action of its own; what it clears depends on the tab held in
            // pageIndex.
            var menuIcon = new IconButton
            {
                Text = "fa-times",
                Margin = new Thickness(10, 0),
                FontSize = Config.TopNavHeight * 0.5,
                TextColor = Color.White,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                Command = new Command(async () =>
                    {
                        if(pageIndex==0){
                            if(await App.root.DisplayAlert("通知", "要清理全部 收藏 嗎", "OK", "取消"))
                            {
                                App.account.favourite.Clear();
                                App.SaveAccount();
                            }
                        }else if(pageIndex==1){
                            if (await App.root.DisplayAlert("通知", "要清理全部 緩存 嗎", "OK", "取消"))
                            {
                                // Each cache is cancelled before the list is emptied, so running
                                // jobs are stopped rather than dropped.
                                foreach (var cache in App.account.caches)
                                {
                                    cache.Cancel();
                                }
                                App.account.caches.Clear();
                                // Every file in the platform's local directory is deleted except
                                // those whose path contains "json".
                                string path = DependencyService.Get<LocalIO>().GetDir();

                                if (Directory.Exists(path))
                                {
                                    string[] files = Directory.GetFiles(path);
                                    foreach(string file in files){
                                        System.Console.WriteLine(file);
                                        if (file.IndexOf("json") < 0)
                                        {
                                            File.Delete(file);
                                        }
                                    }
                                }
                                App.SaveAccount();
                            }
                        }else if(pageIndex==2){
                            if (await App.root.DisplayAlert("通知", "要清理全部 觀看記錄 嗎", "OK", "取消"))
                            {
                                App.account.history.Clear();
                                App.SaveAccount();
                            }
                        }
                    })
                };




            segCtrl1 = new MaterialSegmentedControl { HorizontalOptions = LayoutOptions.FillAndExpand, Margin = 5, BackgroundColor = Color.White, FontSize = Device.OnPlatform(12, 13, 13), FontColor = Color.FromHex(Config.ColorSub4), Orientation = StackOrientation.Horizontal, OutlineColor = Color.FromHex(Config.ColorSub1), OutlineWidth = 1, SeparatorWidth = 0, OutlineRadius = 6, SelectedBackgroundColor = Color.FromHex(Config.ColorSub4), SelectedFontColor = Color.White, Padding = new Thickness(3) };
            segCtrl1.Segments.Add(new Segment { Text = "收藏作品" });
            segCtrl1.Segments.Add(new Segment { Text = "緩存作品" });
            segCtrl1.Segments.Add(new Segment { Text = "觀看記錄" });


            HStack topStack = new HStack { Padding = new Thickness(0, Config.TopNavPadding, 0, 0), HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.Start, HeightRequest = Config.TopNavHeight, WidthRequest = App.Width, BackgroundColor = Color.FromHex(Config.ColorSub4), Children = { topImage, menuIcon } };



            myCarousel = new CarouselViewControl { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Orientation = CarouselViewOrientation.Horizontal, InterPageSpacing = 5, Position = 0, ItemsSource = new ObservableCollection<string> { "收藏作品", "緩存作品", "觀看記錄" }, ItemTemplate = new PagerTemplateSelector() };
            // A swipe updates pageIndex and then moves the segmented control, but only if it is
            // not already on that tab.
            myCarousel.PositionSelected += (s, e) =>
            {
                pageIndex = e.NewValue;
                int nowPage = -1;
                if (segCtrl1.SelectedIndexes.Count > 0)
                {
                    nowPage = segCtrl1.SelectedIndexes[0];
                }
                // This check and the one in SegmentSelected keep the two controls from setting
                // each other in an endless loop.
                if (nowPage != e.NewValue)
                {
                    segCtrl1.SelectIndex(e.NewValue);
                }
            };
            // A segment tap does the reverse: it updates pageIndex and scrolls the carousel only
            // when the position differs.
            segCtrl1.SegmentSelected += (object sender, SegmentedControlEventArgs e) =>
            {
                pageIndex = e.Index;
                if (myCarousel.Position != e.Index)
                {
                    myCarousel.Position = e.Index;
                }
            };



            // Stacked top to bottom: nav bar, tab selector, then the carousel filling the
            // remaining height.
            Children.Add(topStack);
            Children.Add(segCtrl1);
            Children.Add(myCarousel);

		}

        /// <summary>
        /// TapIndex goes through the segmented control, so its SegmentSelected handler also updates
        /// pageIndex and the carousel; the request is then cleared so it runs once.
        /// </summary>
        public void Showed() {
            if(gotoPageIndex!=-1){
                segCtrl1.TapIndex(gotoPageIndex);
                gotoPageIndex = -1;
            }
        }
    }
}
