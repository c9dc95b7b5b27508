/*
 * Scripted phone runs check the new list, the catalogue, search, the navigation commands of list
 * rows and the back key, mostly through the text the phone prints. Each Run restarts the app
 * through PhoneRun, and Screen cuts the output from the n-th "[screen]" marker to the next "\n> "
 * prompt. InOrder checks that fragments appear in sequence. Row adds a news entry to the backend
 * before the app starts, so a list row follows its command. The tests on a server going down or on
 * saved state share one storage folder between two runs, or write account.json before the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using D5Server;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CrossApp.Tests
{
    // Jobs 2, 3, 4, 14, 15: the new list, the catalogue, search, navigation commands and the back key
    public class BrowseTests
    {
        // each run starts the app anew, as a new process on the phone does: the app's static state begins empty
        internal static string Run(string script, Action<Backend> setup = null, string storage = null) => PhoneRun.Run(script, setup, storage);
        /// <summary>
        /// Unlike the overload above, this one neither starts nor stops the server, so a test can
        /// stop it between two runs on the same storage.
        /// </summary>
        internal static string Run(string script, Backend server, string storage) => PhoneRun.Run(script, server, storage);

        // the part of the output after the n-th screen command
        static string Screen(string output, int n) => output.Split("[screen]")[n].Split("\n> ")[0];

        // each part shows after the one before it
        internal static void InOrder(string text, params string[] parts)
        {
            // The search position only moves forward, so a fragment found earlier in the text does
            // not count.
            int at = 0;
            foreach (var part in parts)
            {
                // IndexOf returns -1 when the part is missing after the position, which fails the
                // assertion below.
                at = text.IndexOf(part, at);
                Assert.True(at >= 0, part + " in order in\n" + text);
                // Skipping past the match stops two equal parts from matching the same text: in
                // "ab ab" with parts "ab", "ab" the first match is at 0, the search restarts at 2,
                // and the second match is at 3.
                at += part.Length;
            }
        }

        /// <summary>
        /// The code "nav=" plus a command makes tapping the row run that command; memo, banner and
        /// update time are fixed because no test reads them.
        /// </summary>
        static void Row(Backend server, string title, string nav) =>
            server.News.Add(new JObject { ["code"] = "nav=" + nav, ["titleEx"] = title, ["memo"] = "", ["banner"] = "img/row.jpg", ["updateTime"] = 1700000000 });

        [Fact]
        public void NewList_RowOpensTheAlbum_NavRowFollowsItsCommand()
        {
            // "Allow" answers the storage permission prompt; the first row is an album, the second
            // a row whose command opens a list.
            var output = Run("Allow\ntap 韓劇 月光下的約定\nscreen\nback\ntap 綜藝節目 一次看完\nscreen\n");
            var album = Screen(output, 1);
            Assert.Contains("韓劇 月光下的約定", album);
            Assert.Contains("其他集數", album);
            Assert.Contains("作者：小美", album);
            var shows = Screen(output, 2);
            // The nav row's list holds only variety shows, in the order the screen shows them,
            // with no drama rows.
            InOrder(shows, "韓綜 週末去哪兒", "陸綜 歌手之夜", "台綜 美食大對決", "日綜 料理達人挑戰");
            Assert.DoesNotContain("韓劇", shows);
        }

        [Fact]
        public void NewList_ServerDownAfterTheConfigWasKept_ShowsAnAlert()
        {
            // Port 0 lets the backend take any free port.
            var server = Backend.Start(0);
            var storage = PhoneRun.NewStorage();
            // The first run against a live server leaves its files in storage for the second run.
            Run("Allow\n", server, storage);
            server.Stop();
            // With the server stopped, "OK" dismisses the alert and the bottom bar still shows.
            var output = Run("OK\nscreen\n", server, storage);
            InOrder(output, "? 通知", "無法連接至伺服器", "(image: nav_1.png)");
        }

        [Fact]
        public void Catalogue_SortsFiltersByRegionAndFillsRowsOfColumns()
        {
            // The sort label and fa-bar-chart each open a choice, answered on the next script
            // line; nav_3.png then opens the drama tab, still sorted by play count.
            var output = Run("Allow\ntap nav_2.png\nscreen\ntap 依播放次數排序\n依更新時間排序\nscreen\ntap fa-bar-chart\n韓國作品\nscreen\n"
                + "tap fa-bar-chart\n依播放次數排序\ntap nav_3.png\nscreen\n");
            var shows = Screen(output, 1);
            InOrder(shows, "韓綜 週末去哪兒", "陸綜 歌手之夜", "台綜 美食大對決", "日綜 料理達人挑戰");
            Assert.DoesNotContain("劇", shows);
            var byTime = Screen(output, 2);
            InOrder(byTime, "依更新時間排序", "韓劇 月光下的約定", "韓綜 週末去哪兒", "台劇 巷口的咖啡店", "日劇 東京晴天日記", "陸劇 長安十二時", "陸劇 江湖夜雨");
            var korean = Screen(output, 3);
            // Choosing a region switches the label to 依地區版排序 and keeps only Korean titles.
            InOrder(korean, "依地區版排序", "韓劇 第二次初戀", "韓劇 月光下的約定", "韓綜 週末去哪兒");
            Assert.DoesNotContain("台", korean);
            var dramas = Screen(output, 4);
            InOrder(dramas, "依播放次數排序", "陸劇 長安十二時", "韓劇 第二次初戀", "日劇 深夜食譜", "韓劇 月光下的約定");
            Assert.DoesNotContain("綜", dramas);
            // App.root is static, so after the run the catalogue page's list can be read directly;
            // each ListRow holds one row's albums.
            var rows = ((IEnumerable<ListRow>)App.root.catalogPage.mainList.ItemsSource).Select(r => r.albums.Count);
            // Eight dramas laid out three to a row give rows of 3, 3 and 2.
            Assert.Equal(new[] { 3, 3, 2 }, rows);
        }

        [Fact]
        public void Search_EmptyKeyword_Results_NoMatch_AndTheCrossEndsIt()
        {
            // Searching with no keyword only toasts; "韓" answers the keyword prompt, and the
            // second search types a title that matches nothing, then fa-times ends the search.
            var output = Run("Allow\ntap nav_2.png\ntap fa-search\ntap 搜尋\n韓\ntap 搜尋\nscreen\n"
                + "tap fa-search\ntype 作品名或關鍵字=不存在\ntap 搜尋\ntap fa-times\nscreen\n");
            InOrder(output, "toast: 沒有輸入資料，請重新嘗試。", "toast: 搜索結果： 3", "[screen]", "toast: 沒有找到任何作品。", "[screen]");
            var found = Screen(output, 1);
            // While results show, the cross replaces the refresh button.
            InOrder(found, "[fa-times]", "韓劇 第二次初戀", "韓劇 月光下的約定", "韓綜 週末去哪兒");
            Assert.DoesNotContain("台", found);
            var ended = Screen(output, 2);
            Assert.Contains("[fa-refresh]", ended);
            // Ending the search brings back the refresh button and the full catalogue.
            InOrder(ended, "陸劇 長安十二時", "韓劇 第二次初戀", "台劇 海風與少年", "日綜 料理達人挑戰");
        }

        [Fact]
        public void NavTo_MessageAlertWebAndPictureBox_FromListRows()
        {
            // Rows use four commands: message@text@time shows a toast, alert@text a dialog,
            // web@url a web page, and pictureBox@image@message*text a picture that also sends a
            // toast.
            var output = Run("Allow\ntap 活動公告\ntap 系統通知\nOK\ntap 最新消息\nscreen\ntap fa-times\ntap 活動看板\nscreen\ntap event.jpg\nscreen\n", server =>
            {
                Row(server, "活動公告", "message@本週活動開跑@2000");
                Row(server, "系統通知", "alert@伺服器將於今晚維護");
                Row(server, "最新消息", "web@" + server.Url + "v1/announce?action=news");
                Row(server, "活動看板", "pictureBox@" + server.Url + "img/event.jpg@message*看板活動已開始");
            });
            InOrder(output, "toast: 本週活動開跑", "? 通知\n伺服器將於今晚維護", "web: ", "v1/announce?action=news");
            Assert.Contains("[fa-times]", Screen(output, 1));
            Assert.DoesNotContain("韓劇", Screen(output, 1));
            Assert.Contains("img/event.jpg)", Screen(output, 2));
            Assert.Contains("toast: 看板活動已開始", output);
            // Tapping the picture closes it, so the third screen no longer lists the image.
            Assert.DoesNotContain("img/event.jpg)", Screen(output, 3));
        }

        [Fact]
        public void NavTo_OpenWeb_MuteAdMustAndConfirm()
        {
            // The server is captured in setup so its error log can be read after Run has stopped
            // it.
            Backend kept = null;
            var output = Run("Allow\ntap 靜音連結\ntap 贊助商\ntap 必讀公告\nOK\ntap 外部連結\n取消\ntap 外部連結\nOK\n", server =>
            {
                kept = server;
                // openWeb takes MUTE, AD, MUST or a question as its mode, then the address.
                Row(server, "靜音連結", "openWeb@MUTE@http://d5.example/mute");
                Row(server, "贊助商", "openWeb@AD@http://d5.example/ad");
                Row(server, "必讀公告", "openWeb@MUST@http://d5.example/must");
                Row(server, "外部連結", "openWeb@前往外部網站？@http://d5.example/ask");
            });
            // MUST opens only after the notice is confirmed; a question opens only after OK, so
            // the 取消 answer opens nothing.
            InOrder(output, "open: http://d5.example/mute", "open: http://d5.example/ad", "有一則新消息公告", "> OK", "open: http://d5.example/must",
                "前往外部網站？", "> 取消", "> tap 外部連結", "open: http://d5.example/ask");
            // The asked link opens once, after the second tap.
            Assert.Single(output.Split("open: http://d5.example/ask").Skip(1));
            // Opening an AD link is reported to the server; a MUTE link is not.
            Assert.Contains(kept.Errors, e => e.Contains("AD=http://d5.example/ad"));
            Assert.DoesNotContain(kept.Errors, e => e.Contains("mute"));
        }

        [Fact]
        public void Back_InsideAPageGoesToTheLastRootPage_OnARootPageConfirmsAndCloses()
        {
            var storage = PhoneRun.NewStorage();
            // The album is opened from the drama tab, so back returns there; the first exit prompt
            // is refused, the second accepted.
            var output = Run("Allow\ntap nav_3.png\ntap 韓劇 月光下的約定\nback\nscreen\nback\n取消\nback\nOK\nscreen\n", storage: storage);
            var back = Screen(output, 1);
            Assert.Contains("依播放次數排序", back);
            Assert.DoesNotContain("其他集數", back);
            InOrder(output, "確定退出程式嗎？", "> 取消", "確定退出程式嗎？", "> OK");
            // Accepting the exit ends the run, so nothing is printed after the last answer.
            Assert.EndsWith("> OK\n", output.Replace("\r", ""));
            // The exit saves the last root page under the key lastPage.
            Assert.Equal("dramas", (string)JObject.Parse(File.ReadAllText(Path.Combine(storage, "D5", "account.json")))["lastPage"]);
        }

        [Fact]
        public void Back_IgnoredWhileAPopupIsUp_ExitCancelsUnfinishedCaches()
        {
            var storage = PhoneRun.NewStorage();
            // account.json is written before the run with two caches: k01 finished at 100 and k02
            // at 40 percent.
            var file = Path.Combine(Directory.CreateDirectory(Path.Combine(storage, "D5")).FullName, "account.json");
            File.WriteAllText(file, "{\"lastPage\":\"shows\",\"announceRead\":3,\"caches\":[{\"code\":\"k01\",\"chapter\":0,\"isFinished\":true,\"percent\":100},"
                + "{\"code\":\"k02\",\"chapter\":1,\"percent\":40}]}");
            // Back while the search popup is up does nothing; once the cross closes it, back asks
            // to exit.
            var output = Run("Allow\ntap fa-search\nback\nscreen\ntap fa-times\nback\nOK\n", storage: storage);
            Assert.Contains("作品名或關鍵字", Screen(output, 1));
            Assert.Single(output.Split("確定退出程式嗎？").Skip(1));
            var caches = (JArray)JObject.Parse(File.ReadAllText(file))["caches"];
            // Only the finished cache is left in account.json after the exit.
            Assert.Equal("k01", (string)Assert.Single(caches)["code"]);
        }
    }
}
