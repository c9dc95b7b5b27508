// Stand-in for the D5 backend (the app's Config.domain server, not available here): an ASP.NET Core minimal API
// on 127.0.0.1 serving the routes WebIO calls, with its catalogue from catalogue.json and its state in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace D5Server
{
    public class Backend
    {
        class User { public string name, password, md5secret, avatar = ""; public double vipExpireTime; public JObject account; }
        class Device { public string id, promoted = ""; public int points; public double cacheExpireTime; }

        // options, from the settings at start: config location (NA / update / * for offline caching), the ad groups
        // as "sdk:id,sdk:id" ("none" for no ads), the newest app version, the user names that register as VIP
        public string Location = Setting("D5_LOCATION", "TW*"), AdInterstitials = Setting("D5_AD_INTERSTITIALS", "dorlator:d5-interstitial,admob:d5-admob-interstitial"),
            AdBanners = Setting("D5_AD_BANNERS", "dorlator:d5-banner"), VerNow = Setting("D5_VER_NOW", "1.0"), VipUsers = Setting("D5_VIP", "");
        // the pace the video files are sent at, in KB/s (0: at once)
        public int FileRate = int.Parse(Setting("D5_FILE_RATE", "0"));
        public readonly List<string> Reports = new List<string>(), Errors = new List<string>();
        // the home list's own rows from the data file (code "nav=COMMAND", titleEx, memo, banner, updateTime): a test may add some
        public JArray News;
        public string Url { get; private set; }

        readonly object gate = new object();
        readonly List<JObject> dramas = new List<JObject>();
        readonly Dictionary<string, User> users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
        readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        JObject texts;
        string folder;
        int seq;
        WebApplication app;

        public static void Main()
        {
            var backend = Start(int.Parse(Setting("D5_PORT", "5080")), true);
            Console.WriteLine("D5 backend stand-in on " + backend.Url + " (Ctrl+C ends it)");
            backend.app.WaitForShutdown();
            backend.Stop();
        }

        // port 0 takes a free port: Url tells which
        public static Backend Start(int port, bool ownProcess = false)
        {
            var b = new Backend();
            b.folder = Path.Combine(Path.GetTempPath(), "d5-backend-" + Guid.NewGuid().ToString("N"));
            b.Load(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "catalogue.json")));
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
            if (!ownProcess) builder.Services.AddSingleton<IHostLifetime, Hosted>();  // leave Ctrl+C and signals to the host program
            b.app = builder.Build();
            b.Map();
            b.app.Start();
            b.Url = b.app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First().TrimEnd('/') + "/";
            return b;
        }

        public void Stop()
        {
            app.StopAsync().Wait();
            ((IDisposable)app).Dispose();
            try { if (Directory.Exists(folder)) Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// The default console lifetime hooks Ctrl+C and process signals and stops the application
        /// when they come. Both calls here do nothing, so a backend started this way ends only
        /// through Stop.
        /// </summary>
        class Hosted : IHostLifetime
        {
            public Task WaitForStartAsync(CancellationToken token) => Task.CompletedTask;
            public Task StopAsync(CancellationToken token) => Task.CompletedTask;
        }

        static string Setting(string name, string fallback)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        static double Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        // the catalogue's compact albums grow their episodes, posters and comment ids; every part's video file is made here
        void Load(string json)
        {
            var data = JObject.Parse(json);
            texts = (JObject)data["config"];
            News = (JArray)data["news"];
            foreach (JObject d in data["dramas"])
            {
                string code = (string)d["code"];
                int count = (int)d["epCount"], parts = (int)d["parts"];
                foreach (var (key, img) in new[] { ("poster", code + ".jpg"), ("poster_s", code + "_s.jpg") })
                    d[key] = new JObject { ["img"] = "img/" + img, ["w"] = d[key][0], ["h"] = d[key][1] };
                d["maxEps"] = count;
                d["updateString"] = "更新至第" + count + "集";
                d["eps"] = new JArray(Enumerable.Range(1, count).Select(e => new JObject
                {
                    ["epName"] = "第" + e + "集",
                    ["epSources"] = new JArray(d["sources"].Select(s => new JObject { ["siteName"] = s["siteName"] }))
                }));
                if (d["comments"] == null) d["comments"] = new JArray();
                foreach (JObject c in d["comments"])
                {
                    c["id"] = "c" + ++seq;
                    if (c["replys"] == null) c["replys"] = new JArray();
                    foreach (JObject r in c["replys"]) { r["id"] = "c" + ++seq; r["parent"] = c["id"]; }
                }
                dramas.Add(d);
                for (int e = 0; e < count; e++)
                    for (int p = 0; p < parts; p++)
                    {
                        var bytes = new byte[20480 + code.Sum(ch => ch) * 37 % 16384 + e * 1024];
                        new Random(code.Sum(ch => ch) + e * 7 + p).NextBytes(bytes);
                        Encoding.ASCII.GetBytes("D5 " + code + " " + e + " " + p + "\n").CopyTo(bytes, 0);
                        files[code + "_" + e + "_" + p + ".mp4"] = bytes;
                    }
            }
        }

        void Map()
        {
            Route("GET", "/v1/config", Config);
            Route("GET", "/v1/list", List);
            Route("GET", "/v1/album", (c, _) => Album(c.Request.Query["code"]) is JObject d ? Json(Out(d, Base(c), true)) : Json(null, 404));
            Route("GET", "/v1/script", (c, _) => Play(c, true));
            Route("GET", "/v1/video", (c, _) => Play(c, false));
            Route("GET", "/v1/file/{name}", (c, _) => files.TryGetValue((string)c.Request.RouteValues["name"], out var bytes) ? (FileRate > 0 ? Slowly(c, bytes) : Results.Bytes(bytes, "video/mp4", enableRangeProcessing: true)) : Results.NotFound());
            Route("GET", "/v1/avatar/{name}", AvatarFile);
            Route("POST", "/v1/report", Report);
            Route("POST", "/v1/error", (c, body) => { Errors.Add(c.Request.Query["account"] + " " + body); return Text("OK"); });
            Route("POST", "/v1/comment", Comment);
            Route("POST", "/v1/like", Like);
            Route("POST", "/v1/register", Register);
            Route("POST", "/v1/login", Login);
            Route("POST", "/v1/account", Sync);
            Route("POST", "/v1/avatar", Avatar);
            Route("GET", "/v1/id", Id);
            Route("POST", "/v1/promote", Promote);
        }

        // every request: its body (or form) read first, then handled under the state's lock
        void Route(string method, string path, Func<HttpContext, string, IResult> handle)
        {
            app.MapMethods(path, new[] { method }, async (HttpContext c) =>
            {
                string body = "";
                if (c.Request.HasFormContentType) await c.Request.ReadFormAsync();
                else body = await new StreamReader(c.Request.Body).ReadToEndAsync();
                lock (gate) return handle(c, body);
            });
        }

        static IResult Json(object o, int status = 200) => Results.Text(o == null ? "null" : JsonConvert.SerializeObject(o), "application/json", Encoding.UTF8, status);
        static IResult Result(string cmd, string args, int status = 200) => Json(new JObject { ["cmd"] = cmd, ["args"] = args }, status);
        static IResult Text(string text) => Results.Text(text, "text/plain", Encoding.UTF8);
        static string Base(HttpContext c) => c.Request.Scheme + "://" + c.Request.Host + "/";
        static int Int(string text) => int.TryParse(text, out int n) ? n : -1;

        JObject Album(string code) => dramas.FirstOrDefault(d => (string)d["code"] == code);
        User SignedIn(string name, string secret) => name != null && users.TryGetValue(name, out var u) && secret == u.md5secret ? u : null;

        Device DeviceOf(string account)
        {
            if (!devices.TryGetValue(account, out var d)) devices[account] = d = new Device { id = (1001 + devices.Count).ToString() };
            return d;
        }

        // an album as the app gets it: image paths made whole, the catalogue's own fields left out (and, in lists, episodes and comments)
        static JObject Out(JObject d, string root, bool album)
        {
            var o = (JObject)d.DeepClone();
            foreach (var key in album ? new[] { "sources", "epCount", "parts" } : new[] { "sources", "epCount", "parts", "eps", "comments" }) o.Remove(key);
            if (o["banner"] != null) o["banner"] = root + o["banner"];
            foreach (var key in new[] { "poster", "poster_s" })
                if (o[key] != null) o[key]["img"] = root + o[key]["img"];
            return o;
        }

        IResult Config(HttpContext c, string body)
        {
            var q = c.Request.Query;
            string root = Base(c);
            var o = new JObject
            {
                ["location"] = Location, ["verNow"] = VerNow, ["avatarDomain"] = root + "v1/avatar/",
                ["announcePage"] = root + texts["announcePage"], ["shareLink"] = root + texts["shareLink"], ["cacheCnt"] = texts["cacheCnt"],
                ["serverAnnounce"] = texts["serverAnnounce"], ["serverAnnounceNum"] = texts["serverAnnounceNum"],
                ["adInitInterstitialGroup"] = Ads(AdInterstitials), ["adBannerGroup"] = Ads(AdBanners)
            };
            var user = SignedIn(q["username"], q["md5secret"]);
            double cache = devices.TryGetValue(q["account"].ToString(), out var device) ? device.cacheExpireTime : 0;
            if (user != null || cache > Now())
                o["accountLite"] = new JObject { ["md5secret"] = user?.md5secret ?? "", ["vipExpireTime"] = user?.vipExpireTime ?? 0, ["cacheExpireTime"] = cache };
            return Json(o);
        }

        static JArray Ads(string group) => new JArray(group.Split(',').Where(a => a.Contains(':'))
            .Select(a => new JObject { ["sdk"] = a.Split(':')[0].Trim(), ["id"] = a.Split(':')[1].Trim() }));

        // new: the home rows (with a banner) by update time; name: a search (null when nothing matches); else all, by update time or play count
        IResult List(HttpContext c, string body)
        {
            string sort = c.Request.Query["sort"], key = c.Request.Query["arg"].ToString().Trim();
            IEnumerable<JObject> found;
            if (sort == "new") found = News.Cast<JObject>().Concat(dramas.Where(d => d["banner"] != null)).OrderByDescending(d => (double)d["updateTime"]);
            else if (sort == "name") found = dramas.Where(d => key != "" && ((string)d["titleEx"]).IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0);
            else if (sort == "updateTime") found = dramas.OrderByDescending(d => (double)d["updateTime"]);
            else found = dramas.OrderByDescending(d => (int)d["clickTotalCnt"]);
            var list = found.Select(d => Out(d, Base(c), false)).ToList();
            return Json(sort == "name" && list.Count == 0 ? null : list);
        }

        // a source's files (from part on): as a plain list for a scripted source, as a Video for any other; a refused source answers its message
        IResult Play(HttpContext c, bool script)
        {
            var q = c.Request.Query;
            var d = Album(q["code"]);
            int ep = Int(q["chapter"]), src = Int(q["source"]);
            var source = d != null && ep >= 0 && ep < (int)d["epCount"] && src >= 0 && src < d["sources"].Count() ? d["sources"][src] : null;
            if (source == null || (script && source["script"] == null)) return script ? Results.NotFound() : Result("ERROR", "", 404);
            if (source["refuse"] != null) return Result("ERROR", (string)source["refuse"], 403);
            int parts = (int)d["parts"], part = Math.Clamp(Int(q["part"]), 0, parts - 1);
            d["clickTotalCnt"] = (int)d["clickTotalCnt"] + 1;
            var urls = Enumerable.Range(part, parts - part).Select(p => Base(c) + "v1/file/" + (source["gone"] != null ? "gone_" : "") + d["code"] + "_" + ep + "_" + p + ".mp4").ToList();
            if (script) return Text(string.Join("\n", urls));
            return Json(new { files = urls.Select((u, i) => new { seq = part + i, furl = u }), quality = q["hd"] == "2" ? "HD" : "SD" });
        }

        // a file sent at FileRate KB/s, a tenth of a second's worth at a time
        IResult Slowly(HttpContext c, byte[] bytes)
        {
            int step = Math.Max(1, FileRate * 1024 / 10);
            c.Response.ContentLength = bytes.Length;
            return Results.Stream(async s =>
            {
                for (int i = 0; i < bytes.Length; i += step)
                {
                    await s.WriteAsync(bytes.AsMemory(i, Math.Min(step, bytes.Length - i)), c.RequestAborted);
                    await s.FlushAsync(c.RequestAborted);
                    await Task.Delay(100, c.RequestAborted);
                }
            }, "video/mp4");
        }

        IResult Report(HttpContext c, string body)
        {
            var e = JObject.Parse(body);
            if (Album((string)e["code"]) == null) return Text("找不到這部作品。");
            Reports.Add(c.Request.Query["account"] + " " + e["code"] + " " + e["ep"] + " " + e["issue"]);
            return Text("已收到，客服會盡快處理。");
        }

        IResult Comment(HttpContext c, string body)
        {
            var cm = JObject.Parse(body);
            var d = Album((string)cm["code"]);
            string author = ((string)cm["author"] ?? "").Trim(), content = ((string)cm["content"] ?? "").Trim(), parent = (string)cm["parent"] ?? "";
            if (d == null) return Result("ERROR", "找不到這部作品。");
            if (author == "" || content == "") return Result("ERROR", "沒有輸入資料，請重新嘗試。");
            var top = d["comments"].FirstOrDefault(x => (string)x["id"] == parent);
            if (parent != "" && top == null) return Result("ERROR", "找不到要回覆的評論。");
            var n = new JObject
            {
                ["id"] = "c" + ++seq, ["parent"] = parent, ["code"] = d["code"], ["author"] = author, ["content"] = content,
                ["avatar"] = (string)cm["avatar"] ?? "", ["isRegister"] = (bool?)cm["isRegister"] ?? false,
                ["date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), ["like"] = 0, ["dislike"] = 0
            };
            if (top == null) n["replys"] = new JArray();
            ((JArray)(top == null ? d["comments"] : top["replys"])).Add(n);
            return Result("OK", (string)n["id"]);
        }

        IResult Like(HttpContext c, string body)
        {
            string id = c.Request.Query["id"], key = c.Request.Query["like"] == "1" ? "like" : "dislike";
            var cm = dramas.SelectMany(d => d["comments"]).SelectMany(x => x["replys"].Prepend(x)).FirstOrDefault(x => (string)x["id"] == id);
            if (cm == null) return Text("找不到這則評論。");
            cm[key] = ((int?)cm[key] ?? 0) + 1;
            return Text(key == "like" ? "已讚，謝謝你的評價。" : "已爛，謝謝你的評價。");
        }

        IResult Register(HttpContext c, string body)
        {
            var a = JObject.Parse(body);
            string name = (string)a["username"] ?? "", password = (string)a["password"] ?? "";
            if (!Regex.IsMatch(name, "^[a-zA-Z0-9]{3,12}$") || !Regex.IsMatch(password, "^[a-zA-Z0-9]{6,12}$"))
                return Result("ERROR", "用戶名必須是 3 至 12 位、密碼 6 至 12 位的英數單字。");
            if (users.ContainsKey(name)) return Result("ERROR", "用戶名 " + name + " 已被註冊，請換一個。");
            var secret = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(name + ":" + password + ":" + Guid.NewGuid()))).ToLowerInvariant();
            bool vip = VipUsers.Split(',').Contains(name, StringComparer.OrdinalIgnoreCase);
            users[name] = new User { name = name, password = password, md5secret = secret, vipExpireTime = vip ? Now() + 30 * 86400 : 0, account = a };
            return Result("OK", secret);
        }

        // OK: the account as last kept (its favourites), with its name, password, secret and avatar
        IResult Login(HttpContext c, string body)
        {
            string name = c.Request.Form["username"], password = c.Request.Form["password"];
            if (name == null || !users.TryGetValue(name, out var u)) return Result("ERROR", "沒有這個用戶名，請先註冊。");
            if (u.password != password) return Result("ERROR", "密碼錯誤，請重新輸入。");
            var a = (JObject)u.account.DeepClone();
            a["username"] = u.name; a["password"] = u.password; a["md5secret"] = u.md5secret; a["avatar"] = u.avatar;
            return Result("OK", a.ToString(Formatting.None));
        }

        IResult Sync(HttpContext c, string body)
        {
            var a = JObject.Parse(body);
            var u = SignedIn((string)a["username"], (string)a["md5secret"]);
            if (u == null) return Result("ERROR", "請重新登入帳號。");
            u.account = a;
            return Result("OK", "");
        }

        IResult Avatar(HttpContext c, string body)
        {
            var form = c.Request.Form;
            var u = SignedIn(form["username"], form["md5secret"]);
            var file = form.Files.GetFile("file");
            if (u == null) return Result("ERROR", "請先登入帳號。");
            if (file == null || file.Length == 0) return Result("ERROR", "沒有收到圖片。");
            string ext = Path.GetExtension(file.FileName).ToLowerInvariant();
            u.avatar = u.name.ToLowerInvariant() + (ext == ".png" ? ".png" : ".jpg");
            using (var s = File.Create(Path.Combine(Directory.CreateDirectory(folder).FullName, u.avatar))) file.CopyTo(s);
            return Result("OK", u.avatar);
        }

        IResult AvatarFile(HttpContext c, string body)
        {
            var path = Path.Combine(folder, Path.GetFileName((string)c.Request.RouteValues["name"]));
            return File.Exists(path) ? Results.File(path, path.EndsWith(".png") ? "image/png" : "image/jpeg") : Results.NotFound();
        }

        // an ID per account (the device's code) with its points; "~" marks one that has already promoted a friend
        IResult Id(HttpContext c, string body)
        {
            string account = c.Request.Query["account"];
            if (string.IsNullOrEmpty(account)) return Text("");
            var d = DeviceOf(account);
            return Text("你的ID：" + d.id + "　點數：" + d.points + (d.promoted != "" ? "　已加過好友~" : ""));
        }

        // a friend's ID gets a point (once per account); three points give the friend 60 days of unlimited caching
        IResult Promote(HttpContext c, string body)
        {
            string account = c.Request.Query["account"], id = c.Request.Query["id"].ToString().Trim();
            if (string.IsNullOrEmpty(account)) return Text("無法獲取ID，請稍後重試。");
            var me = DeviceOf(account);
            var friend = devices.Values.FirstOrDefault(d => d.id == id);
            if (me.promoted != "") return Text("你已加過一次好友~");
            if (friend == null) return Text("找不到這個ID，請確認後再輸入。");
            if (friend == me) return Text("不能輸入自己的ID。");
            me.promoted = id;
            if (++friend.points >= 3)
            {
                friend.points = 0;
                friend.cacheExpireTime = Math.Max(Now(), friend.cacheExpireTime) + 60 * 86400;
            }
            return Text("OK，已為好友 " + id + " 加上一點。");
        }
    }
}
