/*
 * Builds a list cell that shows a banner image above a yellow strip holding two text labels. When
 * the cell's binding context changes, it reads a Drama item and fills the image and labels from
 * it. It then scales the image and the cell height from the page width, using a 690 by 310 base
 * size. Any exception is written to the console and reported through WebIO.shared.sendError.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace CrossApp
{
    public class OnePicTemplate : ViewCell
    {
        private bool visible;
        private string imageAddress = "";
        IImage image;
        public OnePicTemplate()
        {
            // The initial height of 355 is replaced once a bound item with a banner arrives.
            VStack Stack = new VStack
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(0, 1),
                WidthRequest = App.PageWidth,
                HeightRequest = 355,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };            
            image = new IImage
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            VStack titleBlock = new VStack
            {
                WidthRequest = Stack.Width,
                HeightRequest = 45,
                BackgroundColor = Color.FromHex("ffd53e"),
                VerticalOptions = LayoutOptions.End
            };
            SmallLabel title = new SmallLabel
            {
                TextColor = Color.FromHex("00526b"),
                Text = "",
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            SmallLabel memo = new SmallLabel
            {
                TextColor = Color.FromHex("FFFFFF"),
                Text = "",
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            titleBlock.Children.Add(title);
            titleBlock.Children.Add(memo);
            Stack.Children.Add(image);
            Stack.Children.Add(titleBlock);
            BindingContextChanged += (sender, e) =>
            {
                try
                {
                    // A context that is not a Drama throws here, and a null one throws when banner
                    // is read; the catch below handles both.
                    Drama album = (Drama)this.BindingContext;
                    // When Tool.isNull reports no banner, the handler returns and the image,
                    // labels and sizes keep their earlier values.
                    if (Tool.isNull(album.banner))
                        return;

                    imageAddress = album.banner;
                    image.Source = imageAddress;
                    title.Text = album.titleEx;
                    memo.Text = album.memo;

                    // The ratio reduces to width / 690, so a width of 345 gives 0.5: the image
                    // becomes 345 by 155, and the cell height becomes 155 + 2 + 45 = 202.
                    double newSizeRatio = 1 + ((Stack.WidthRequest - 690) / 690);
                    image.WidthRequest = 690 * newSizeRatio;
                    // The 2 covers the 1-unit top and bottom padding, and 45 is the title strip's
                    // height.
                    Stack.HeightRequest = (310 * newSizeRatio) + 2 + 45;
                    image.HeightRequest = 310 * newSizeRatio;

                }
                catch(Exception err)
                {
                    System.Console.WriteLine("[ERROR]" + err.Message);
                    WebIO.shared.sendError("error=OnePicBinding_" + err.Message);
                }
            };
            View = Stack;
        }
    }
}
