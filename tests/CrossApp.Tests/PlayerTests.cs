/*
 * Plays episodes from the album page through the player and checks its screens, the saved
 * position, its buttons and sources the server refuses or cannot serve. Each test starts from
 * fresh storage with permission refused, then taps an album, an episode and a source.
 */
using System.Linq;
using D5Server;
using Xunit;

namespace CrossApp.Tests
{
    // Job 7: playing an episode from the album page through PlayerActivity
    public class PlayerTests
    {
        /// <summary>
        /// Refuses storage permission and dismisses the notice that follows, which reaches the new
        /// list.
        /// </summary>
        const string Start = "Deny\nOK\n";

        [Fact]
        public void Episode_PlaysItsPartsInTurnAndResumesTheSavedPosition()
        {
            // Episode 1 plays through both parts; episode 2 is left after 1.5 seconds and reopened
            // to resume, then play, lock, unlock, size, next and prev are tried.
            var output = PhoneRun.Run(Start + "tap 韓劇 月光下的約定\ntap 第1集\nD5線路\n〉現在播放\nwait 1.5\nscreen\nwait 5\nscreen\n" +
                "tap 第2集\nD5線路\n〉現在播放\nwait 1.5\nback\ntap 第2集\nD5線路\n〉現在播放\nscreen\n" +
                "tap play\ntap lock\nscreen\ntap unlock\ntap size\nscreen\ntap next\nscreen\ntap prev\nscreen\n");
            var screens = output.Split("> screen");
            Assert.Contains("韓劇 月光下的約定 - 第1集 - 1 / 2", screens[1]);
            // The seekbar has moved past zero out of 1000, and the clock shows under ten seconds.
            Assert.Matches(@"\[seekbar\] [1-9]\d*/1000\n  00:00:0\d", screens[1]);
            Assert.Contains("toast: 播放下一節", screens[1]);
            Assert.Contains("你上次看到第1集", screens[2]);             // both parts played, the player finished
            Assert.Contains("toast: 回復到上一次的位置", screens[2]);
            Assert.Contains("韓劇 月光下的約定 - 第2集 - 1 / 2", screens[3]);
            Assert.DoesNotContain("[bottom_layout]", screens[4]);       // locked: only the unlock button
            Assert.Contains("[unlock]", screens[4]);
            Assert.Contains("[play] (image: player_play)", screens[5]); // paused, unlocked
            Assert.Contains("第2集 - 2 / 2", screens[6]);
            Assert.Contains("第2集 - 1 / 2", screens[7]);
            // History keeps one entry per album, holding the last episode chosen.
            Assert.Equal("第2集", App.account.history.Single(d => d.code == "k01").memo);
        }

        // a source the server refuses with its message, one refused without one, one whose files are gone
        [Fact]
        public void Sources_RefusedOrGone()
        {
            // Captured in setup so the error log can be read after the run.
            Backend server = null;
            // The three sources are answered in turn: refused with a message, refused without one,
            // and one whose files are gone.
            var output = PhoneRun.Run(Start + "tap nav_3.png\ntap 台劇 海風與少年\ntap 第1集\n外站線路\nOK\ntap 第1集\n停用線路\nOK\n" +
                "tap 第1集\n舊線路\n〉現在播放\nwait 1\nscreen\n", s => server = s);
            Assert.Contains("此片源因版權問題暫停播放，請改選其他線路。", output);
            Assert.Contains("片源無法使用，可能已被下架或者暫時無法使用。", output);
            Assert.Contains("toast: 片源無法播放(1)，你可嘗試選擇其他分流", output);
            Assert.Contains("你上次看到第1集", output.Split("> screen")[1]);
            // The error report sends the title and the source name URL-escaped.
            Assert.Contains(server.Errors, e => e.Contains("videoerror=InvalidVideo(1)_" + System.Uri.EscapeDataString("台劇 海風與少年 - 第1集") + "&sourcename=" + System.Uri.EscapeDataString("舊線路")));
        }
    }
}
