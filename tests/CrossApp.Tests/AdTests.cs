/*
 * Runs BrowseTests scripts against a backend configured with ad networks and looks for "ad:" lines
 * in the output. Networks are given as comma-separated name:unit entries in order; the tests
 * expect a failing entry to be reported to the server and the next one tried.
 */
using D5Server;
using Xunit;

namespace CrossApp.Tests
{
    // Job 17: interstitial and banner ads, none for a VIP account
    public class AdTests
    {
        [Fact]
        public void Interstitial_FailingFirstNetwork_NextOneShows()
        {
            Backend backend = null;
            // The first entry has an empty unit, so it must fail, land in backend.Errors and give
            // way to the second.
            var output = BrowseTests.Run("Allow\n", s => { backend = s; s.AdInterstitials = "dorlator:,facebook:fb-int,admob:x"; });
            Assert.Contains("ad: facebook interstitial fb-int", output);
            Assert.DoesNotContain("ad: dorlator", output);
            Assert.Contains(backend.Errors, e => e.Contains("AdInterstrialLoadFail_dorlator"));
        }

        [Fact]
        public void AlbumBanner_FailingNetworks_NextOneFills()
        {
            // Two entries precede d5-banner, so the banner must appear only after the album tap.
            var output = BrowseTests.Run("Allow\ntap 韓劇 月光下的約定\nwait 1\n", s => s.AdBanners = "admob:b1,dorlator:,dorlator:d5-banner");
            BrowseTests.InOrder(output, "> tap 韓劇 月光下的約定", "ad: dorlator banner d5-banner");
        }

        // a VIP account registered through the login popup: the next start (the phone keeps its permission) shows no interstitial, the album no banner
        [Fact]
        public void VipAccount_GetsNoAds()
        {
            var server = Backend.Start(0);
            try
            {
                server.VipUsers = "vip01";
                var storage = PhoneRun.NewStorage();
                // Both runs share one server and storage, so the second starts logged in as the
                // VIP registered here.
                BrowseTests.Run("Allow\ntap nav_4.png\ntap 其他\nvip01\ntap 註冊帳號\ntype 輸入密碼=secret1\ntype 再次輸入密碼=secret1\ntap 註冊帳號\n", server, storage);
                var output = BrowseTests.Run("wait 4\nscreen\ntap nav_1.png\ntap 韓劇 月光下的約定\nwait 1\nscreen\n", server, storage);
                BrowseTests.InOrder(output, "VIP權限至", "其他集數");
                Assert.DoesNotContain("ad: ", output);
            }
            finally { server.Stop(); }
        }
    }
}
