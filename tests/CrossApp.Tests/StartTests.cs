/*
 * Checks the start: the first screen with the bottom bar, the permission notice, the once-only
 * announcement and the ad over two runs on one storage, and what the server's config does: no
 * server, visitor mode and an update notice.
 */
using D5Server;
using Xunit;

namespace CrossApp.Tests
{
    // Job 1: the start, from MainActivity to the bottom bar and the last page
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheNewListWithTheBottomBar()
        {
            // Refusing permission and dismissing the notice still reaches the new list.
            var output = BrowseTests.Run("Deny\nOK\nscreen\n");
            Assert.Contains("(image: nav_1.png)", output);
            Assert.Contains("韓劇 月光下的約定", output);
        }

        [Fact]
        public void Start_RefusedPermissionNotice_AnnouncementOnlyOnce_ThenTheAd()
        {
            var storage = PhoneRun.NewStorage();
            var first = BrowseTests.Run("Deny\nOK\nback\nback\nOK\n", storage: storage);
            BrowseTests.InOrder(first, "Allow D5影視台 to access storage?", "> Deny", "本程式將無法正常使用", "> OK", "toast: 歡迎使用D5影視台", "ad: dorlator interstitial");
            // On the same storage the notice comes before the prompt, and the welcome announcement
            // does not repeat.
            var again = BrowseTests.Run("OK\nAllow\n", storage: storage);
            BrowseTests.InOrder(again, "本程式需要獲得讀寫文件權限", "> OK", "Allow D5影視台 to access storage?", "> Allow", "ad: dorlator interstitial");
            Assert.DoesNotContain("歡迎使用", again);
            Assert.DoesNotContain("本程式將無法正常使用", again);
        }

        [Fact]
        public void Start_ServerDown_VisitorMode_UpdateNotice()
        {
            // A stopped server's address gives a port that nothing answers on.
            var down = Backend.Start(0);
            down.Stop();
            var output = BrowseTests.Run("screen\n", down, PhoneRun.NewStorage());
            Assert.Contains("無法連接至伺服器 / 可能伺服器正在維護 / 或者連線中斷。", output);
            Assert.DoesNotContain("Allow", output);

            // Location is the config field that selects the mode the app starts in.
            var visitor = BrowseTests.Run("screen\nback\n", s => s.Location = "NA");
            Assert.Contains("點擊(0)", visitor);
            Assert.DoesNotContain("nav_1.png", visitor);
            Assert.DoesNotContain("確定退出程式嗎", visitor);   // visitor mode locks the app: the back key is ignored

            // The update location opens the update announcement in place of the list.
            var update = BrowseTests.Run("Allow\nscreen\n", s => s.Location = "TWupdate");
            BrowseTests.InOrder(update, "web: http://", "/v1/announce?action=update", "[screen]", "[fa-times]");
            Assert.DoesNotContain("韓劇 月光下的約定", update);
        }
    }
}
