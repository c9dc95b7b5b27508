/*
 * Shows a modal popup where the user either signs in or switches to registration and creates an
 * account, and writes the result into the shared App.account before saving it. Login sends the
 * credentials through WebIO.shared.login, copies the returned account fields, reloads App.config
 * and saves. Registration checks the inputs locally, sends a trimmed copy of the account to
 * WebIO.shared.register and keeps the returned secret. Both paths close the popup on success, show
 * errors in the notice label and refresh the menu page, and App.isIgnoreBackPress is true only
 * while the popup is on screen.
 */
using System;
using System.Text.RegularExpressions;
using CarouselView.FormsPlugin.Abstractions;
using FFImageLoading.Forms;
using Forms9Patch;
using FormsPlugin.Iconize;
using Newtonsoft.Json;
using Realms;
using Rg.Plugins.Popup.Pages;
using System.Windows.Input;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace CrossApp
{
	class LoginPopup : PopupPage
	{
		/// <summary>
		/// Root layout, assigned at the end of the constructor from a local variable of the same
		/// name.
		/// </summary>
		VStack mainStack;

		Xamarin.Forms.Entry userName;
		Xamarin.Forms.Entry passWord;
		Xamarin.Forms.Entry passWord2;
		SmallLabel notice;
		MaterialButton loginBtn;
		/// <summary>
		/// Starts false and is set true by the first tap on the register button; nothing in this
		/// class sets it back, so passWord2 then stays visible and loginBtn stays hidden.
		/// </summary>
		bool isRegisterMode = false;

		/// <summary>
		/// Both commands report errors here; it sets the text, visibility and red colour on every
		/// call.
		/// </summary>
		void ShowError(string message)
        {
			notice.Text = message;
			notice.IsVisible = true;
			notice.TextColor = Color.Red ;
		}


		public LoginPopup()
		{
			// Setting Animation to null opens and closes the popup without an animation.
			this.Animation = null;


			userName = new IEntry
			{
				TextColor = Color.FromHex(Config.ColorSub6),
				Keyboard = Keyboard.Plain,
				Placeholder = "輸入用戶名",
				Text = "",
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			passWord = new IEntry
			{
				TextColor = Color.FromHex(Config.ColorSub6),
				Keyboard = Keyboard.Plain,
				IsPassword = true,
				Placeholder = "輸入密碼",
				Text = "",
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			// Password confirmation, hidden until register mode is entered.
			passWord2 = new IEntry
			{
				TextColor = Color.FromHex(Config.ColorSub6),
				Keyboard = Keyboard.Plain,
				IsPassword = true,
				Placeholder = "再次輸入密碼",
				Text = "",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				IsVisible = false
			};

			notice = new SmallLabel
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Color.Red,
				IsVisible = false,
				Margin = new Thickness(10, 5)


			};

			var registerBtn = new MaterialButton
			{
				Text = "註冊帳號",
				Margin = new Thickness(3, 0),
				OutlineWidth = 1,
				OutlineColor = Color.White,
				FontColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Command = new Command(async () =>
				{
					// The first tap only switches the form into register mode, and registration is
					// sent on the next tap.
					if (!isRegisterMode)
					{
						isRegisterMode = true;
						passWord2.IsVisible = true;
						loginBtn.IsVisible = false;

					}
					else
					{

						///檢查格式
						bool enName = false;
						bool enPWD = false;
						// Allows only ASCII letters and digits; because * also matches an empty
						// string, the length checks below are what reject empty input. For example
						// "abc12" matches and "ab-c" does not.
						if (Regex.IsMatch(passWord.Text, @"^[a-zA-Z0-9]*$"))
						{
							enPWD = true;
						}
						if (Regex.IsMatch(userName.Text, @"^[a-zA-Z0-9]*$"))
						{
							enName = true;
						}
						// The username must be 3 to 12 characters, so "ab" fails on length even
						// though it matches the pattern.
						if (userName.Text.Length < 3 || userName.Text.Length > 12 || !enName)
						{
							ShowError("用戶名必須是 3 至 12 位的英數單字。");
							return;
						}
						if (passWord.Text.Length < 6 || passWord.Text.Length > 12 || !enPWD)
						{
							ShowError("密碼必須是 6 至 12 位的英數單字。");
							return;
						}
						// The match check runs after the format checks, so an invalid password
						// reports its format error first.
						if (passWord.Text != passWord2.Text)
						{
							ShowError("你兩次輸入的密碼不相同，請重新輸入。");
							return;
						}



						try
						{
							// App.account is filled before the request so the serialized copy
							// carries the new credentials, with md5secret cleared.
							App.account.username = userName.Text;
							App.account.password = passWord.Text;
							App.account.md5secret = "";

							// The JSON round trip builds a separate Account, so clearing
							// playRecords and history on tmp leaves App.account's own lists
							// untouched.
							var tmp = JsonConvert.DeserializeObject<Account>(JsonConvert.SerializeObject(App.account));
							tmp.playRecords.Clear();
							tmp.history.Clear();

							var res = await WebIO.shared.register(tmp);
							if (res.cmd == "OK")
							{
								// On "OK" the server returns the secret in args.
								App.account.md5secret = res.args;

								// Closing runs on the main thread, and SaveAccount runs without
								// waiting for it.
								Device.BeginInvokeOnMainThread(async () =>
								{
									await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
								});
								App.SaveAccount();
							}
							else
							{
								// A rejected registration clears the credentials so none of the
								// attempt is kept.
								App.account.password = App.account.username = "";
								ShowError(res.args);
							}
							// The menu is refreshed after both a server success and a server
							// rejection, but not when an exception is thrown.
							App.root.menuPage.Update();
						}
						catch (Exception ex)
						{
							Console.WriteLine(ex.Message);
							App.account.password = App.account.username = "";
							ShowError(ex.Message);
						}

					}
					
				})
			};
			loginBtn = new MaterialButton
			{
				Text = "登錄",
				Margin = new Thickness(3,0),
				OutlineWidth = 1,
				OutlineColor = Color.White,
				FontColor = Color.White,
				BackgroundColor = Color.Red,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Command = new Command(async () =>
				{
					notice.IsVisible = false;

					// Login checks only for empty fields and applies no format rules.
					if (userName.Text.Length == 0 || passWord.Text.Length == 0 )
					{
						notice.IsVisible = true;
						notice.Text = "沒有輸入資料，請重新嘗試。";
						return;
					}
					App.root.SetBusy(true);
					// The credentials are cleared before the request, so any failed login leaves
					// the account signed out.
					App.account.username = App.account.password = App.account.md5secret = "";

					var m = await WebIO.shared.login(userName.Text, passWord.Text);
					if( m.cmd == "OK")
                    {
						try
						{
							// On "OK", args holds an Account as JSON, and a parse error falls into
							// the catch below.
							var res = JsonConvert.DeserializeObject<Account>(m.args);
							App.account.username = res.username;
							App.account.password = res.password;
							App.account.md5secret = res.md5secret;
							App.account.avatar = res.avatar;
							// Server favourites are copied in only when the local list is empty;
							// otherwise the local ones are kept.
							if (App.account.favourite.Count == 0)
							{
								foreach (var d in res.favourite) App.account.favourite.Add(d);
							}

							Device.BeginInvokeOnMainThread(async () =>
							{
								await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
							});
							App.config = WebIO.shared.getConfig(true);
							App.SaveAccount();
						}
						catch (Exception  ex)
                        {
							Console.WriteLine(ex.Message);
							ShowError(ex.Message);
						}
					}
					else
					{
						ShowError(m.args);
					}

					// Reached on both the success and failure branches, so the busy state set
					// earlier is cleared either way.
					App.root.menuPage.Update();
					App.root.SetBusy(false);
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
							new   IconButton
							{
								// Close button; it pops the popup without saving anything.
								Text = "fa-times",
								FontSize = Config.TopNavHeight * 0.5,
								TextColor = Color.White,
								BackgroundColor = Color.Transparent,
								Margin = 10,
								VerticalOptions = LayoutOptions.CenterAndExpand,
								HorizontalOptions = LayoutOptions.EndAndExpand,
								Command = new Command(() =>
								{
									Device.BeginInvokeOnMainThread(async () =>
									{
										await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(false);
									});
								})
							}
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
								VerticalOptions = LayoutOptions.Center
							},
							userName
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
								Icon = "fa-keyboard-o",
								IconSize = Config.TopNavHeight * 0.4,
								IconColor = Color.FromHex(Config.ColorSub4),
								HorizontalOptions = LayoutOptions.Start,
								VerticalOptions = LayoutOptions.Center
							},
							new VStack
							{
								HorizontalOptions = LayoutOptions.FillAndExpand,
								Padding = 3,
								Children = {
									passWord,
									passWord2
								}
							}
						}
					},
					notice,
					new HStack
					{
						Padding = 5,
						Spacing = 0,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						Children = {
							registerBtn,
							loginBtn
						}
					}
				}
			};
			this.mainStack = mainStack;
			Content = mainStack;
			// A tap on the background does not close the popup, so it closes only through the
			// close button, a successful login or a successful registration.
			this.CloseWhenBackgroundIsClicked = false;
		}
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			// Resets the flag set in OnAppearing once the popup is gone.
			App.isIgnoreBackPress = false;
		}

		protected override void OnAppearing()
		{
			App.isIgnoreBackPress = true;
			base.OnAppearing();

			// Puts the cursor in the username field when the popup appears.
			if (userName != null)
			{
				userName.Focus();
			}
		}
	}
}
