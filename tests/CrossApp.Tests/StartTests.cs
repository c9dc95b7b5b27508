using Xunit;

namespace CrossApp.Tests
{
    // Job 1: the start, from MainActivity to the bottom bar and the last page
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheNewListWithTheBottomBar()
        {
            var output = PhoneRun.Run("Deny\nOK\nscreen\n");
            Assert.Contains("(image: nav_1.png)", output);
            Assert.Contains("韓劇 月光下的約定", output);
        }
    }
}
