using System.IO;
using Xunit;

namespace CrossApp.Tests
{
    // Job 16: visitor mode (config location NA)
    public class VisitorTests
    {
        /// <summary>
        /// Taps that open the search page in visitor mode; every script here starts with them
        /// before the permission prompt is answered.
        /// </summary>
        const string Search = "tap fa-question-circle-o\ntap 點擊(0)\ntap 點擊(1)\ntap 點擊(2)\n";

        // a found .mp4 gets a play button and plays in the player, back to the visitor page at its end
        [Fact]
        public void Visitor_FoundVideoPlays()
        {
            var storage = PhoneRun.NewStorage();
            File.WriteAllBytes(Path.Combine(storage, "holiday.mp4"), new byte[15000]);
            // Only the .mp4 is expected in the list, so this file checks that other extensions are
            // left out.
            File.WriteAllText(Path.Combine(storage, "notes.txt"), "-");
            var output = PhoneRun.Run(Search + "Allow\nscreen\ntap holiday.mp4\nwait 0.5\nscreen\nwait 2\nscreen\n", s => s.Location = "NA", storage);
            // Index n holds the output from the nth "screen" command on; index 0 is everything
            // before the first one.
            var screens = output.Split("> screen");
            Assert.Contains("播放 >> " + Path.Combine(storage, "holiday.mp4"), screens[1]);
            Assert.DoesNotContain("notes.txt", screens[1]);
            Assert.Contains(Path.Combine(storage, "holiday.mp4") + " - 1 / 1", screens[2]);
            Assert.Contains("搜索影音文件", screens[3]);
            Assert.DoesNotContain("! ", output);
        }

        // the permission refused: the notice and no search; allowed at the next try: nothing to play
        [Fact]
        public void Visitor_PermissionRefused_NoMediaFiles()
        {
            var storage = PhoneRun.NewStorage();
            var output = PhoneRun.Run(Search + "Deny\nOK\nscreen\ntap 搜索影音文件\nOK\nAllow\nscreen\n", s => s.Location = "NA", storage);
            var screens = output.Split("> screen");
            // The notice shows before OK dismisses it, so it lands ahead of the first screen dump.
            Assert.Contains("本程式將無法正常使用，因無法獲得讀寫文件權限", screens[0]);
            Assert.DoesNotContain("No Media Files.", screens[1]);
            Assert.Contains("Folder：" + storage + " No Media Files.", screens[2]);
        }
    }
}
