/*
 * Calls WebIO.shared directly against a backend started for each test, checking registration,
 * login with synced favourites, comments with likes, search and the config. xUnit builds a new
 * instance per test, so the constructor points Config.domain and the static App.account at a fresh
 * server, and Dispose stops it. Calls return cmd "OK" or "ERROR" with args holding the result or
 * the message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CrossApp;
using D5Server;
using Newtonsoft.Json;
using Xunit;

namespace CrossApp.Tests
{
    // WebIO against the backend stand-in, started in-process on a free loopback port for each test
    public class WebIOTests : IDisposable
    {
        /// <summary>
        /// Port 0 takes a free port.
        /// </summary>
        readonly Backend server = Backend.Start(0);

        public WebIOTests()
        {
            // Url ends with a slash, which the other tests rely on when they append "v1/..."; the
            // domain is kept without it.
            Config.domain = server.Url.TrimEnd('/');
            // App.account is static and shared by WebIO, so each test replaces it.
            App.account = new Account { account = "test-device" };
        }

        public void Dispose()
        {
            server.Stop();
        }

        /// <summary>
        /// Fails the test unless registration succeeds, and returns args, the secret later used as
        /// md5secret.
        /// </summary>
        static async Task<string> Register(string name, string password)
        {
            var res = await WebIO.shared.register(new Account { username = name, password = password });
            Assert.Equal("OK", res.cmd);
            return res.args;
        }

        [Fact]
        public async Task Register_RefusesTakenNameAndBadFormat()
        {
            // A successful registration returns a non-empty secret.
            Assert.NotEqual("", await Register("amy01", "secret1"));

            var taken = await WebIO.shared.register(new Account { username = "amy01", password = "other12" });
            Assert.Equal("ERROR", taken.cmd);
            // The error for a taken name includes the name.
            Assert.Contains("amy01", taken.args);
            // A two-letter name and a three-digit password are both refused.
            Assert.Equal("ERROR", (await WebIO.shared.register(new Account { username = "ab", password = "secret1" })).cmd);
            Assert.Equal("ERROR", (await WebIO.shared.register(new Account { username = "bob01", password = "123" })).cmd);
        }

        [Fact]
        public async Task Login_RefusesWrongPassword_AndRestoresTheSyncedFavourites()
        {
            string secret = await Register("amy01", "secret1");
            var wrong = await WebIO.shared.login("amy01", "wrong12");
            Assert.Equal("ERROR", wrong.cmd);
            Assert.Contains("密碼", wrong.args);
            Assert.Equal("ERROR", (await WebIO.shared.login("nobody", "secret1")).cmd);

            // Syncing an account that holds a favourite stores it on the server, so the login
            // below can return it.
            var kept = new Account { username = "amy01", password = "secret1", md5secret = secret };
            kept.Like_Add(await WebIO.shared.getAlbum("j01"));
            Assert.Equal("OK", (await WebIO.shared.syncAccount(kept)).cmd);

            var ok = await WebIO.shared.login("amy01", "secret1");
            Assert.Equal("OK", ok.cmd);
            // On success args holds the whole account as JSON.
            var account = JsonConvert.DeserializeObject<Account>(ok.args);
            Assert.Equal(secret, account.md5secret);
            Assert.Equal("j01", account.favourite.Single().code);
        }

        [Fact]
        public async Task Comment_ThenAlbumShowsIt_AndLikesAreCounted()
        {
            var res = await WebIO.shared.postComment(new Comment { code = "k02", author = "Bob", content = "好看" });
            Assert.Equal("OK", res.cmd);
            // The reply's parent is the first comment's id, returned in its args.
            var reply = await WebIO.shared.postComment(new Comment { code = "k02", author = "Ann", content = "同意", parent = res.args });
            Assert.Equal("OK", reply.cmd);
            Assert.Equal("ERROR", (await WebIO.shared.postComment(new Comment { code = "k02", author = "Bob", content = "" })).cmd);

            // The second argument picks the vote: 1 counts as a like and 0 as a dislike, as the
            // counts below show.
            Assert.NotEqual("", await WebIO.shared.postLike(res.args, 1));
            await WebIO.shared.postLike(res.args, 1);
            await WebIO.shared.postLike(reply.args, 0);

            var comment = (await WebIO.shared.getAlbum("k02")).comments.Single();
            // Two likes from the same client both count.
            Assert.Equal(("Bob", "好看", 2, 0), (comment.author, comment.content, comment.like, comment.dislike));
            Assert.Equal(("同意", 1), (comment.replys.Single().content, comment.replys.Single().dislike));
        }

        [Fact]
        public async Task Search_FindsByName_OrNothing()
        {
            var found = await WebIO.shared.getList("name", "月光");
            Assert.Equal("韓劇 月光下的約定", found.Single().titleEx);
            // A search that finds nothing returns null, not an empty list.
            Assert.Null(await WebIO.shared.getList("name", "沒有這部"));
        }

        [Fact]
        public async Task Config_CarriesAccountLiteOnlyForASignedInAccount()
        {
            // getConfig is synchronous; with no username the config has no accountLite.
            var config = WebIO.shared.getConfig(true);
            Assert.Equal("TW*", config.location);
            Assert.Null(config.accountLite);

            App.account.username = "amy01";
            App.account.md5secret = await Register("amy01", "secret1");
            Assert.Equal(App.account.md5secret, WebIO.shared.getConfig(true).accountLite.md5secret);

            // A secret that does not match the account gives no accountLite.
            App.account.md5secret = "not-its-secret";
            Assert.Null(WebIO.shared.getConfig(true).accountLite);

            // Nothing listens on port 1, so a failed request makes getConfig return null.
            Config.domain = "http://127.0.0.1:1";
            Assert.Null(WebIO.shared.getConfig(true));
        }
    }
}
