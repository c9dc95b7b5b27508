/*
 * Drives the phone console with scripted input to check logging in, registering, changing the
 * avatar and logging out, then asserts on the printed screens and on the static App.account and
 * App.config. Register prepares a user on the test server before the phone starts, and Storage
 * plants an account file that the phone finds in its storage. Each test hands PhoneRun.Run a
 * script and a server setup callback, then splits the output on "> screen" so each index after
 * zero is one screen dump, in script order.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using D5Server;
using Newtonsoft.Json;
using Xunit;

namespace CrossApp.Tests
{
    // Job 12: the account, through the menu page's LoginPopup and its 其他 menu
    public class AccountTests
    {
        /// <summary>
        /// Denies the first prompt, confirms the next and taps nav_4.png, so every script starts on
        /// the menu page holding 其他.
        /// </summary>
        const string Start = "Deny\nOK\ntap nav_4.png\n";

        // a user the server keeps (with a favourite), registered before the phone starts
        internal static string Register(Backend server, string name, string favourite = null)
        {
            // Points Config.domain at this server, with any trailing slash trimmed, before the
            // WebIO calls that follow.
            Config.domain = server.Url.TrimEnd('/');
            var account = new Account { username = name, password = "secret1" };
            // The favourite is fetched from the server by its code; each Task.Run(...).Result
            // waits for the async WebIO call to finish.
            if (favourite != null) account.Like_Add(Task.Run(() => WebIO.shared.getAlbum(favourite)).Result);
            // The login test compares this args value with App.account.md5secret, so it is the
            // secret the account carries after logging in.
            return Task.Run(() => WebIO.shared.register(account)).Result.args;
        }

        // a phone storage keeping this account file
        internal static string Storage(Account account, string storage = null)
        {
            // With no storage given, a fresh one is made, and passing one adds the file to an
            // existing storage.
            storage = storage ?? PhoneRun.NewStorage();
            // Writes the serialized account to D5/account.json; CreateDirectory makes the D5
            // folder when it is missing and returns it either way.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(storage, "D5")).FullName, "account.json"), JsonConvert.SerializeObject(account));
            return storage;
        }

        [Fact]
        public void Login_SetsTheAccount_RestoresFavourites_AndRefreshesConfig()
        {
            string secret = null;
            // The secret is captured inside the setup callback, which runs before the phone
            // starts.
            var output = PhoneRun.Run(Start + "tap 其他\namy01\ntype 輸入密碼=secret1\ntap 登錄\nscreen\ntap nav_5.png\nscreen\n",
                server => { server.VipUsers = "amy01"; secret = Register(server, "amy01", "j01"); });
            // screens[1] is the menu after login and screens[2] the nav_5 page, which must list
            // the restored favourite.
            var screens = output.Split("> screen");
            Assert.Contains("VIP權限至", screens[1]);
            Assert.Contains("日劇 東京晴天日記", screens[2]);
            Assert.Equal(("amy01", secret), (App.account.username, App.account.md5secret));
            // The config's lite account must carry the same secret, showing that login also
            // refreshed the config.
            Assert.Equal(secret, App.config.accountLite.md5secret);
        }

        // login: empty → notice, refused → the server's message, local favourites kept;
        // register: name 3–12 and password 6–12 letters/digits, both passwords equal, a taken name refused
        [Fact]
        public void LoginAndRegister_ShowNoticesForEachRule()
        {
            // Each Try fills all three fields, taps register and dumps the screen, adding exactly
            // one notice to the output.
            string Try(string name, string pass, string pass2) =>
                $"type 輸入用戶名={name}\ntype 輸入密碼={pass}\ntype 再次輸入密碼={pass2}\ntap 註冊帳號\nscreen\n";
            // The local account already holds k01, so the final login can be checked to keep it
            // rather than take the server's j01.
            var storage = Storage(new Account { favourite = { new Drama { code = "k01", titleEx = "韓劇 月光下的約定" } } });
            var output = PhoneRun.Run(Start + "tap 其他\n\ntap 登錄\nscreen\ntype 輸入用戶名=amy01\ntype 輸入密碼=wrong12\ntap 登錄\nscreen\n" +
                "tap 註冊帳號\n" + Try("ab", "secret1", "secret1") + Try("amy_01", "secret1", "secret1") + Try("amy02", "12345", "12345") +
                Try("amy02", "secret1234567", "secret1234567") + Try("amy02", "secret1", "secret2") + Try("amy01", "secret1", "secret1") +
                "tap fa-times\ntap 其他\namy01\ntype 輸入密碼=secret1\ntap 登錄\n",
                server => Register(server, "amy01", "j01"), storage);
            // For each dump, the regex skips the password line and an optional repeat-password
            // line and takes the next indented line as the notice; login screens lack the repeat
            // field, which is why that group is optional.
            var notices = output.Split("> screen").Skip(1).Select(s => Regex.Match(s, @"\[輸入密碼\][^\n]*\n(  \[再次輸入密碼\][^\n]*\n)?  ([^\n]*)").Groups[2].Value);
            Assert.Equal(new[] { "沒有輸入資料，請重新嘗試。", "密碼錯誤，請重新輸入。", "用戶名必須是 3 至 12 位的英數單字。", "用戶名必須是 3 至 12 位的英數單字。",
                "密碼必須是 6 至 12 位的英數單字。", "密碼必須是 6 至 12 位的英數單字。", "你兩次輸入的密碼不相同，請重新輸入。", "用戶名 amy01 已被註冊，請換一個。" }, notices);
            Assert.Equal("amy01", App.account.username);
            Assert.Equal("k01", App.account.favourite.Single().code);
        }

        // a registered account changes its avatar from 其他 (an empty picture refused, a cancelled pick ignored) and by
        // tapping it, then logs out (a cancelled confirm keeps it)
        [Fact]
        public void Avatar_FromMenuAndByTap_ThenLogout()
        {
            var folder = PhoneRun.NewStorage();
            // An empty picture file, which the app must refuse, next to one with content.
            File.WriteAllText(Path.Combine(folder, "empty.png"), "");
            File.WriteAllText(Path.Combine(folder, "me.png"), "PNG");
            var output = PhoneRun.Run(Start + "tap 其他\nabcdefghij12\ntap 註冊帳號\ntype 輸入密碼=secret1\ntype 再次輸入密碼=secret1\ntap 註冊帳號\nscreen\n" +
                $"tap 其他\n修改頭像\n{folder}/empty.png\ntap 其他\n修改頭像\n\ntap ui_logined.png\n{folder}/me.png\nscreen\n" +
                "tap 其他\n登出帳號\n取消\ntap 其他\n登出帳號\nOK\nscreen\n");
            var screens = output.Split("> screen");
            Assert.Contains("(image: ui_logined.png)", screens[1]);
            // Only the empty file raises this toast; the cancelled pick, an empty line, must stay
            // silent.
            Assert.Single(Regex.Matches(output, "toast: 沒有收到圖片。"));
            // The avatar becomes a server URL named after the username, with a t= query after it.
            Assert.Matches(@"\(image: http://\S+/v1/avatar/abcdefghij12\.png\?t=", screens[2]);
            Assert.Contains("(image: ui_login.png)", screens[3]);
            // Logout leaves all three fields as empty strings, not null.
            Assert.Equal(("", "", ""), (App.account.username, App.account.md5secret, App.account.avatar));
        }
    }
}
