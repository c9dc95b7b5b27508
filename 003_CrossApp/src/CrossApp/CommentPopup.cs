/*
 * Shows a modal popup where the user enters a display name and comment text and posts it as a
 * Comment for the album identified by App.DetailCodeNow, optionally as a reply to parentid. The OK
 * command validates both fields, blocks repeat taps through isSub, posts through WebIO and, on an
 * "OK" reply, reloads the album so the detail page can refresh its comments. OnAppearing and
 * OnDisappearing set and clear App.isIgnoreBackPress, and the name is saved to App.account.name so
 * the next opening pre-fills it.
 */
using System;
using CarouselView.FormsPlugin.Abstractions;
using FFImageLoading.Forms;
using FormsPlugin.Iconize;
using Newtonsoft.Json;
using Realms;
using Rg.Plugins.Popup.Pages;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;


namespace CrossApp
{
	class CommentPopup : PopupPage
	{
		VStack mainStack;

		IEntry nickName;
		IImage avatar;
		Editor entry;
		/// <summary>
		/// Set while a post is in flight so further OK taps return at once; cleared only after the
		/// request and any failure delay finish.
		/// </summary>
		bool isSub = false;


		/// <summary>
		/// Defaults to empty for a top-level comment and is copied into Comment.parent unchanged.
		/// </summary>
		string parentid = "";
		public CommentPopup(string title, string _parentid = "")
		{
			this.Animation = null;
			parentid = _parentid;
			avatar = new IImage
			{
				WidthRequest = 30,
				HeightRequest = 30,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				IsVisible = false,
				Source = null,
			};


			nickName = new IEntry
			{
				TextColor = Color.FromHex(Config.ColorSub6),
				Margin = new Thickness(0, 10),
				Keyboard = Keyboard.Chat,
				Placeholder = "您的名字",
				Text = "",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Start
			};
			// Strips '@', '$' and '#' from the name on every edit, so "a@b#" becomes "ab".
			nickName.TextChanged += (sender, e) =>
			{
				nickName.Text = nickName.Text.Replace("@", "").Replace("$", "").Replace("#", "");
			};
			// With both Facebook fields present, the name is fixed to the Facebook name and the
			// field is disabled, so OnAppearing neither overwrites nor focuses it.
			if (!Tool.isNull(App.account.facebookName) && !Tool.isNull(App.account.facebookId))
			{
				nickName.Text = App.account.facebookName;
				nickName.IsEnabled = false;
				avatar.Source = "https://graph.facebook.com/" + App.account.facebookId + "/picture?width=30&height=30";
				avatar.IsVisible = true;
			}

			entry = new Editor
			{
				BackgroundColor = Color.White,
				TextColor = Color.FromHex(Config.ColorSub6),
				Margin = 5,
				Text = "",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = App.Height * 0.25,
				Keyboard = Keyboard.Chat,
			};

			var okBtn = new Forms9Patch.MaterialButton
			{
				Text = "OK",
				Margin = 5,
				OutlineWidth = 1,
				OutlineColor = Color.White,
				FontColor = Color.White,
				BackgroundColor = Color.Red,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Command = new Command(async () =>
				{
					// An empty field shows a message and focuses the name first, then the editor;
					// no request is sent.
					if (nickName.Text.Length == 0 || entry.Text.Length == 0)
					{
						App.root.NavTo("message@沒有輸入資料，請重新嘗試。@1000");
						if (nickName.Text.Length == 0)
						{
							nickName.Focus();
						}
						else if (entry.Text.Length == 0)
						{
							entry.Focus();
						}
						return;
					}
					else if (isSub)
					{
						return;
					}

					isSub = true;



					var tmp = new Comment();
					tmp.parent = parentid;
					tmp.code = App.DetailCodeNow;
					tmp.author = nickName.Text;
					tmp.content = entry.Text;
					// An empty avatar string leaves Comment.avatar unset.
					if (App.account.avatar != "")
					{
						tmp.avatar = App.account.avatar;
					}
					// A non-empty md5secret marks the comment as registered; otherwise a Facebook
					// id makes the author "name@id", for example "Ann@123", replacing the typed
					// name.
					if (App.account.md5secret != "" )
					{
						tmp.isRegister = true;
					}
					else if( App.account.facebookId != "")
                    {
						tmp.author = App.account.facebookName + "@" + App.account.facebookId;
					}
					var res = await WebIO.shared.postComment(tmp);
					
                    // Any cmd other than "OK" is reported using res.args.
                    if ( res.cmd == "OK")
					{
						// The album is cleared and then fetched again, and the comment list is
						// updated only when both the album and its comments came back.
						App.detailAlbum = null;
						App.detailAlbum = await WebIO.shared.getAlbum(App.DetailCodeNow);
						if( App.detailAlbum != null && App.detailAlbum.comments != null)
                        {
							App.root.detailPage.UpdateComments(true);
						}

						// Storing the name lets OnAppearing pre-fill it the next time the popup
						// opens.
						App.account.name = nickName.Text;
						Device.BeginInvokeOnMainThread(async () =>
						{
							await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
						});
					}
					else
					{
						App.root.NavTo("message@" + res.args + "@2000");
						// Keeps isSub set for three seconds after a failure, so the user cannot
						// resend during that time.
						await Task.Delay(3000);
					}
					isSub = false;
				})
			};

			var mainStack = new VStack
			{
				BackgroundColor = Color.FromHex(Config.ColorSub3),
				Padding = new Thickness(0, 0),
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = {
					new HStack
					{
						HeightRequest = Config.TopNavHeight,
						VerticalOptions = LayoutOptions.Start,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						BackgroundColor = Color.FromHex(Config.ColorSub5),
						Children = {
							new SmallLabel
							{
								Margin = new Thickness(10,0),
								TextColor = Color.White,
								Text = title,
								HorizontalOptions = LayoutOptions.StartAndExpand
							},
							new   IconButton
							{
								Text = "fa-times",
								FontSize = Config.TopNavHeight * 0.5,
								TextColor = Color.White,
								BackgroundColor = Color.Transparent,
								Margin = 10,
								VerticalOptions = LayoutOptions.CenterAndExpand,
								HorizontalOptions = LayoutOptions.End,
								Command = new Command(async () =>
								{
									// Closes without posting; the pop runs on the main thread.
									Device.BeginInvokeOnMainThread(async () =>
									{
										await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
									});
								})
							},

						}
					},
					new HStack
					{
						BackgroundColor = Color.White,
						Margin = new Thickness(5,10),
						HorizontalOptions = LayoutOptions.FillAndExpand,

						Children = {
							 new IconImage
							{
								Margin = new Thickness(10,0),
								Icon = "fa-user",
								IconColor = Color.FromHex(Config.ColorSub4),
								IconSize = Config.TopNavHeight * 0.4,
								HorizontalOptions = LayoutOptions.Start,
							},
							avatar,
							nickName
							}
					},
					entry,
					okBtn
				}
			};
			this.mainStack = mainStack;
			Content = mainStack;
			// Background taps are ignored, so the close icon and a successful OK are the popup's
			// own ways to dismiss it.
			this.CloseWhenBackgroundIsClicked = false;
		}

		protected override void OnDisappearing()
		{
			// Pairs with OnAppearing so back presses are handled again once the popup is gone.
			App.isIgnoreBackPress = false;
			base.OnDisappearing();
		}

		protected override void OnAppearing()
		{

			App.isIgnoreBackPress = true;
			base.OnAppearing();

			// Only an editable name is replaced by the stored one.
			if (nickName != null && nickName.IsEnabled && App.account.name.Length > 0)
			{
				nickName.Text = App.account.name;
			}
			// Focuses the name when no name has been stored yet; otherwise it focuses the comment
			// editor, as it also does for Facebook users.
			if (nickName != null && nickName.IsEnabled && App.account.name == "")
			{
				nickName.Focus();
			}
			else if (entry != null)
			{
				entry.Focus();
			}
		}
	}
}
