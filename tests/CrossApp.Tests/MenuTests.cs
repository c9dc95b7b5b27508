using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace CrossApp.Tests
{
    // Job 13: the menu page's rows
    public class MenuTests
    {
        /// <summary>
        /// Each run refuses the permission, dismisses the notice and opens the menu tab.
        /// </summary>
        const string Start = "Deny\nOK\ntap nav_4.png\n";

        // signed out, with a newer version on the server: the update, Facebook, FAQ and contact rows, then 清除本地快取
        [Fact]
        public void MenuRows_OpenTheirPages()
        {
            // Writes a signed-out account into a new storage; the files below go into the same D5
            // folder.
            var storage = AccountTests.Storage(new Account());
            var d5 = Path.Combine(storage, "D5");
            // Clearing the local cache must remove this list file and leave the mp4 and
            // account.json.
            File.WriteAllText(Path.Combine(d5, "list_new.json"), "[]");
            File.WriteAllText(Path.Combine(d5, "k01_0_0.mp4"), "D5");
            var output = PhoneRun.Run(Start + "screen\ntap 發現新更新\nOK\ntap D5影視台FB\ntap fa-times\ntap 常見問題\ntap fa-times\n" +
                "tap 聯絡我們\n取消\ntap 聯絡我們\nOK\ntap 清除本地快取\n", server => server.VerNow = "1.1", storage);
            Assert.Contains("本版本1.0　發現新更新1.1", output);
            Assert.Matches(@"open: http://\S+\?action=update", output);
            Assert.Matches(@"web: http://\S+\?action=facebook", output);
            Assert.Matches(@"web: http://\S+\?action=questions", output);
            // The mail opens once: the first tap on 聯絡我們 was refused.
            Assert.Single(Regex.Matches(output, @"email: support@mail\.example \| 查詢事宜1\.0 \| "));
            Assert.Contains("toast: 清除本地快取成功", output);
            // Sorted by name because GetFiles returns the files in no fixed order.
            Assert.Equal(new[] { "account.json", "k01_0_0.mp4" }, Array.ConvertAll(Directory.GetFiles(d5), Path.GetFileName).OrderBy(f => f));
        }

        // a VIP account (with a Facebook picture): its row shows the date and opens the member page, the 獲取無限緩存 row is
        // hidden (and back after logging out, with the login picture); 訂單 is not open yet; the update row says the version
        // is the newest. Signed out, VIP and 訂單 ask to log in.
        [Fact]
        public void SignedInOrOut_VipAndOrderRows()
        {
            var storage = PhoneRun.NewStorage();
            var output = PhoneRun.Run(Start + "screen\ntap VIP權限至\ntap fa-times\ntap 訂單\ntap 已經是最新版本\nOK\n" +
                "tap 其他\n登出帳號\nOK\nscreen\ntap 升級VIP\n\nscreen\ntap fa-times\ntap 訂單\n\nscreen\n",
                server => { server.VipUsers = "amy01"; AccountTests.Storage(new Account { username = "amy01", md5secret = AccountTests.Register(server, "amy01"), facebookId = "42", facebookToken = "fb" }, storage); },
                storage);
            var screens = output.Split("> screen");
            // The test expects the VIP date to be 30 days from today.
            Assert.Contains("VIP權限至 " + DateTime.Now.AddDays(30).ToShortDateString(), screens[1]);
            Assert.DoesNotContain("獲取無限緩存", screens[1]);
            Assert.Matches(@"web: http://\S+/v1/member\.php\?username=amy01", output);
            Assert.Contains("toast: 功能未開放", output);
            Assert.Contains("目前版本已經是最新版本。", output);
            Assert.Contains("graph.facebook.com/42/picture", screens[1]);
            Assert.Contains("獲取無限緩存", screens[2]);
            Assert.Contains("(image: ui_login.png)", screens[2]);
            Assert.Contains("[輸入用戶名]", screens[3]);
            // Signed out, both VIP and 訂單 bring up the login popup with its user name field.
            Assert.Contains("[輸入用戶名]", screens[4]);
        }

        // 獲取無限緩存 → AffPopup: this device's ID; nothing sent for an empty ID, an unknown ID, then a friend's ID promoted
        // in the same popup; once promoted the entry is gone.
        // A device promoted three times shows unlimited caching until a date.
        [Fact]
        public void AffPopup_PromotesAFriend_AndCacheRowShowsItsDate()
        {
            var output = PhoneRun.Run(Start + "screen\ntap fa-gift\nscreen\ntap fa-send\ntype 輸入好友ID=9999\ntap fa-send\nscreen\n" +
                "type 輸入好友ID=1002\ntap fa-send\nscreen\ntap fa-times\ntap fa-gift\nscreen\n", server =>
                {
                    using var http = new HttpClient();
                    // Each device asks for its ID in this order. The test expects phone to get
                    // 1001 and f1 to get 1002.
                    foreach (var device in new[] { "phone", "f1", "f2", "f3" })
                        http.GetStringAsync(server.Url + "v1/id?account=" + device).Wait();
                    // Three devices promote phone's ID 1001; the test then expects unlimited
                    // caching until 60 days from today.
                    foreach (var device in new[] { "f1", "f2", "f3" })
                        http.PostAsync(server.Url + "v1/promote?id=1001&account=" + device, null).Wait();
                }, AccountTests.Storage(new Account { account = "phone" }));
            var screens = output.Split("> screen");
            Assert.Contains("無限緩存至" + DateTime.Now.AddDays(60).ToShortDateString(), screens[1]);
            Assert.Contains("你的ID：1001　點數：0", screens[2]);
            Assert.Contains("找不到這個ID，請確認後再輸入。", screens[3]);
            Assert.Contains("OK，已為好友 1002 加上一點。", screens[4]);
            Assert.Contains("toast: 你已加過一次好友", output);
            Assert.DoesNotContain("輸入好友ID", screens[5]);
        }
    }
}
