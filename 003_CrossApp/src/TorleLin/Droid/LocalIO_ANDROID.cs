/*
 * Implements the Android side of the shared LocalIO service, mostly by starting Intents on
 * MainActivity.MainContext, plus a Realm-backed string cache, file helpers, device queries and
 * full-screen ads. Cache keys are hashed to MD5 hex before use, and entries carry an expiry that
 * is checked and purged lazily on read. Ad work goes to one InterstitialView that is created on
 * the first PreloadFullScreenAd call and reused after that, so PreloadFullScreenAd must run before
 * OpenFullScreenAd or FullScreenAdRelease. InterstitialView walks
 * App.config.adInitInterstitialGroup by adIndex, loads one SDK's ad at a time and moves to the
 * next entry on failure. App.adSeed acts as a shared token, so only the latest preload request may
 * show an ad.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Timers;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Xml.Serialization;
using System.IO;
using CrossApp;
using Realms;
using System.Text;
using System.Security.Cryptography;
using Android.Preferences;
using Plugin.Media;
using TorleLin.Droid;
using Acr.UserDialogs;
using TorleLin;
using Xamarin.Facebook.Ads;
using Android.Gms.Ads;
using Java.Lang;
using Com.Privotix.Ads;
using Android.Views;
using System.Linq;

[assembly: Xamarin.Forms.Dependency(typeof(TorleLin.Droid.LocalIO_ANDROID))]

namespace TorleLin.Droid
{
	/// <summary>
	/// Registered above as the Xamarin.Forms dependency for LocalIO, so shared code resolves this
	/// class through DependencyService.
	/// </summary>
	public class LocalIO_ANDROID : LocalIO
     {
        /// <summary>
        /// Null until the first PreloadFullScreenAd call, which creates it; after that it is reset
        /// and reused rather than replaced.
        /// </summary>
        private InterstitialView interstitialView;

		public LocalIO_ANDROID()
		{

		}

		public void SendEmail(string title, string message, string receiver)
		{
			Android.Content.Intent email = new Android.Content.Intent(Android.Content.Intent.ActionSend);
			// The message/rfc822 type limits the chooser to apps that handle email.
			email.SetType("message/rfc822");
			email.PutExtra(Android.Content.Intent.ExtraEmail,
			               new string[] { receiver });

			email.PutExtra(Android.Content.Intent.ExtraSubject, title);
			email.PutExtra(Android.Content.Intent.ExtraText, message);
			// CreateChooser makes the user pick an app each time instead of going to a default
			// handler.
			MainActivity.MainContext.StartActivity(Android.Content.Intent.CreateChooser(email, "Send Email"));
		}


		public void SendWhatsapp(string message)
		{

		}

		public void SendLine(string message)
		{
		}


		/// <summary>
		/// Returns lowercase hex, two digits per byte, so the 16-byte MD5 result is always 32
		/// characters; this gives keys of any length a fixed-size Realm primary key.
		/// </summary>
		private string GetMd5Hash(MD5 md5Hash, string input)
		{
			byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			for (int i = 0; i < data.Length; i++)
			{
				sb.Append(data[i].ToString("x2"));
			}
			return sb.ToString();
		}


		/// <summary>
		/// Returns the cached string for sign, or null on a miss, an expired entry, empty content
		/// or any exception.
		/// </summary>
		public string GetCache(string sign)
		{
			string result = null;
			try
			{
				using MD5 md5Hash = MD5.Create();
				var _hash = GetMd5Hash(md5Hash, sign);

				using var r = Realm.GetInstance();

				if (r != null)
				{
					// Find looks the entry up by primary key, which SetCache fills with the same
					// MD5 hex of sign.
					FileCache _find = r.Find<FileCache>(_hash);
					if (_find != null)
					{
						// -1 marks an entry that never expires; any other value is an absolute
						// time that SetCache built from the same Tool.GetTimeNow clock.
						if (_find.expireTime == -1 || _find.expireTime > Tool.GetTimeNow())
						{

							if (Tool.isNull(_find.content))
							{
								return result;
							}

							result = _find.content;
						}
						else
						{
							// Expired entries are deleted on read, inside a write transaction as
							// Realm requires, so later lookups miss without checking the time
							// again.
							using (var trans = r.BeginWrite())
							{
								r.Remove(_find);
								trans.Commit();
							}
						}
					}
				}

			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}

			return result;
		}


		/// <summary>
		/// expireSec is relative to now; the default of -1 stores an entry that never expires.
		/// </summary>
		public void SetCache(string sign, string _content, double expireSec = -1)
		{
			try
			{

				// Empty content is not stored, so any existing entry for this key is kept
				// unchanged.
				if (Tool.isNull(_content)) return;
				using MD5 md5Hash = MD5.Create();
				var _hash = GetMd5Hash(md5Hash, sign);

				if (expireSec != -1)
				{
					// Converts to an absolute expiry, e.g. now 1000 and expireSec 60 stores 1060,
					// which GetCache treats as expired once the clock passes 1060.
					expireSec = Tool.GetTimeNow() + expireSec;
				}

				using var _realm = Realm.GetInstance();
				if (_realm != null)
				{

					var _find = _realm.Find<FileCache>(_hash);
					// Adds a new object when the key is absent; otherwise it edits the managed
					// object in place, which Realm only allows inside a write transaction.
					if (_find == null)
					{
						_realm.Write(() =>
					{
						_realm.Add(new FileCache() { hash = _hash, content = _content, expireTime = expireSec });
					});
					}
					else
					{
						using (var trans = _realm.BeginWrite())
						{
							_find.content = _content;
							_find.expireTime = expireSec;
							trans.Commit();
						}
					}
				}

			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
		}


		public void CloseApp()
		{
			// Ends the app's own process at once, without the normal activity shutdown.
			Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
		}

		public void ShareLink(string message)
		{
			Android.Content.Intent sendIntent = new Android.Content.Intent(Android.Content.Intent.ActionSend);
			sendIntent.SetType("text/plain");
			sendIntent.PutExtra(Android.Content.Intent.ExtraSubject, "Share");
			sendIntent.PutExtra(Android.Content.Intent.ExtraText, message);
			MainActivity.MainContext.StartActivity(Android.Content.Intent.CreateChooser(sendIntent, "Share With"));

		}


		public string GetLanguage()
		{
			try
			{
				// Returns the language code of the device's default locale; "zh" is used only when
				// reading it throws.
				return Java.Util.Locale.Default.Language;
			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				return "zh";
			}
		}


		public string GetDir(int id, string filename)
		{
			try
			{
				// id 0 means the app's private Personal folder; any other id means a folder named
				// Config.APPFOLDERNAME on external storage, created if missing.
				if (id == 0)
				{
					//使用內存存儲
					string documents = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
					return System.IO.Path.Combine(documents, filename);
				}
				else
				{
					//使用外部存儲
					string sdRezPath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/" + Config.APPFOLDERNAME + "/";
					if (!System.IO.Directory.Exists(sdRezPath))
					{
						System.IO.Directory.CreateDirectory(sdRezPath);
					}

					return System.IO.Path.Combine(sdRezPath, filename);
				}
			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine("[ERROR]" + ex.Message);
			}
			// The empty string comes back only after an exception, so callers get no usable path
			// in that case.
			return "";
		}

		//Save
		public void FileSave(string filename, string text)
			{
			// Takes filename as a full path (for example from GetDir), creates or overwrites the
			// file, and lets exceptions reach the caller.
			using (var streamWriter = File.CreateText(filename))
			{
				streamWriter.Write(text);
				streamWriter.Close();
			}
		}

		//Load
		public string FileLoad(string filename)
	{
		// Any read failure yields the literal "NA", so a file whose text is exactly "NA" looks the
		// same as a failure.
		string param;
		try
		{
			using (var streamReader = File.OpenText(filename))
			{
				param = streamReader.ReadToEnd();
			}
		}
		catch (System.Exception ex)
		{
			param = "NA";
			System.Console.WriteLine("[ERROR]" + ex.Message);
		}

		return param;
	}


	public void FacebookLogin()
	{
		// Login runs in a separate activity; this method only starts it and returns no result.
		Android.Content.Intent intent = new Android.Content.Intent(MainActivity.MainContext, typeof(FBWebViewAuthActivity));
					MainActivity.MainContext.StartActivity(intent);
	}

	public void FacebookLogout()
	{
		Android.Content.Intent intent = new Android.Content.Intent(MainActivity.MainContext, typeof(FBWebLogoutViewAuthActivity));
		MainActivity.MainContext.StartActivity(intent);
	}

	public bool FileExist(string path)
	{
		// Unlike FileSave and FileLoad, path is taken relative to the private Personal folder.
		var filename = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), path);
		return File.Exists(filename);
	}

	public void FileDelete(string path)
	{
		var filename = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), path);
		File.Delete(filename);
	}

	public void StartPlayer()
	{		
		Android.Content.Intent intent = new Android.Content.Intent(MainActivity.MainContext, typeof(PlayerActivity));
		MainActivity.MainContext.StartActivity(intent);
	}

	public string PhoneId
	{
		get { 

			var id = "";
			try
			{
				// Reads the Android ID setting; the property returns an empty string if this
				// throws.
				id = Android.Provider.Settings.Secure.GetString(MainActivity.MainContext.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
			}
			catch (System.Exception) { }
			return id;
		}
	}

	/// <summary>
	/// Builds a device string from PhoneId, the Wi-Fi MAC address and the screen size, e.g. PhoneId
	/// "abc", MAC "aa:bb" and size 1080 by 1920 give "abc_aa:bb10801920".
	/// </summary>
	public string GetUniCode()
	{
		var uuid = "";
		try
		{
			var wifiManager = (Android.Net.Wifi.WifiManager)MainActivity.MainContext.GetSystemService(Android.Content.Context.WifiService);
			if (null != wifiManager)
			{
				uuid = wifiManager.ConnectionInfo.MacAddress;
			}
		}
		catch (System.Exception ex)
		{
			System.Console.WriteLine("[GetUniCode]" + ex.Message);
		}

		try
		{
			// Width and height are joined with no separator; hyphens become colons and spaces
			// become underscores in the whole string.
			return (PhoneId + "_" + uuid + App.DeviceWidth + App.DeviceHeight).Replace("-", ":").Replace(" ", "_");
		}
		catch (System.Exception ex)
		{
			System.Console.WriteLine("[GetUniCode2]" + ex.Message);
		}
		return "";
	}

	public void OpenWebBrowser(string url)
	{
		var uri = Android.Net.Uri.Parse(url);
		var intent = new Android.Content.Intent(Android.Content.Intent.ActionView);
		intent.SetData(uri);
		MainActivity.MainContext.StartActivity(intent);
	}



	/// <summary>
	/// Returns -1 when offline, 1 for mobile data and 2 for Wi-Fi; mobile wins when both are
	/// connected, and any exception also yields 2.
	/// </summary>
	public int GetConnectionType()
	{
		try
		{
			var cm = (Android.Net.ConnectivityManager)MainActivity.MainContext.GetSystemService(Android.Content.Context.ConnectivityService);
			// The mobile network info may be absent, e.g. on Wi-Fi-only devices, so a null result
			// counts as not connected.
			bool isConnectedMobile = cm.GetNetworkInfo(Android.Net.ConnectivityType.Mobile)?.IsConnected ?? false;
			bool isConnectedWifi = cm.GetNetworkInfo(Android.Net.ConnectivityType.Wifi).IsConnected;

			if (!isConnectedMobile && !isConnectedWifi)
			{
                return -1;
			}
			else {
				if (isConnectedMobile)
				{
                    return 1;
				}
				else
				{
                    return 2;
				}
			}

		}
		catch (System.Exception ex)
		{
			System.Console.WriteLine("[IOERROR]" + ex.Message);
			return 2;
		}

	}

	/// <summary>
	/// Returns "Manufacturer_Device"; each part is read separately, so a failure in one still keeps
	/// the other.
	/// </summary>
	public string getDeviceName()
	{
		var param = "";
		try
		{
			param = Android.OS.Build.Manufacturer;
		}
		catch (System.Exception ex)
		{
			System.Console.WriteLine("[ERROR]" + ex.Message);
		}

		try
		{
			var model = Android.OS.Build.Device;
			param += ("_" + model);
		}
		catch (System.Exception ex)
		{
			System.Console.WriteLine("[ERROR]" + ex.Message);
		}
		return param;
	}

    public void PreloadFullScreenAd(bool isShowNow)
    {
        // Reset releases every loaded SDK object, so a preload never reuses an ad from an earlier
        // request.
        if(interstitialView == null)
        {
            interstitialView = new InterstitialView();
        }
        else
        {
            interstitialView.Reset();
        }
        interstitialView.errorCnt = 0;
        System.Console.WriteLine("[INFO]InterstitialAd Preload True:" + isShowNow);
        // Next(1, 999) excludes 999, so the seed is 1 to 998 and never -1, the value Show writes
        // to mark the token as used.
        App.adSeed = new System.Random(Guid.NewGuid().GetHashCode()).Next(1, 999);
        // Always sets adIndex to 0, so every new preload chain starts at the first configured
        // entry.
        interstitialView.RandomIndex();
        interstitialView.Preload(isShowNow, App.adSeed);
    }

    public void FullScreenAdRelease()
    {
        interstitialView.Reset();
    }

    public void OpenFullScreenAd()
    {
		System.Console.WriteLine("[INFO]InterstitialAd OpenFullScreenAd");
        // -1 tells Show to use the current App.adSeed, so it matches the token that the latest
        // preload stored.
        interstitialView.Show(-1);
    }

}

    public class InterstitialView 
	{
		/// <summary>
		/// Index of the entry in App.config.adInitInterstitialGroup now being loaded or shown; load
		/// failures and show timeouts wrap it back to 0.
		/// </summary>
		public int adIndex;


        /// <summary>
        /// Load failures since the last reset; Preload stops once it exceeds the entry count, e.g.
        /// with 3 entries a chain makes at most 4 requests.
        /// </summary>
        public int errorCnt;

        Com.Privotix.Ads.PrivotixInterstitialAd dorlatorInterstitialAd;

        Android.Gms.Ads.InterstitialAd admobInterstitialAd;

        Xamarin.Facebook.Ads.InterstitialAd facebookInterstitialAd;

        public InterstitialView()
        {
           
            // Ensures the list exists so the Count checks in Show and Preload do not hit a null
            // list.
            if(App.config.adInitInterstitialGroup == null)
            {
                App.config.adInitInterstitialGroup = new List<AdInterstitialConfig>();
            }
            RandomIndex();
        }

        public void RandomIndex()
        {
            adIndex = 0;
        }

        /// <summary>
        /// rand is the token of the request asking to show; -1 means use the current App.adSeed.
        /// </summary>
        public async void Show(int rand, int retry = 0)
        {

            // Nothing is shown when no ad networks are configured.
            if(App.config.adInitInterstitialGroup.Count == 0)
            {
                return;
            }

            var isShow = false;

            if(rand == -1)
            {
                rand = App.adSeed;
            }

            WebIO.shared.sendError("AdInterstrialShow_1_" + App.config.adInitInterstitialGroup[adIndex].sdk);

            // The ad is shown only while the root page is visible and the token still matches, so
            // a stale request from an older preload does nothing.
            if (adIndex < App.config.adInitInterstitialGroup.Count
                 && App.root.IsVisible && App.adSeed == rand)
            {
                // Marks the token as used; a later load callback carrying the old seed no longer
                // matches, while failure callbacks, which also accept -1, can still reload.
                App.adSeed = -1;
                if (App.config.adInitInterstitialGroup[adIndex].sdk == "admob")
                {
                    if (admobInterstitialAd != null && admobInterstitialAd.IsLoaded)
                    {
                        isShow = true;
                        WebIO.shared.sendError("AdInterstrialShow_2_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                        admobInterstitialAd.Show();
                    }
                }
                else if (App.config.adInitInterstitialGroup[adIndex].sdk == "dorlator")
                {
                    if (dorlatorInterstitialAd != null && dorlatorInterstitialAd.IsReady)
                    {
                        isShow = true;
                        WebIO.shared.sendError("AdInterstrialShow_2_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                        dorlatorInterstitialAd.Show();
                    }
                }
                else if (App.config.adInitInterstitialGroup[adIndex].sdk == "facebook")
                {

                    if (facebookInterstitialAd != null && facebookInterstitialAd.IsAdLoaded)
                    {
                        isShow = true;
                        WebIO.shared.sendError("AdInterstrialShow_2_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                        facebookInterstitialAd.Show();
                    }
                }

                if(isShow)
                {
                    // After a successful show the next preload starts from the first entry again.
                    RandomIndex();
                }
                else
                {
                    // The ad is not ready yet: wait 2 seconds, then give up if playback has
                    // started, else retry.
                    await Task.Delay(2000);
					if (App.isPlaying)
					{
						return;
					}

                    var r = retry;
                    r++;
                    // Retries call Show(-1); with App.adSeed now -1, rand also becomes -1 and the
                    // token check passes. Up to 20 retries give about 40 seconds.
                    if(r <= 20)
                    {
                        this.Show(-1, retry: r);
                    }
                    else
                    {
                        WebIO.shared.sendError("AdInterstrialShow_2_TooLongToGetAd");
                        // After the retries run out, moves to the next entry, wrapping to 0, and
                        // preloads with show-now set and the current seed.
                        adIndex++;
                        if (adIndex >= App.config.adInitInterstitialGroup.Count)
                        {
                            adIndex = 0;
                        }
                        Preload(true, App.adSeed);
                    }

                }

            }
        }

        public void Reset()
        {
            // Clearing errorCnt gives the next preload chain its full budget of failures.
            errorCnt = 0;
            this.ReleaseAll();
        }

        /// <summary>
        /// Tears down every SDK ad object and sets its field to null so Preload builds new ones
        /// with fresh listeners; exceptions are only logged.
        /// </summary>
        public void ReleaseAll()
        {

            try
            {
                if (dorlatorInterstitialAd != null)
                {
                    dorlatorInterstitialAd.StopLoading();
                    dorlatorInterstitialAd.RemoveAllViews();
                    dorlatorInterstitialAd.Destroy();
                    dorlatorInterstitialAd = null;
                }

                if (admobInterstitialAd != null)
                {
                    admobInterstitialAd.Dispose();
                    admobInterstitialAd = null;

                }


                if (facebookInterstitialAd != null)
                {
                    facebookInterstitialAd.Dispose();
                    facebookInterstitialAd = null;
                }

            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

        }

        public void Preload(bool isShownow, int rand)
        {

            // Because everything is released first, the null checks below always hold here, so
            // each call builds a new ad object and listener for the current entry.
            this.ReleaseAll();
            // Stops when the list is empty, the index is out of range or the failure budget is
            // used up, which ends a chain of failed loads.
            if (App.config.adInitInterstitialGroup.Count > 0 && adIndex < App.config.adInitInterstitialGroup.Count && errorCnt <= App.config.adInitInterstitialGroup.Count)
            {
                if (App.config.adInitInterstitialGroup[adIndex].sdk == "dorlator")
                {
                    if (dorlatorInterstitialAd == null)
                    {
                        dorlatorInterstitialAd = new Com.Privotix.Ads.PrivotixInterstitialAd(MainActivity.MainContext, App.config.adInitInterstitialGroup[adIndex].id, "TW");
                        dorlatorListener vp = new dorlatorListener();
                        vp.AdLoaded += delegate {

                            // Each loaded, failed and requested step reports an event tag through
                            // WebIO.shared.sendError, named after the entry's sdk.
                            WebIO.shared.sendError("AdInterstrialLoadOK_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                            // Shows right away only if show-now was asked and no newer preload has
                            // replaced the seed.
                            if (App.adSeed == rand & isShownow)
                            {
                                Show(rand);
                            }
                            };
                        vp.AdLoadFailed += delegate {
                            WebIO.shared.sendError("AdInterstrialLoadFail_" + App.config.adInitInterstitialGroup[adIndex].sdk);

                            // On failure the chain moves to the next entry, wrapping to 0, and
                            // counts the failure toward the budget in errorCnt.
                            this.adIndex++;
                            errorCnt++;
                            if (adIndex >= App.config.adInitInterstitialGroup.Count)
                            {
                                adIndex = 0;
                            }

                            // Reloads only if the seed is unchanged or was used by Show; a newer
                            // PreloadFullScreenAd call sets a different seed, which ends this
                            // stale chain.
                            if (App.adSeed == rand || App.adSeed == -1)
                            {
                                this.Preload(isShownow, rand);
                            }
                                
                            };
                            
                        dorlatorInterstitialAd.SetAdListener(vp);
                    }

                    Com.Privotix.Ads.PrivotixAdRequest vpAdRequest = new Com.Privotix.Ads.PrivotixAdRequest();

                    dorlatorInterstitialAd.LoadAd(vpAdRequest);
                    WebIO.shared.sendError("AdInterstrialLoadReq_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                }
                else if (App.config.adInitInterstitialGroup[adIndex].sdk == "admob")
                {

                    
                    if (admobInterstitialAd == null)
                    {
                        // This path follows the same steps as the one above: a new ad object, a
                        // listener that shows on load or moves to the next entry on failure, then
                        // a load request.
                        admobInterstitialAd = new Android.Gms.Ads.InterstitialAd(MainActivity.MainContext);
                        admobInterstitialAd.AdUnitId = App.config.adInitInterstitialGroup[adIndex].id;
                        admobListener al = new admobListener();
                        al.AdLoaded += delegate {
                            WebIO.shared.sendError("AdInterstrialLoadOK_" + App.config.adInitInterstitialGroup[adIndex].sdk);

                            if (App.adSeed == rand & isShownow)
                            {
                                Show(rand);
                            }

                            };

                        al.AdLoadFailed += delegate {

                            WebIO.shared.sendError("AdInterstrialLoadFail_" + App.config.adInitInterstitialGroup[adIndex].sdk);

                            this.adIndex++;
                            errorCnt++;
                            if (adIndex >= App.config.adInitInterstitialGroup.Count)
                            {
                                adIndex = 0;
                            }

                            if (App.adSeed == rand || App.adSeed == -1)
                            {
                                this.Preload(isShownow, rand);
                            }
                            
                        };
                        admobInterstitialAd.AdListener = al;
                    }

                    var adAdRequest = new Android.Gms.Ads.AdRequest.Builder();
                    admobInterstitialAd.LoadAd(adAdRequest.Build());
                    WebIO.shared.sendError("AdInterstrialLoadReq_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                }
                else if (App.config.adInitInterstitialGroup[adIndex].sdk == "facebook")
                {
                    if(facebookInterstitialAd == null)
                    {
                        // This path does the same as the two above with the Facebook interstitial,
                        // whose placement id is passed to the constructor.
                        facebookInterstitialAd = new Xamarin.Facebook.Ads.InterstitialAd(MainActivity.MainContext, App.config.adInitInterstitialGroup[adIndex].id);
                        facebookListener fl = new facebookListener();
                           
                        fl.AdLoaded += delegate {

                            WebIO.shared.sendError("AdInterstrialLoadOK_" + App.config.adInitInterstitialGroup[adIndex].sdk);

                            if (App.adSeed == rand & isShownow)
                            {
                                Show(rand);
                            }

                        };

                            fl.AdLoadFailed += delegate
                            {

                                WebIO.shared.sendError("AdInterstrialLoadFail_" + App.config.adInitInterstitialGroup[adIndex].sdk);

                                this.adIndex++;
                                errorCnt++;
                                if (adIndex >= App.config.adInitInterstitialGroup.Count)
                                {
                                    adIndex = 0;
                                }

                                if (App.adSeed == rand || App.adSeed == -1)
                                {
                                    this.Preload(isShownow, rand);
                                }
                                
                            };
                        facebookInterstitialAd.SetAdListener(fl);
                    }
                    // Request an ad
                    facebookInterstitialAd.LoadAd();
                    WebIO.shared.sendError("AdInterstrialLoadReq_" + App.config.adInitInterstitialGroup[adIndex].sdk);
                }
            }
        }

        /// <summary>
        /// Turns AdMob's callbacks into two plain delegates that Preload sets; the base methods
        /// still run first.
        /// </summary>
        class admobListener : Android.Gms.Ads.AdListener
        {
            public delegate void AdLoadedEvent();
            public AdLoadedEvent AdLoaded { get; set; }
            public delegate void AdLoadFailedEvent();
            public AdLoadFailedEvent AdLoadFailed { get; set; }

            public override void OnAdFailedToLoad(int errorCode)
            {
                base.OnAdFailedToLoad(errorCode);
                if (AdLoadFailed != null)
                {
                    AdLoadFailed();
                }
            }
            public override void OnAdLoaded()
            {
                base.OnAdLoaded();
                if (AdLoaded != null)
                {
                    AdLoaded();
                }
            }

        }

        /// <summary>
        /// Only the receive and failure callbacks are passed on; dismiss, present and
        /// leave-application events are ignored.
        /// </summary>
        class dorlatorListener : Java.Lang.Object, IPrivotixAdListener
        {
            public delegate void AdLoadedEvent();
            public AdLoadedEvent AdLoaded { get; set; }
            public delegate void AdLoadFailedEvent();
            public AdLoadFailedEvent AdLoadFailed { get; set; }


            public void OnPrivotixDismissScreen(IPrivotixAd p0)
            {
                
            }

            public void OnPrivotixFailedToReceiveAd(IPrivotixAd p0, PrivotixAdRequest.PrivotixErrorCode p1)
            {

                if (AdLoadFailed != null)
                {
                    AdLoadFailed();
                }
            }

            public void OnPrivotixLeaveApplication(IPrivotixAd p0)
            {
            }

            public void OnPrivotixPresentScreen(IPrivotixAd p0)
            {
            }

            public void OnPrivotixReceiveAd(IPrivotixAd p0)
            {
                if (AdLoaded != null)
                {
                    AdLoaded();
                }
            }

            public new void Dispose()
            {
            }
        }

		/// <summary>
		/// Passes only load success and errors on to Preload's delegates; display, dismissal,
		/// clicks and impressions are ignored.
		/// </summary>
		class facebookListener : Java.Lang.Object, IInterstitialAdListener
		{
            public delegate void AdLoadedEvent();
            public AdLoadedEvent AdLoaded { get; set; }
            public delegate void AdLoadFailedEvent();
            public AdLoadFailedEvent AdLoadFailed { get; set; }

            public void OnInterstitialDismissed(IAd p0)
			{
			}

			public void OnInterstitialDisplayed(IAd p0)
			{
			}

			public void OnAdClicked(IAd p0)
			{
			}
            
            public void OnAdLoaded(IAd p0)
			{
				if (AdLoaded != null)
				{
					AdLoaded();
				}
			}

            public void OnError(IAd p0, Xamarin.Facebook.Ads.AdError p1)
			{
				if (AdLoadFailed != null)
				{
					AdLoadFailed();
				}
			}

			public void OnLoggingImpression(IAd p0)
			{
			}

			public new void Dispose()
			{
			}
		}

	} 
}
