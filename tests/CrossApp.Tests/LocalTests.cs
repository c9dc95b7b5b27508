using System.Linq;
using Xunit;

namespace CrossApp.Tests
{
    // The Local tab: job 10 (history) and the favourites of job 6 as they are kept
    public class LocalTests
    {
        const string Start = "Deny\nOK\n";

        [Fact]
        public void History_PlayedListedOpenedAndCleared()
        {
            // 東京晴天日記 has 第1集 and then 第3集 chosen, each cancelled at the source choice. Its history
            // entry still names 第3集.
            var output = PhoneRun.Run(Start + "tap 韓劇 月光下的約定\ntap 第2集\nD5線路\n〉現在播放\nwait 1\nback\ntap fa-arrow-left\n" +
                "tap 日劇 東京晴天日記\ntap 第1集\nD5線路\n取消\ntap 第3集\n備用線路\n取消\n" +
                "tap nav_5.png\ntap 觀看記錄\nscreen\ntap 韓劇 月光下的約定\nscreen\ntap nav_5.png\ntap fa-times\nOK\nscreen\n");
            var screens = output.Split("> screen");
            // one entry an album, the latest first, with the episode last chosen
            Assert.Matches(@"- 日劇 東京晴天日記 / 看到第3集\n.*\n.*\n  - 韓劇 月光下的約定 / 看到第2集", screens[1]);
            // One entry per album, however many of its episodes were chosen.
            Assert.Single(screens[1].Split("東京晴天日記").Skip(1));
            Assert.Contains("韓劇 月光下的約定", screens[2]);
            Assert.Contains("你上次看到第2集", screens[2]);
            Assert.Contains("要清理全部 觀看記錄 嗎", output);
            Assert.DoesNotContain("看到第", screens[3]);
            Assert.Empty(App.account.history);
        }

        // the first three bookmarks alert, later ones do not; a second tap removes one; × refused keeps them; a restart keeps them (the storage permission, granted, is not asked again)
        [Fact]
        public void Favourite_AlertsRemoveAndKeptOverRestart()
        {
            var storage = PhoneRun.NewStorage();
            string Open(string title) => "tap " + title + "\ntap fa-bookmark-o\n";
            // The first three bookmarks alert and are dismissed with OK. The fourth does not alert
            // and is tapped off again, and the fifth does not alert. Refusing × keeps them all.
            var output = PhoneRun.Run("Allow\n" + Open("韓劇 月光下的約定") + "OK\ntap fa-arrow-left\n" + Open("韓綜 週末去哪兒") + "OK\ntap fa-arrow-left\n" +
                Open("台劇 巷口的咖啡店") + "OK\ntap fa-arrow-left\n" + Open("日劇 東京晴天日記") + "tap fa-bookmark\ntap fa-arrow-left\n" +
                Open("陸劇 長安十二時") + "tap nav_5.png\ntap fa-times\n取消\n", storage: storage);
            Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(output, "收藏 .* 成功").Count);
            Assert.DoesNotContain("收藏 陸劇 長安十二時 成功", output);

            // No Allow: the permission is kept in the storage from the first run.
            var again = PhoneRun.Run("tap nav_5.png\nscreen\n", storage: storage);
            var local = again.Substring(again.LastIndexOf("> screen"));
            Assert.Contains("收藏作品", local);
            // The newest bookmark comes first.
            Assert.Matches(@"陸劇 長安十二時[\s\S]*台劇 巷口的咖啡店[\s\S]*韓綜 週末去哪兒[\s\S]*韓劇 月光下的約定", local);
            Assert.DoesNotContain("東京晴天日記", local);
        }
    }
}
