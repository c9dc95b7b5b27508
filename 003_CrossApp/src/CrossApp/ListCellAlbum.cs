/*
 * Builds one fixed-width album tile for a list row: a poster image under a yellow strip with the
 * title, an episode count drawn twice as an offset outline, an update caption, and a transparent
 * tap area on top. The constructor creates every child once. Later, each BindingContextChanged
 * reads the album at index rowI of the bound ListRow, fills the children and resizes the tile. A
 * tap reads the stored code and either navigates straight to a target or loads the album through
 * WebIO, then opens the shared detail page in App.root.
 */
using FFImageLoading.Forms;
using FormsPlugin.Iconize;
using System;
using System.Linq.Expressions;
using Xamarin.Forms;

namespace CrossApp
{
    public class ListCellAlbum: AbsoluteLayout
    {
        /// <summary>
        /// Public, so other code can reach the title label and poster image after construction.
        /// </summary>
        public MediumLabel title; 
        public IImage image; 
        /// <summary>
        /// Position of this tile inside its row; selects which entry of ListRow.albums the tile
        /// shows.
        /// </summary>
        int rowI = 0;
        /// <summary>
        /// Album code of the bound item, set on binding and read by the tap command; a value
        /// containing "nav=" means a direct navigation target rather than an album.
        /// </summary>
        string code = "";

        /// <summary>
        /// Last title applied; reset to empty when the bound album has no titleEx.
        /// </summary>
        string _title = "";
        string poster = "";


