using System;
using System.IO;
using System.Linq;
using D5Server;
using Xunit;

namespace CrossApp.Tests
{
    // Job 9: the offline cache, from the album page's source sheet to the Local tab's 緩存作品
    public class CacheTests
    {
        const string Start = "Deny\nOK\n", Restart = "OK\n" + Start;    // a restart asks again after the notice

        // on mobile data the download is asked first (refused once); the cached files play after a restart, their server gone
        [Fact]
        public void Cache_ThenPlayOffline()
        {
            var storage = PhoneRun.NewStorage();
            string output;
            // Reset in finally so later tests never run on mobile data; tests run one at a time.
            Environment.SetEnvironmentVariable("PHONE_NETWORK", "mobile");
            try
            {
                output = PhoneRun.Run(Start + "tap 韓劇 月光下的約定\ntap 第1集\nD5線路\n〉緩存下載(稍後觀看)\n取消\n" +
                    "tap 第1集\nD5線路\n〉緩存下載(稍後觀看)\nOK\nwait 2.5\nscreen\n", storage: storage);
            }
            finally { Environment.SetEnvironmentVariable("PHONE_NETWORK", null); }
            // The WIFI question is asked twice: refused the first time and accepted the second.
            Assert.Equal(2, output.Split("檢測到您目前不在WIFI").Length - 1);
            Assert.Contains("韓劇 月光下的約定 - 第1集 / 可以離線觀看", output.Split("> screen")[1]);
            // Cache files are named code_episode_part, both counted from 0, so this is 第1集's
            // second part.
            Assert.True(File.Exists(Path.Combine(storage, "D5", "k01_0_1")));

            // This run starts a new server, since the first run's server stopped when that run
            // ended, so the episode can only play from the cached files.
            output = PhoneRun.Run(Restart + "tap nav_5.png\ntap 緩存作品\nwait 2.5\ntap 韓劇 月光下的約定\n〉播放影片\nwait 1\nscreen\nwait 3\n", storage: storage);
            Assert.Contains("韓劇 月光下的約定 - 1 - 1 / 2", output.Split("> screen")[1]);
            Assert.Contains("toast: 播放下一節", output);
            Assert.DoesNotContain("片源無法播放", output);
        }

        // progress while downloading; 〉刪除緩存 cancels a download; a failed one (its file cannot be written) is kept
        // across a restart and downloads again with 〉重新下載
        [Fact]
        public void Cache_ProgressCancelFailureRestartRedownload()
        {
            var storage = PhoneRun.NewStorage();
            // A directory stands at the path of 第2集's first part file, so that file cannot be
            // written and the download fails.
            var blocked = Directory.CreateDirectory(Path.Combine(storage, "D5", "k01_1_0")).FullName;
            var server = Backend.Start(0);
            try
            {
                // With FileRate 8 the test expects 第1集 to be only 10 to 49.9 % done after two
                // seconds.
                server.FileRate = 8;
                var output = PhoneRun.Run(Start + "tap 韓劇 月光下的約定\ntap 第1集\nD5線路\n〉緩存下載(稍後觀看)\nwait 2\nscreen\n" +
                    "tap 第1集\n〉刪除緩存\nOK\nwait 1.5\ntap nav_1.png\ntap 韓劇 月光下的約定\ntap 第2集\nD5線路\n〉緩存下載(稍後觀看)\nwait 2.5\nscreen\n", server, storage);
                var screens = output.Split("> screen");
                Assert.Matches(@"韓劇 月光下的約定 - 第1集 / 0MB - 正在緩存中 - [1-4]\d\.\d %", screens[1]);
                // Cancelling the download leaves no part file behind.
                Assert.False(File.Exists(Path.Combine(storage, "D5", "k01_0_1")));
                Assert.DoesNotContain("第1集", screens[2]);
                Assert.Contains("韓劇 月光下的約定 - 第2集 / 出錯，需重重新緩存", screens[2]);
                Assert.Contains(server.Errors, e => e.Contains("error=CacheDownload_k01_1_"));

                // Removing the directory lets 〉重新下載 write the file.
                Directory.Delete(blocked);
                server.FileRate = 0;
                output = PhoneRun.Run(Restart + "tap nav_5.png\ntap 緩存作品\nwait 2.5\nscreen\ntap 第2集\n〉重新下載\nwait 2.5\nscreen\n", server, storage);
                screens = output.Split("> screen");
                Assert.Contains("韓劇 月光下的約定 - 第2集 / 重新下載", screens[1]);
                Assert.Contains("韓劇 月光下的約定 - 第2集 / 可以離線觀看", screens[2]);
                var cache = App.account.caches.Single();
                var files = Enumerable.Range(0, 2).Select(i => new FileInfo(Path.Combine(storage, "D5", "k01_1_" + i))).ToList();
                Assert.Equal(100, cache.percent);
                // totalSize must equal the sizes of both part files together.
                Assert.Equal(files.Sum(f => f.Length), cache.totalSize);
            }
            finally { server.Stop(); }
        }
    }
}
