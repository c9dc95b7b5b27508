/*
 * Renders one comment as a list cell: an author row with an optional avatar, name, date and
 * like/dislike counts, then the comment text and a tap hint, one indented label per reply, and a
 * gray divider at the bottom. The constructor builds the layout once, and the labels are filled
 * from the first non-null Comment bound to the cell. Tapping the comment or any reply runs one
 * shared command that offers reply, like and dislike. Reply opens a popup. Like and dislike post
 * through WebIO, fetch the current album again and ask the detail page to redraw its comments.
 * OnAppearing and OnDisappearing set a flag that the command checks before it acts.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;

namespace CrossApp
{
  public class CommentsTemplate : ViewCell
  {
    string imageAddress = "";
    /// <summary>
    /// Id of the first comment bound to this cell. Once it is set, later binding changes return
    /// early, so labels, the tap gesture and reply rows are added at most once per cell.
    /// </summary>
    string id = "";
    /// <summary>
    /// True between OnAppearing and OnDisappearing; taps are ignored while it is false.
    /// </summary>
    bool visible;

    // --- Controls
    IImage avatar;
    SmallLabel name;
    SmallLabel smallLabel;
    VStack authorStack;

    public CommentsTemplate()
    {
      var mainStack = new VStack
      {
        BackgroundColor = Color.White,
        Padding = new Thickness( 5 ),
        VerticalOptions = LayoutOptions.FillAndExpand,
        HorizontalOptions = LayoutOptions.FillAndExpand
      };

      // Stays hidden until the binding finds an avatar source.
      avatar = new IImage
      {
        WidthRequest = 30,
        HeightRequest = 30,
        Margin = new Thickness( 5, 0 ),
        HorizontalOptions = LayoutOptions.Start,
        VerticalOptions = LayoutOptions.StartAndExpand,
        IsVisible = false,
        Source = null
      };

      var nameStack = new HStack
      {
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.Start
      };

      name = new SmallLabel
      {
        VerticalOptions = LayoutOptions.StartAndExpand,
        HorizontalOptions = LayoutOptions.Start,
        Margin = new Thickness( 5, 0 ),
        VerticalTextAlignment = TextAlignment.Start,
        HorizontalTextAlignment = TextAlignment.Start,
        FontAttributes = FontAttributes.Bold,
      };

      var time = new SmallLabel
      {
        VerticalOptions = LayoutOptions.StartAndExpand,
        HorizontalOptions = LayoutOptions.Start,
        VerticalTextAlignment = TextAlignment.Start,
        HorizontalTextAlignment = TextAlignment.Start,
      };

      // EndAndExpand pushes the counts to the right end of the author row.
      var likes = new SmallLabel
      {
        VerticalOptions = LayoutOptions.StartAndExpand,
        HorizontalOptions = LayoutOptions.EndAndExpand,
        VerticalTextAlignment = TextAlignment.Start,
        HorizontalTextAlignment = TextAlignment.Start,
        Margin = new Thickness( 10, 0 ),
        TextColor = Color.FromHex( Config.ColorSub4 )
      };

      var likeMe = new SmallLabel
      {
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.Start,
        TextColor = Color.Green,
        Text = "點擊回覆"
      };

      var content = new SmallLabel
      {
        Margin = new Thickness( 5 ),
        HorizontalOptions = LayoutOptions.FillAndExpand,
        LineBreakMode = LineBreakMode.WordWrap,
        Text = ""
      };

      nameStack.Children.Add( avatar );
      nameStack.Children.Add( name );
      nameStack.Children.Add( time );
      nameStack.Children.Add( likes );

      authorStack = new VStack
      {
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.Start
      };

      authorStack.Children.Add( nameStack );
      authorStack.Children.Add( content );
      authorStack.Children.Add( likeMe );
      mainStack.Children.Add( authorStack );
      // The divider starts at index 1; reply labels are inserted before it, so it stays last.
      mainStack.Children.Add( new HLine( 1, Color.Gray ) { HorizontalOptions = LayoutOptions.FillAndExpand } );

      // One command serves the comment and every reply; its parameter is the tapped Comment.
      var command = new Command( async ( o ) =>
      {
        // Ignore taps while the cell is off screen or the detail page is hidden.
        if( !visible || !App.root.detailPage.IsVisible )
        {
          return;
        }
        if( o == null )
        {
          return;
        }
        var _comment = (Comment)o;
        if( _comment != null )
        {
          // Choosing cancel returns the cancel text, which matches none of the branches below, so
          // nothing happens.
          var action = await App.root.DisplayActionSheet( "回覆 " + _comment.author + " 的評論", "取消", null, "〉回覆", "〉讚", "〉爛" );
          if( action != null )
          {
            if( String.Compare( action, "〉回覆" ) == 0 )
            {

              string comment_id = "";
              // A tapped reply carries its parent's id, so the new reply attaches to the top-level
              // comment and threads stay one level deep.
              if( _comment.parent.Length > 0 )
              {
                comment_id = _comment.parent;
              }
              else
              {
                comment_id = _comment.id;
              }
              // Returns if a popup is already being opened; IsBusy is cleared once PushAsync
              // completes.
              if( App.root.IsBusy )
              {
                return;
              }
              App.root.IsBusy = true;
              await PopupNavigation.PushAsync( new CommentPopup( "回覆 " + _comment.author + " 的評論", comment_id ), false );
              App.root.IsBusy = false;
            }
            else if( String.Compare( action, "〉讚" ) == 0 )
            {
              // Like sends 1 and dislike sends 0. A non-empty returned message is shown through
              // NavTo.
              string message = await WebIO.shared.postLike( _comment.id, 1 );
              if( message != null && message != "" )
              {
                App.root.NavTo( "message@" + message + "@2000", true );
              }
              // The album is cleared before the fetch, so it reads as null until getAlbum returns.
              App.detailAlbum = null;
              App.detailAlbum = await WebIO.shared.getAlbum( App.DetailCodeNow );
              if( App.detailAlbum != null && App.detailAlbum.comments != null )
              {
                // The redraw is posted to the main thread because this code resumes after awaits.
                Device.BeginInvokeOnMainThread( () =>
                    {
                      App.root.detailPage.UpdateComments( true );
                    } );
              }

            }
            else if( String.Compare( action, "〉爛" ) == 0 )
            {
              string message = await WebIO.shared.postLike( _comment.id, 0 );
              if( message != null && message != "" )
              {
                App.root.NavTo( "message@" + message + "@2000", true );
              }
              App.detailAlbum = null;
              App.detailAlbum = await WebIO.shared.getAlbum( App.DetailCodeNow );
              if( App.detailAlbum != null && App.detailAlbum.comments != null )
              {
                Device.BeginInvokeOnMainThread( () =>
                    {
                      App.root.detailPage.UpdateComments( true );
                    } );
              }
            }
          }
        }
      } );

      BindingContextChanged += ( sender, e ) =>
      {
        try
        {
          // A context that is not a Comment throws here and is caught below.
          Comment _comment = (Comment)BindingContext;
          if( _comment == null )
          {
            return;
          }


          if( id != "" )
          {
            return;
          }

          id = _comment.id;
          // Because of the id guard, the gesture is added once and a tap runs the command once.
          authorStack.GestureRecognizers.Add( new TapGestureRecognizer
          {
            Command = command,
            CommandParameter = _comment
          } );

          avatar.IsVisible = false;
          // An author such as "name@uid" is split on '@'. The second part builds a 30x30 Graph
          // picture URL, and the first part overwrites the author on the bound Comment itself.
          if( _comment.author.IndexOf( "@" ) >= 0 )
          {
            string UID = _comment.author.Split( '@' )[1];
            _comment.author = _comment.author.Split( '@' )[0];
            imageAddress = "https://graph.facebook.com/" + UID + "/picture?width=30&height=30";
            avatar.IsVisible = true;
            avatar.Source = imageAddress;
          }
          else if( _comment.avatar != "" )
          {
            avatar.IsVisible = true;
            avatar.Source = App.config.avatarDomain + _comment.avatar;
          }
          name.Text = "作者：" + _comment.author;
          // Registered authors get the ColorSub5 color; everyone else is black.
          if( _comment.isRegister )
          {
            name.TextColor = Color.FromHex( Config.ColorSub5 );
          }
          else
          {
            name.TextColor = Color.Black;
          }
          time.Text = _comment.date;
          likes.Text = "讚:" + _comment.like.ToString() + "   爛: " + _comment.dislike.ToString();
          content.Text = _comment.content;

          // Each reply gets its own label with a 30-unit left indent.
          for( int i = 0; i < _comment.replys.Count; i++ )
          {
            var content2 = new SmallLabel
            {
              VerticalOptions = LayoutOptions.Start,
              HorizontalOptions = LayoutOptions.FillAndExpand,
              Margin = new Thickness( 30, 5, 0, 5 )
            };
            var fs = new FormattedString();
            if( _comment.replys[ i ].author.IndexOf( "@" ) >= 0 )
            {
              // Reply authors only lose their "@" suffix; replies show no avatar.
              _comment.replys[ i ].author = _comment.replys[ i ].author.Split( '@' )[ 0 ];
            }
            if( _comment.replys[ i ].isRegister )
            {
              fs.Spans.Add( new Span { Text = "作者：" + _comment.replys[ i ].author + " ", ForegroundColor = Color.FromHex( Config.ColorSub5 ) } );
            }
            else
            {
              fs.Spans.Add( new Span { Text = "作者：" + _comment.replys[ i ].author + " ", ForegroundColor = Color.Black } );
            }
            // The date and the content go on separate lines via CRLF, and the counts get a third
            // line.
            fs.Spans.Add( new Span
            {
              Text = _comment.replys[ i ].date + "\r\n" + _comment.replys[ i ].content
            } );
            fs.Spans.Add( new Span
            {
              ForegroundColor = Color.FromHex( Config.ColorSub4 ),
              Text = "\r\n讚: " + _comment.replys[ i ].like.ToString() + "   爛: " + _comment.replys[ i ].dislike.ToString()
            } );
            content2.FormattedText = fs;

            // Tapping a reply passes the reply itself, so the command's reply branch targets that
            // reply's parent.
            content2.GestureRecognizers.Add( new TapGestureRecognizer
            {
              Command = command,
              CommandParameter = _comment.replys[ i ]
            } );

            // Index 1+i keeps the replies after authorStack and in order. For two replies the
            // children become authorStack, reply0, reply1, divider.
            mainStack.Children.Insert( 1 + i, content2 );
          }
        }
        catch( Exception ex )
        {
          // The failure is logged and reported; the cell keeps whatever was set before the
          // exception.
          Console.WriteLine( "[ERROR]" + ex.Message );
          WebIO.shared.sendError( "error=OnePicBinding_" + ex.Message );
        }
      };

      View = mainStack;
    }

    protected override void OnAppearing()
    {
      base.OnAppearing();
      // Enables the tap command for this cell.
      visible = true;
    }

    protected override void OnDisappearing()
    {
      base.OnDisappearing();
      // Disables the tap command while the cell is not shown.
      visible = false;
    }
  }
}
