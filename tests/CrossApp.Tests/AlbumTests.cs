/*
 * Checks the album page by scripting the phone with PhoneRun.Run and reading the screen dumps, and
 * in one test the live element tree. All walks an element and its children, and Episode uses it on
 * App.root.detailPage to find an episode button by its text so its colour can be checked. Outputs
 * are split on "> screen", so each index after zero is one dump in script order.
 */
using System.Collections.Generic;
using System.Linq;
using ConsolePhone;
using D5Server;
using PelnoVo;
using Xamarin.Forms;
using Xunit;

namespace CrossApp.Tests
{
    // Jobs 5, 6, 8 and 11: the album page, favourites, reporting a bad source and comments
    public class AlbumTests
    {
        const string Start = "Deny\nOK\n";

        /// <summary>
        /// Recursive pre-order: the element first, then each child's whole subtree in turn.
        /// </summary>
        static IEnumerable<IElement> All(IElement e) => new[] { e }.Concat(e.Children.SelectMany(All));

        /// <summary>
        /// First throws when no ChapterFrame carries that text.
        /// </summary>
        static ChapterFrame Episode(string name) => All(App.root.detailPage).OfType<ChapterFrame>().First(f => f.Text == name);

        [Fact]
        public void Album_ShowsItsPartsAndMenu()
        {
            var output = PhoneRun.Run(Start + "tap 韓劇 月光下的約定\nscreen\ntap fa-bars\n簡介\ntap 分享\ntap fa-arrow-left\nscreen\n");
            // Text from the first dump on, which is the album page before the menu is used.
            var album = output.Substring(output.IndexOf("> screen"));
            foreach (var text in new[] { "(image: http", "k01.jpg)", "韓劇 月光下的約定", "最新:第4集", "第1集", "第4集", "作者：小美", "男主角的眼神太有戲了！", "作者：阿哲 2024-06-12 22:40 / 第三集哭爆", "[fa-bookmark-o]" })
                Assert.Contains(text, album);
            Assert.Contains("toast: 律師與鋼琴師在月光下重逢的愛情故事。", output);
            Assert.Matches(@"share: http://\S+/v1/share\?device=android&code=k01", output);
            // After fa-arrow-left the last dump must show the previous page again.
            Assert.Contains("綜藝節目 一次看完", output.Substring(output.LastIndexOf("> screen")));
        }

        // ten episode buttons, the newest ten first; the picker's pages of ten; the played one purple and 你上次看到第N集
        [Fact]
        public void Album_EpisodePagesAndWatchedEpisodes()
        {
            // The album has twelve episodes, so the first screen shows the newest ten, 3 to 12,
            // and the picker offers 1 ~ 10 and 11 ~ 12.
            var output = PhoneRun.Run(Start + "tap nav_3.png\ntap 陸劇 江湖夜雨\nscreen\ntap 其他集數\n第 1 ~ 10 集\nscreen\n" +
                "tap 第2集\nD5線路\n〉現在播放\nwait 1\nback\nscreen\n");
            var screens = output.Split("> screen");
            Assert.Contains("第3集", screens[1]);
            Assert.Contains("第12集", screens[1]);
            Assert.DoesNotContain("第2集", screens[1]);
            Assert.Contains("1) 第 1 ~ 10 集\n  2) 第 11 ~ 12 集", output);
            Assert.Contains("第1集", screens[2]);
            Assert.DoesNotContain("第11集", screens[2]);
            Assert.Contains("你上次看到第2集", screens[3]);
            // Only the played episode turns purple; its neighbour is checked to stay otherwise.
            Assert.Equal(Color.Purple, Episode("第2集").TextColor);
            Assert.NotEqual(Color.Purple, Episode("第1集").TextColor);
        }

        [Fact]
        public void Favourite_BookmarkListedOpenedAndCleared()
        {
            var output = PhoneRun.Run(Start + "tap 韓劇 月光下的約定\ntap fa-bookmark-o\nOK\ntap nav_5.png\nscreen\n" +
                "tap 韓劇 月光下的約定\nscreen\ntap nav_5.png\ntap fa-times\nOK\nscreen\n");
            var screens = output.Split("> screen");
            Assert.Contains("收藏 韓劇 月光下的約定 成功", output);
            Assert.Contains("- 韓劇 月光下的約定", screens[1]);
            Assert.Contains("[fa-bookmark]", screens[2]);
            Assert.Contains("要清理全部 收藏 嗎", output);
            Assert.DoesNotContain("韓劇 月光下的約定", screens[3]);
            // Clearing the favourites list also empties the account's favourites.
            Assert.Empty(App.account.favourite);
        }

        [Fact]
        public void Report_KeptByTheServer()
        {
            Backend server = null;
            // The first report is cancelled, so exactly one reaches the server.
            var output = PhoneRun.Run(Start + "tap 韓劇 月光下的約定\ntap 第2集\n回報這集片源問題\n取消\ntap 第2集\n回報這集片源問題\n影片內容重複\n", s => server = s);
            Assert.Contains("toast: 提交回報結果：已收到，客服會盡快處理。", output);
            Assert.Single(server.Reports);
            // The server's line ends with the album code, 1 for 第2集, and the chosen reason.
            Assert.EndsWith("k01 1 影片內容重複", server.Reports[0]);
        }

        [Fact]
        public void Comment_WrittenAndListed()
        {
            // 寫評論 asks for a name on the next line, then the comment is typed into the unnamed
            // field.
            var output = PhoneRun.Run(Start + "tap 陸劇 長安十二時\ntap 寫評論\nAlice\ntype =好看的劇\ntap OK\nscreen\n");
            var album = output.Substring(output.LastIndexOf("> screen"));
            Assert.Contains("作者：Alice", album);
            Assert.Contains("好看的劇", album);
        }

        // empty after @$# are stripped → toast; a reply to a reply goes under the top comment; 讚/爛 on it refresh its counts;
        // the reloaded list shows each comment once
        [Fact]
        public void Comment_EmptyNameReplyAndLikes()
        {
            // A name of only @$# is empty once those marks are stripped and raises the toast;
            // B@o$b# strips to Bob.
            var output = PhoneRun.Run(Start + "tap 韓劇 月光下的約定\ntap 第三集哭爆\n〉回覆\n@$#\ntype =我也是\ntap OK\nB@o$b#\n" +
                "screen\ntap OK\ntap 第三集哭爆\n〉讚\ntap 第三集哭爆\n〉爛\nscreen\n");
            var screens = output.Split("> screen");
            Assert.Contains("toast: 沒有輸入資料，請重新嘗試。", screens[0]);
            Assert.Contains("回覆 阿哲 的評論", screens[1]);
            Assert.Contains("[您的名字] Bob", screens[1]);
            Assert.Contains("toast: 已讚，謝謝你的評價。", output);
            Assert.Contains("toast: 已爛，謝謝你的評價。", output);
            var album = screens[2];
            // One 讚 and one 爛 must show as the refreshed counts 4 and 1 on that comment.
            Assert.Contains("作者：阿哲 2024-06-12 22:40 / 第三集哭爆 / 讚: 4   爛: 1", album);
            Assert.Matches(@"第三集哭爆[^\n]*\n  - 作者：Bob [^\n]*/ 我也是", album);
            // Splitting on that author leaves one piece after it, so the reloaded list holds the
            // comment just once.
            Assert.Single(album.Split("作者：小美").Skip(1));
        }
    }
}
