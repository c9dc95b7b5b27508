/*
 * A dimming layer the size of App.Width and App.Height, filled with black at alpha 180 of 255 and
 * hidden at first. _Show toggles its visibility and reapplies its current position as auto-sized
 * layout bounds.
 */
using Xamarin.Forms;


namespace CrossApp
{
    public class FullScreenMask:AbsoluteLayout
    {
        public FullScreenMask(){
            this.HeightRequest = App.Height;
            this.WidthRequest = App.Width;
            this.BackgroundColor =Color.FromRgba(0,0,0,180);
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
            // The tap command does nothing, so taps land on the mask itself.
            this.GestureRecognizers.Add(new TapGestureRecognizer(){
                Command = new Command(()=>{})
            });
            IsVisible = false;
        }
        public async void _Show(bool show)
        {
            var nowBound = this.Bounds;
            if(show){
                
                this.IsVisible = true;
            }
            else{
                
                this.IsVisible = false;
            }
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(nowBound.X, nowBound.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
        }
    }
    
}
