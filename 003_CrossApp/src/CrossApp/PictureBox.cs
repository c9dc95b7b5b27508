/*
 * A pop-up image panel that starts hidden, slides from its rest position into the middle of the
 * page over the screen mask, and slides back when dismissed. Load sets the image and an optional
 * navigation target. Tapping the image sends that target to App.root.NavTo with mustShow true and
 * then hides the panel. The close button hides the panel without navigating. InitX and InitY hold
 * the rest position that hiding returns to, so the parent must first place the panel at that
 * point, as Root does.
 */
using System;
using Xamarin.Forms;

using FormsPlugin.Iconize;
namespace CrossApp
{
    public class PictureBox : AbsoluteLayout,ViewInterface
    {
        /// <summary>
        /// Rest position that _Show(false) animates back to; Root adds the panel to its layout at
        /// this point.
        /// </summary>
        public double InitX,InitY;
        public SmallLabel message;
        public ProgressBar bar;
        /// <summary>
        /// Link used by the next tap on the image; it is cleared after every tap or close, so a
        /// later tap without a new Load only hides the panel.
        /// </summary>
        string navTo = "";
        public IImage bg;
        public PictureBox(double X,double Y)
        {
            InitX = X;
            InitY = Y;
            WidthRequest = App.PageWidth*0.9;
            HeightRequest = App.PageHeight*0.8;
            BackgroundColor = Color.Transparent;
            Padding = new Thickness(0);
            IsVisible = false;
            navTo = "";
            this.bg = new IImage(){
                WidthRequest = WidthRequest,HeightRequest = HeightRequest,
                Aspect = Aspect.Fill,
            };
            this.bg.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(()=>{
                    // An empty target means the tap only closes the panel.
                    if(navTo!=""){
                        App.root.NavTo(navTo,true);
                    }
                    navTo="";
                    this._Show(false);
                })
            });
            var closeBtn = new IconButton(){
                Text = "fa-times",
                WidthRequest = Config.TopNavHeight,
                Margin = new Thickness(10,0),
                BackgroundColor = Color.FromHex("ffd53e"),
                VerticalOptions = LayoutOptions.CenterAndExpand,HorizontalOptions = LayoutOptions.Start,
                FontSize = Config.TopNavHeight*0.5,
				TextColor    = Color.White,
				Command = new Command(()=>{
                    navTo="";
                    this._Show(false);
                })
            };
            Children.Add(bg,new Point(0,0));
            // Pins the close button to the top-right corner: its X is the panel width minus the
            // button width.
            Children.Add(closeBtn,new Point(WidthRequest - closeBtn.WidthRequest,0));
        }
        /// <summary>
        /// Animates over 500 ms either to 5% of page width and 10% of page height, which centres a
        /// 0.9 × 0.8 panel, or back to InitX/InitY. It then stores the final spot with
        /// SetLayoutBounds, so the next layout pass of the AbsoluteLayout keeps the panel where the
        /// animation left it.
        /// </summary>
        public async void _Show(bool show)
        {
            var nowBound = Bounds;
            if(show){
                App.root.screenMask.IsVisible = true;
                IsVisible = true;
                nowBound.X = App.PageWidth*0.05;
                nowBound.Y = App.PageHeight*0.1;
                await this.LayoutTo(nowBound,500,Easing.BounceIn);
                Layout(nowBound);
            }
            else{
                nowBound.X = this.InitX;
                nowBound.Y = this.InitY;
                await this.LayoutTo(nowBound,500,Easing.BounceOut);
                Layout(nowBound);
                // The mask is cleared only when the panel was visible, so hiding an already hidden
                // panel leaves a mask shown by something else untouched.
                if(IsVisible!=show) App.root.screenMask.IsVisible = false;
                IsVisible=false;
            }
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(nowBound.X, nowBound.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
        }
        public void Load(string _img,string _navto)
            {
                navTo = _navto;
                if(this.bg!=null){
                    if(this.bg.Source!=null){
                        this.bg.Source = null;
                    }
                    this.bg.Source = _img;
                }
                    

            }
    }
}
