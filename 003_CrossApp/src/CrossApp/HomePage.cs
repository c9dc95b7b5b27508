/*
 * Builds the home screen: a header with a banner and an icon button, above a list of albums.
 * Showed fetches the "new" list from the server on its first call, and fetches again on a later
 * call if the result was null. Tapping a row either follows a "nav=" route or loads that album's
 * details into the detail page. It reuses the loaded details when the tapped code is already the
 * current one. The page reads and writes shared App state such as albumsNew, detailAlbum and
 * DetailCodeNow.
 */
using System;
using System.Threading.Tasks;
using FormsPlugin.Iconize;
using Realms;
using Xamarin.Forms;


namespace CrossApp
{
    public class HomePage : VStack, ViewInterface
    {
        public ListView mainList;
        /// <summary>
        /// Guards Showed so the list is fetched once. A failed fetch resets it to false so a later
        /// call tries again.
        /// </summary>
        Boolean isInit = false;
        /// <summary>
        /// IsVisible is set only when it differs from the requested state, so repeated calls with
        /// the same value change nothing.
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

        public HomePage()
        {
            Image banner = new Image
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight,
                Source = ImageSource.FromFile("ui_home_banner.png")
            };

            IconButton announce = new IconButton
            {
                BackgroundColor = Color.Transparent,
                Text = "fa-facebook-official",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(10, 0),
                Command = new Command(()=> {
                    // Builds the route from the "web@" prefix, the configured announce page and an
                    // action query.
                    App.root.NavTo("web@" + App.config.announcePage + "?action=announce", false);            
                }),
                FontSize = Config.TopNavHeight * 0.5,
                TextColor = Color.White
            };
            HStack header = new HStack
            {
                Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = Color.FromHex(Config.ColorSub4),
                HeightRequest = Config.TopNavHeight,
                WidthRequest = App.Width,
                Children = { banner, announce }
            };


            // RecycleElement reuses row cells built from OnePicTemplate, and HasUnevenRows lets
            // each row take its own height.
            mainList = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                HasUnevenRows = true,
                SeparatorVisibility = SeparatorVisibility.None,
                SeparatorColor = Color.White,
                ItemTemplate = new DataTemplate(typeof(OnePicTemplate))
            };
            mainList.ItemTapped += async (sender, e) =>
            {
                if (e.Item != null)
                {
                    // The cast assumes every item in ItemsSource is a Drama; any other type would
                    // throw here.
                    Drama album = (Drama)e.Item;
                    if (album != null && album.code != null && album.code != "")
                    {
                        // A code containing "nav=" anywhere is treated as a route: every "nav=" is
                        // removed and the rest is passed to NavTo, e.g. "nav=web@x" becomes
                        // "web@x".
                        if (album.code.IndexOf("nav=") >= 0)
                        {
                            App.root.NavTo(album.code.Replace("nav=", ""), true);
                        }                                                
                        else
                        {
                            App.account.watchCnt++;
                            // Fetches only when the tapped code differs from the album already
                            // loaded; otherwise the existing detailAlbum is shown again.
                            if (string.Compare(App.DetailCodeNow, album.code) != 0)
                            {
                                App.root.SetBusy(true, false);
                                // Cleared before the await so a failed fetch leaves null rather
                                // than the previous album.
                                App.detailAlbum = null;
                                App.detailAlbum = await WebIO.shared.getAlbum(album.code);
                                App.root.SetBusy(false, false);
                                if (App.detailAlbum == null)
                                {
                                    // Uses the message route to show a connection-error text, with
                                    // 4000 as its last "@" field.
                                    App.root.NavTo("message@無法連接至伺服器\n可能伺服器正在維護\n或者連線中斷。@4000", true);
                                }
                                else
                                {
                                    // Updated only on success, so a code whose fetch failed is
                                    // fetched again on the next tap.
                                    App.DetailCodeNow = album.code;
                                    App.root.detailPage.title.Text = App.detailAlbum.titleEx;
                                    // The title is set before navigating, and Update runs before
                                    // AfterNav.
                                    App.root.NavTo("album", false);
                                    App.root.detailPage.Update();
                                    App.root.detailPage.AfterNav();
                                }
                            }
                            else
                            {
                                App.root.NavTo("album", false);                                
                                App.root.detailPage.AfterNav();
                            }
                        }                            
                    }
                }
                // Clears the selection so the tapped row does not stay highlighted.
                mainList.SelectedItem = null;
            };
            this.Children.Add(header);
            this.Children.Add(mainList);
           }

        public async Task Showed()
        {            
            if (!isInit)
            {
                isInit = true;
                App.albumsNew = null;
                App.root.SetBusy(true, false);
                App.albumsNew = await WebIO.shared.getList("new", "");
                if (App.albumsNew != null)
                    mainList.ItemsSource = App.albumsNew;
                else
                {
                    this.isInit = false;
                    App.root.DisplayAlert("通知", "無法連接至伺服器\n可能伺服器正在維護\n或者連線中斷。", "OK");
                }
                // Runs on both the success and failure paths, so the busy state is always cleared
                // after the fetch.
                App.root.SetBusy(false, false);
            }
        }
    }
}