        /// <summary>
        /// w is the tile width and _i the index within the row; the tile holds no data until a
        /// BindingContext arrives.
        /// </summary>
        public ListCellAlbum(double w,int _i)
        {
            {
                WidthRequest = w;
                MinimumHeightRequest = 320;
                rowI = _i;


                title = new MediumLabel
                {
                    TextColor = Color.FromHex("00526b"),
                    Text = "",
                    XAlign = TextAlignment.Center,
                    YAlign = TextAlignment.End,
                    WidthRequest = w-10,
                    Font = Font.SystemFontOfSize(14),
                    LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };

                // Yellow episode number; it is paired with chapterStroke below, which has the same
                // size and width.
                LargeLabel chapter = new LargeLabel
                {
                    Text = "",
                    XAlign = TextAlignment.End,

                    TextColor =Color.FromHex("ffd53e"),
                    LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation,
                    WidthRequest = (w-10)*0.5,
                    Font = Font.BoldSystemFontOfSize(w * 0.15),
                };


                // Black copy of the episode number, placed one unit right and down of the yellow
                // one so it shows as an outline or shadow.
                LargeLabel chapterStroke = new LargeLabel
                {
                    Text = "",
                    XAlign = TextAlignment.End,
                    TextColor = Color.Black,
                    LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation,
                    WidthRequest = (w - 10) * 0.5,
                    Font = Font.BoldSystemFontOfSize(w * 0.15),
                };

                var topBox = new BoxView { HeightRequest = 20, WidthRequest = w, Color = Color.FromHex("ffd53e") };
                // Provisional size only; the binding handler replaces both dimensions from the
                // poster size.
                image = new IImage
                {
                    Aspect = Aspect.AspectFit,
                    WidthRequest = WidthRequest,
                    HeightRequest = HeightRequest-25,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // Order of Add sets stacking: the image goes first and lies at the bottom, with
                // the strip, title and numbers drawn over it.
                Children.Add(image, new Point(0, 20));
                Children.Add(topBox, new Point(0, 0));
                Children.Add(title, new Point(0, 0));
                // chapterStroke is added before chapter, so the yellow text is drawn on top of the
                // black copy.
                Children.Add(chapterStroke, new Point(image.WidthRequest* 0.5 + 1, 26));
                Children.Add(chapter, new Point(image.WidthRequest * 0.5 , 25 ));


                SmallLabel updateTime = new SmallLabel
                {
                    Text = "",
                    XAlign = TextAlignment.Start,
                    LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation,
                    WidthRequest = (w - 10) * 0.7,
                    HorizontalOptions = LayoutOptions.End
                };
                HStack infoStack = new HStack
                {
                    Padding = new Thickness(5,0),
                    WidthRequest = (w - 10) * 0.7,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.FromRgba(255,255,255,220),
                    Children = {
                        updateTime
                    }
                };
                // Starting position only; the binding handler moves this caption to 80% of the
                // tile height.
                Children.Add(infoStack, new Point(0, 70));


                AbsoluteLayout touchLayout = new AbsoluteLayout
                {
                    MinimumHeightRequest = 80,
                    WidthRequest = w,
                };
                // Added after the visible children, so this empty layout sits on top and catches
                // taps over the upper part of the tile.
                Children.Add(touchLayout, new Point(0, 0));


                TapGestureRecognizer tapA = new TapGestureRecognizer {
                    Command = new Command(async () =>
                                                        {
            try
            {
                // IndexOf finds "nav=" anywhere in the code, and Replace strips every occurrence
                // before the rest is passed to NavTo.
                if (code.IndexOf("nav=") >= 0)
                {
                    App.root.NavTo(code.Replace("nav=", ""), true);
                }
                else
                {
                    // Counted on each album tap, including taps that reuse the album already
                    // loaded.
                    ++App.account.watchCnt;
                    // Fetch only when a different album is requested; tapping the album already
                    // shown reopens the page with the existing App.detailAlbum.
                    if (String.Compare(App.DetailCodeNow, code) != 0)
                    {
                                    // The busy indicator wraps the network call; it is cleared
                                    // before the null check, so a failed fetch does not leave it
                                    // on.
                                    App.root.SetBusy(true);
                                    App.detailAlbum = null;
                                    App.detailAlbum = await WebIO.shared.getAlbum(code);
                                    App.root.SetBusy(false);
                                    // A null result means the fetch failed; a message page opens
                                    // and DetailCodeNow keeps its old value, so the next tap tries
                                    // again.
                                    if (App.detailAlbum == null)
                                    {
                                        App.root.NavTo("message@無法連接至伺服器\n可能伺服器正在維護\n或者連線中斷。@4000");
                                    }
                        else
                        {
                            // Record the code only after a successful load, then set the title,
                            // navigate, and call Update before AfterNav.
                            App.DetailCodeNow = code;
                                        App.root.detailPage.title.Text = App.detailAlbum.titleEx;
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
            catch (Exception e)
            {
                // Any failure in the tap path is written to the console and sent to the server
                // instead of reaching the command.
                Console.WriteLine("[ERROR]"+e.Message);
                WebIO.shared.sendError("error=CellAlbumClick_" + e.Message);
            }
                        
                    })
                };
                touchLayout.GestureRecognizers.Add(tapA);

				// Every data load happens here, so a recycled cell gets new content each time the
				// list rebinds it.
				BindingContextChanged += (sender, e) =>
				{
                    try
                    {
                        // A context of another type makes this cast throw, and the catch below
                        // reports it.
                        var d = (ListRow)this.BindingContext;

                        // Rows can hold fewer albums than there are tiles; a tile whose index is
                        // past the end is hidden.
                        if (d != null && rowI < d.albums.Count)
                        {
                            // 載入數據
                            Drama ed = d.albums[rowI];
                            poster = ed.poster_s.img;
                            code = ed.code;
                            // ratio works out to WidthRequest / poster width; for a tile 200 wide
                            // and a 100×150 poster, ratio is 2.
                            double ratio = 1 + (WidthRequest - ed.poster_s.w) / ed.poster_s.w;

                            // A zero or negative poster dimension hides the tile before any sizing
                            // is done.
                            if (ed.poster_s.w <= 0 || ed.poster_s.h <= 0)
                            {
                                IsVisible = false;
                                return;
                            }

                            

                            // Scaled poster height plus 5 and the 20-unit top strip; the 100×150
                            // example gives 300 + 5 + 20 = 325.
                            HeightRequest = ed.poster_s.h * ratio + 5 + 20;
                            image.WidthRequest = ed.poster_s.w * ratio;
                            image.HeightRequest = ed.poster_s.h * ratio;
                            if (image.HeightRequest >= 10)
                            {
                                // The tap overlay covers the top 70% of the image, e.g. 210 of
                                // 300; images shorter than 10 keep the overlay's earlier height.
                                touchLayout.HeightRequest = image.HeightRequest * 0.7;
                            }

                            // A negative maxEps clears both number labels, so a recycled tile
                            // shows no stale count.
                            if (ed.maxEps >= 0)
                            {
                                chapter.Text = ed.maxEps+"";
                                chapterStroke.Text = ed.maxEps+"";
                            }
                            else
                            {
                                chapter.Text = "";
                                chapterStroke.Text = "";
                            }



                            // With no update text the caption background becomes fully
                            // transparent, so no empty white bar is left.
                            if (ed.updateString != null && ed.updateString != "")
                            {
                                updateTime.Text = ed.updateString;
                                infoStack.BackgroundColor = Color.FromRgba(255, 255, 255, 220);
                            }
                            else
                            {
                                updateTime.Text = "";
                                infoStack.BackgroundColor = Color.FromRgba(255, 255, 255, 0);
                            }

                            if (ed.titleEx != null && ed.titleEx != "")
                            {
                                title.Text = ed.titleEx;
                                _title = ed.titleEx;
                                title.Text = _title;                                
                            }
                            else
                            {
                                title.Text = _title = "";
                            }
                            // The poster URL is assigned after sizing, so the image loads into its
                            // final bounds.
                            image.Source = poster;
                            // AutoSize keeps the caption's natural size; in the example it sits at
                            // y = 325 × 0.8 = 260.
                            AbsoluteLayout.SetLayoutBounds(infoStack, new Rectangle(0, HeightRequest * 0.8, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                            IsVisible = true;

                        }
                        else
                        {
                            IsVisible = false;
                        }
                        
                    }
                    catch(Exception ex){
                        Console.WriteLine("[ERROR]"+ex.Message);
                        WebIO.shared.sendError("error=CellLoad_" + ex.Message);
                    }

				};
            }
        }
    }
}
