/*
 * Shows a list of new albums under a top bar with a link button. Showed loads the list once and
 * binds it, storing it in App.albumsNew. A failed load clears isInit, so the next Showed tries
 * again. Tapping a row either jumps to a navigation target written in the album code or opens the
 * album detail page. Album details are fetched only when the tapped code differs from
 * App.DetailCodeNow; otherwise the already loaded App.detailAlbum is reused.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Realms;

namespace PelnoVo
{
    public class ShopPage : VStack, ViewInterface
    {
        public ListView mainList;
        /// <summary>
        /// Writes IsVisible only when the requested state differs from the current one, so repeated
        /// calls with the same value change nothing.
        /// </summary>
        public void _Show(bool show)
        {
            if (show == true && IsVisible == false)
            {
                IsVisible = true;
            }
            else if (show == false && IsVisible == true)
            {
                IsVisible = false;
            }
        }
        /// <summary>
        /// Guards Showed so the list is requested once per successful load.
        /// </summary>
        bool isInit = false;
        public ShopPage()
        {
            #region TopNav
            var logo = new Image
            {
                HeightRequest = Config.TopNavHeight,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = ImageSource.FromFile("ui_home_banner.png")
            };

            var btn = new FormsPlugin.Iconize.IconButton
            {
                Margin = new Thickness(10, 0),
                Text = "fa-facebook-official",
                FontSize = Config.TopNavHeight * 0.5,
                TextColor = Color.White,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                Command = new Command(() =>
                {
                    // Builds the target from App.config.announcePage with "?action=announce"
                    // appended and passes it to NavTo with a "web@" prefix.
                    App.root.NavTo("web@" + App.config.announcePage + "?action=announce", false);
                })
            };
            var topNav = new HStack
            {
                Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = Config.TopNavHeight,
                WidthRequest = App.Width,
                BackgroundColor = Color.FromHex(Config.ColorSub4),
                Children = { logo, btn }
            };
            #endregion

            

            // Rows use OnePicTemplate, and HasUnevenRows lets each row take its own height.
            mainList = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                SeparatorVisibility = SeparatorVisibility.None,
                SeparatorColor = Color.White,
                ItemTemplate = new DataTemplate(typeof(OnePicTemplate))
            };

            mainList.ItemTapped += async (object sender, ItemTappedEventArgs e) => {
                if (e.Item != null)
                {
                    Drama album = (Drama)e.Item;
                    if (album != null)
                    {
                        // A row whose code is null or empty does nothing except clear the
                        // selection below.
                        if (album != null && album.code != null && album.code != "")
                        {
                            // A code such as "nav=shop" becomes NavTo("shop", true); Replace
                            // strips every occurrence of "nav=", not just the first.
                            if (album.code.IndexOf("nav=") >= 0)
                            {
                                App.root.NavTo(album.code.Replace("nav=", ""), true);
                            }
                            else
                            {
                                // Counted for every detail open, including reopening the album
                                // already loaded.
                                App.account.watchCnt++;
                                // An ordinal match means App.detailAlbum already holds this album,
                                // so the fetch is skipped.
                                if (string.Compare(App.DetailCodeNow, album.code) != 0)
                                {
                                    App.root.SetBusy(true);
                                    // Clearing the album before the await makes a failed fetch
                                    // leave null rather than the previous album, which the check
                                    // below depends on.
                                    App.detailAlbum = null;
                                    App.detailAlbum = await WebIO.shared.getAlbum(album.code); 
                                    App.root.SetBusy(false);

                                    if (App.detailAlbum == null)
                                    {
                                        App.root.NavTo("message@無法連接至伺服器\n可能伺服器正在維護\n或者連線中斷。@4000", true);
                                    }
                                    else
                                    {
                                        // DetailCodeNow changes only after a successful fetch, so
                                        // after a failure the next tap on the same row fetches
                                        // again.
                                        App.DetailCodeNow = album.code;
                                        // The title is set before navigation, and Update and
                                        // AfterNav run after NavTo, the same order used by the
                                        // cached path.
                                        App.root.detailPage.title.Text = App.detailAlbum.titleEx;
                                        App.root.NavTo("album", false);
                                        App.root.detailPage.Update();
                                        App.root.detailPage.AfterNav();
                                    }
                                }
                                else
                                {
                                    App.root.NavTo("album", false);
                                    App.root.detailPage.Update();
                                    App.root.detailPage.AfterNav();
                                }
                            }
                            
                        }
                    }
                }

                // Clears the selection after every tap, whichever branch ran.
                mainList.SelectedItem = null;
            };
            

            Children.Add(topNav);
            Children.Add(mainList);
        }

        public async Task Showed()
        {
            if (isInit == false)
            {
                isInit = true;
                App.albumsNew = null;
                App.root.SetBusy(true);
                App.albumsNew = await WebIO.shared.getList("new", "");
                if (App.albumsNew != null)
                {
                    mainList.ItemsSource = App.albumsNew;
                }
                else
                {
                    // Resetting the guard lets the next Showed call retry the request.
                    isInit = false;
                    App.root.DisplayAlert("通知", "無法連接至伺服器\n可能伺服器正在維護\n或者連線中斷。", "OK");
                }
                // Runs on both the success path and the failure path, so the busy indicator never
                // stays on after a load.
                App.root.SetBusy(false);
            }
        }
    }
}
