/*
 * Holds the app's shared state as static fields that the pages read and write: the account, the
 * server config, screen sizes, album lists and the current player selection. InitAccount loads the
 * account from a local JSON file through the LocalIO platform service. It falls back to a new
 * account keyed by a device code. SaveAccount writes the account back and can sync it to the
 * server. Full-screen ads go to LocalIO only when a config is loaded with no VIP time left, and an
 * ad opens only after a preload.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace CrossApp
{
    public class App : Application
    {
        /// <summary>
        /// Stored under directory 1 from LocalIO.GetDir, both when loading and when saving.
        /// </summary>
        const string AccountFile = "account.json";

        public static Root root;
        public static Account account;
        public static AppConfig config;

        public static double Width, Height, PageWidth, PageHeight;
        public static double DeviceWidth, DeviceHeight;
        public static bool isIgnoreBackPress, isLocked, isPlaying, isAdReady;
        public static int debugPoint;
        public static int adSeed;
        public static double lastSave;
        public static string errorMessage = "";

        public static Drama detailAlbum;
        public static string DetailCodeNow = "";
        public static List<Drama> albums, albumsNew, albumsName;

        public static Video playerVideo;
        public static string playerTitle = "", playerSource = "";
        public static int playerPartNow, playerEP, playerSourceCnt, playerHD;

        static bool adPreloaded;

        public App()
        {
            root = new Root();      // Root hides the navigation bar itself
            MainPage = new NavigationPage(root);
        }

        public static void InitAccount()
        {
            var io = DependencyService.Get<LocalIO>();
            // Only a call made while DeviceWidth is still 0 records the size, so later changes to
            // Width and Height leave DeviceWidth and DeviceHeight as first seen.
            if (DeviceWidth == 0)
            {
                DeviceWidth = Width;
                DeviceHeight = Height;
            }
            try
            {
                string text = io.FileLoad(io.GetDir(1, AccountFile));
                // A blank file or the text "NA" counts as no saved account.
                if (!Tool.isNull(text) && text != "NA")
                    account = JsonConvert.DeserializeObject<Account>(text);
            }
            catch (Exception ex)
            {
                // A load or parse failure is only logged; a missing account is then replaced
                // below.
                Console.WriteLine("[ERROR]" + ex.Message);
            }
            // After InitAccount, account is never null.
            if (account == null)
                account = new Account();
            // An account with a blank ID takes the device code from GetUniCode.
            if (Tool.isNull(account.account))
                account.account = io.GetUniCode();
        }

        // local: write the account file; server: also send a signed-in account to the server
        public static void SaveAccount(bool local = true, bool server = false)
        {
            // Before InitAccount has run there is nothing to save.
            if (account == null) return;
            try
            {
                if (local)
                {
                    var io = DependencyService.Get<LocalIO>();
                    io.FileSave(io.GetDir(1, AccountFile), JsonConvert.SerializeObject(account));
                }
                if (server && account.md5secret != "")
                    WebIO.shared.syncAccount(account);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERROR]" + ex.Message);
                // The failure is also reported through sendError, which is not awaited here.
                WebIO.shared.sendError("error=SaveAccount_" + ex.Message);
            }
        }

        // a VIP account (vipExpireTime still ahead) gets no interstitial ads
        static bool NoAds()
        {
            // A null config also means no ads. Example: vipExpireTime 500 seconds later than
            // GetTimeNow gives true, so no ad is preloaded or opened.
            return config == null || (config.accountLite != null && config.accountLite.vipExpireTime > Tool.GetTimeNow());
        }

        public static void PreloadFullScreenAdEx(bool isShowNow = false)
        {
            if (NoAds()) return;
            // The flag is set before the platform call and is never cleared here, so after one
            // preload every later OpenFullScreenAdEx reaches LocalIO.
            adPreloaded = true;
            DependencyService.Get<LocalIO>().PreloadFullScreenAd(isShowNow);
        }

        public static void OpenFullScreenAdEx()
        {
            // Without an earlier preload, opening does nothing.
            if (NoAds() || !adPreloaded) return;
            DependencyService.Get<LocalIO>().OpenFullScreenAd();
        }
    }
}
