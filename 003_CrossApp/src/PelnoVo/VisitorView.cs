/*
 * Builds a local video screen with a hint label, a tap-counter button and an ad banner, and no top
 * bar. Every tap randomizes the button's and label's heights and colors. From the third tap on,
 * each tap checks or requests storage permission and lists the video files in the external storage
 * root as buttons placed after the banner. Tapping a file button plays it through Play. DelayLoad
 * shows the banner two seconds after construction when the config lists ad groups.
 */
using System.IO;
using Xamarin.Forms;
using Android.OS;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Threading.Tasks;
using Android.App;
using System;
using FormsPlugin.Iconize;
using Rg.Plugins.Popup.Services;
using Android.Content;

namespace PelnoVo
{
    public class VisitorView : VStack
    {
        /// <summary>
        /// The banner marks where the scan results start; each scan clears everything after it
        /// before adding new buttons.
        /// </summary>
        BannerStack banner;
        Random r = new Random();
        Button btn;
        SmallLabel text;
        /// <summary>
        /// Never reset, so every tap from the third onward rescans.
        /// </summary>
        int cntTest = 0;
        public VisitorView()
        {
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
            WidthRequest = App.Width;
            HeightRequest = App.Height;


            // Visible from the start, since this screen has no help toggle.
            text = new SmallLabel
            {
                Margin = new Thickness(5, 10),
                TextColor = Color.Black,
                BackgroundColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center, 
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest= 175,
                Text = "先點擊以下按鈕三下再進行搜索\n\n影音播放工具\nMP4 , AVI , WMV 支持格式 \n先把影片文檔放到SDCARD下文件夾\n"
            };

            btn = new Button
            {
                Margin = new Thickness(0, 10),
                HeightRequest = 50,
                BorderRadius = 10,
                BackgroundColor = Color.Green,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Text = "Click me(" + cntTest.ToString() + ")",
                Command = new Command(async () =>
                {
                    // Next excludes its upper bound, so the heights range from 50 to 99 and from
                    // 175 to 249.
                    btn.HeightRequest = new Random().Next(50, 100);
                    text.HeightRequest = new Random().Next(175, 250);
                    cntTest++;
                    text.BackgroundColor = Color.FromRgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255));
                    btn.BackgroundColor = Color.FromRgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255));
                    // The first two taps show "Click me(1)" and "Click me(2)"; the third switches
                    // the text to "Scan" and starts the scan.
                    if (cntTest < 3)
                    {
                        btn.Text = "Click me(" + cntTest.ToString() + ")";
                    }
                    else
                    {
                        btn.Text = "Scan";
                        // The rationale alert appears only when the plugin asks for it, and the
                        // request runs only when permission is not yet granted.
                        var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
                        if (status != PermissionStatus.Granted)
                        {
                            if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Storage))
                            {
                                await App.root.DisplayAlert("通知", "本程式需要獲得讀寫文件權限", "OK");
                            }

                            var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);
                            // A result without the Storage key keeps the earlier status, which
                            // leads to the denial alert.
                            if (results.ContainsKey(Permission.Storage))
                            {
                                status = results[Permission.Storage];
                            }
                        }

                        if (status != PermissionStatus.Granted)
                        {
                            await App.root.DisplayAlert("通知", "本程式將無法正常使用，因無法獲得讀寫文件權限\n請至系統設定開啟本程式權限", "OK");
                            // Returning leaves cntTest at 3 or more, so the next tap repeats the
                            // permission flow.
                            return;
                        }

                        bool isFound = false;
                        string s = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
                        // Children are text, btn and banner, so the banner is at index 2 and the
                        // loop trims down to three entries. A missing folder leaves the old
                        // buttons in place.
                        if (Directory.Exists(s))
                        {
                            while (Children.Count > Children.IndexOf(banner) + 1) Children.RemoveAt(Children.Count - 1);
                            // Directory.GetFiles without a search option lists only the root, not
                            // subfolders.
                            string[] filePaths = Directory.GetFiles(s);
                            if (filePaths != null && filePaths.Length > 0)
                            {
                                foreach (string file in filePaths)
                                {
                                    // Extensions match regardless of case, so "x.AVI" qualifies.
                                    if (file.EndsWith(".mp4", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".avi", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".wmv", StringComparison.OrdinalIgnoreCase))
                                    {
                                        var btn = new Button
                                        {
                                            WidthRequest = App.PageWidth,
                                            BorderRadius = 0,
                                            BackgroundColor = Color.Black,
                                            TextColor = Color.White,
                                            HorizontalOptions = LayoutOptions.StartAndExpand,
                                            Text = "播放 >> " + file.ToString(),
                                            Command = new Command(() =>
                                            {
                                                // The per-iteration foreach variable gives each
                                                // button its own path, used as both the title and
                                                // the source.
                                                Play(file, file);
                                            })
                                        };
                                        isFound = true;
                                        Children.Add(btn);
                                    }
                                }
                            }
                        }

                        // Only a scan with no matches overwrites the hint, and the original text
                        // is not restored afterwards.
                        if (isFound == false)
                        {
                            text.Text = "Folder：" + s + " No Media Files.";
                        }

                    }
                })
            };
            text.BackgroundColor = Color.FromRgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255));
            btn.BackgroundColor = Color.FromRgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255));
           

            banner = new BannerStack
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 5, 0, 0)
            };

            // The banner must come after text and btn so that its index matches the trimming
            // logic.
            Children.Add(text);
            Children.Add(btn);

            Children.Add(banner);

            DelayLoad();
        }

        /// <summary>
        /// Fills the App player fields with a single-file Video at seq 0, then starts the player
        /// through the LocalIO dependency service.
        /// </summary>
        public void Play(string name,string file)
        {
            App.playerTitle = name;
            App.playerSource = "Cache";
            Video video = new Video();
            VideoFile play = new VideoFile
            {
                seq = 0,
                furl = file
            };
            video.files.Add(play);
            App.playerVideo = video;
            DependencyService.Get<LocalIO>().StartPlayer();
        }

        public async void DelayLoad()
        {
            // A single check after two seconds; a config that is still null or has no ad groups
            // leaves the banner as it is, with no retry.
            await Task.Delay(2000);
            if (App.config != null && App.config.adBannerGroup.Count > 0 && banner != null)
            {
                banner.IsVisible = true;
                banner.Reload();
            }
        }
    }
}
