/*
 * A 50x50 loading indicator that stacks a running white spinner on a background image and starts
 * hidden. _Show either centers it on the page using App.PageWidth and App.PageHeight and shows it,
 * or hides it. In both cases it writes the box's position back as auto-sized layout bounds.
 */
using Xamarin.Forms;

namespace CrossApp
{
    public class BusyBox:AbsoluteLayout,ViewInterface
    {
        public double InitX,InitY;
        public SmallLabel message;
        public ProgressBar bar;
        public BusyBox (double X,double Y)
        {
            InitX = X;
            InitY = Y;
            var bg = new Image
            {
                Source = ImageSource.FromFile("ui_loading.png")
            };
            var box = new ActivityIndicator
            {
                WidthRequest = 30,HeightRequest = 30,
                Color = Color.White,
                IsVisible = true,
                IsRunning = true
            };
            Children.Add(bg, new Point(0, 0));
            // The 30x30 spinner sits at 25 - 15 = 10 on each axis, which centers it in the 50x50
            // box.
            Children.Add(box, new Point(25 - box.WidthRequest / 2, 25 - box.HeightRequest / 2));
            BackgroundColor = Color.Transparent;
            WidthRequest = 50;
            HeightRequest = 50;
            Padding = new Thickness(0);
            IsVisible = false;
        }
        public async void _Show(bool show)
        {
            var nowBound = Bounds;
            if(show){
                
                // Subtracting half the box's width of 50 puts its center at the page center: a
                // 360-wide page gives X = 155.
                nowBound.X = (App.PageWidth)/2 - 25;
                nowBound.Y = App.PageHeight/2 - 25;
                Layout(nowBound);
                this.IsVisible = true;
            }
            else{
                this.IsVisible = false;
            }
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(nowBound.X, nowBound.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
        }

       
    }
}
