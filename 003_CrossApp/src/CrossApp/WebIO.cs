using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace CrossApp
{
    // the app's calls to its server (Config.domain + "/v1/...")
    public class WebIO : syderia.IWebIO
    {
        public static WebIO shared = new WebIO();

        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        const string NoServer = "無法連接至伺服器，請稍後重試。";

        static string Url(string path, params object[] query)
        {
            var url = new StringBuilder(Config.domain + "/v1/" + path);
            for (int i = 0; i + 1 < query.Length; i += 2)
                url.Append(i == 0 ? "?" : "&").Append(query[i]).Append("=").Append(Uri.EscapeDataString(Convert.ToString(query[i + 1]) ?? ""));
            return url.ToString();
        }

        static string Device() { return App.account == null ? "" : App.account.account; }

        static HttpContent Json(object o) { return new StringContent(JsonConvert.SerializeObject(o), Encoding.UTF8, "application/json"); }

        // the answer's text, also for a refusal (an error status) when anyStatus; null when the server cannot be reached
        static async Task<string> Call(string url, HttpContent content = null, bool anyStatus = false)
        {
            try
            {
                using (var request = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = content })
                using (var response = await http.SendAsync(request))
                {
                    if (!response.IsSuccessStatusCode && !anyStatus) return null;
                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[WebIO]" + ex.Message);
                return null;
            }
        }

        static async Task<RESULT> CallResult(string url, HttpContent content)
        {
            string text = await Call(url, content);
            try
            {
                if (text != null) return JsonConvert.DeserializeObject<RESULT>(text);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[WebIO]" + ex.Message);
            }
            return new RESULT { cmd = "ERROR", args = NoServer };
        }

        // synchronous, as Root calls it at start; null when the server cannot be reached.
        // Without needUpdate a config kept for a few minutes may serve.
        public AppConfig getConfig(bool needUpdate = false)
        {
            var io = DependencyService.Get<LocalIO>();
            var account = App.account ?? new Account();
            string sign = "config_" + account.account + "_" + account.username + "_" + account.md5secret;
            string text = needUpdate || io == null ? null : io.GetCache(sign);
            try
            {
                if (text == null)
                {
                    var url = Url("config", "account", account.account, "username", account.username, "md5secret", account.md5secret);
                    using (var response = http.Send(new HttpRequestMessage(HttpMethod.Get, url)))
                    {
                        if (!response.IsSuccessStatusCode) return null;
                        text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                    }
                    if (io != null) io.SetCache(sign, text, 120);
                }
                return JsonConvert.DeserializeObject<AppConfig>(text);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[getConfig]" + ex.Message);
                return null;
            }
        }

        // sort: new, name (arg: the key; null when nothing matches), or any other for all albums; null when the server cannot be reached
        public async Task<List<Drama>> getList(string sort, string arg)
        {
            string text = await Call(Url("list", "sort", sort, "arg", arg));
            return text == null ? null : JsonConvert.DeserializeObject<List<Drama>>(text);
        }

        public async Task<Drama> getAlbum(string code)
        {
            string text = await Call(Url("album", "code", code));
            return text == null ? null : JsonConvert.DeserializeObject<Drama>(text);
        }

        // a scripted source's file list, one address a line; null for any other source
        public async Task<Video> getVideoScript(string code, int chapter, int source, int hd, int part)
        {
            string text = await Call(Url("script", "code", code, "chapter", chapter, "source", source, "hd", hd, "part", part));
            if (Tool.isNull(text)) return null;
            var video = new Video();
            foreach (var line in text.Split('\n').Select(l => l.Trim()).Where(l => l != ""))
                video.files.Add(new VideoFile { seq = part + video.files.Count, furl = line });
            return video;
        }

        // null when refused: the server's message (a navigation command) goes to App.errorMessage
        public async Task<Video> getVideo(string code, int chapter, int source, int hd, int part)
        {
            string text = await Call(Url("video", "code", code, "chapter", chapter, "source", source, "hd", hd, "part", part), null, true);
            try
            {
                var answer = text == null ? null : JObject.Parse(text);
                if (answer == null) return null;
                if (answer["cmd"] != null)
                {
                    App.errorMessage = (string)answer["args"] ?? "";
                    return null;
                }
                return answer.ToObject<Video>();
            }
            catch (Exception ex)
            {
                Console.WriteLine("[getVideo]" + ex.Message);
                return null;
            }
        }

        public async Task<string> Report(Error error)
        {
            return await Call(Url("report", "account", Device()), Json(error)) ?? NoServer;
        }

        public async Task sendError(string text)
        {
            try
            {
                await Call(Url("error", "account", Device()), new StringContent(text ?? "", Encoding.UTF8, "text/plain"));
            }
            catch (Exception ex)
            {
                Console.WriteLine("[sendError]" + ex.Message);
            }
        }

        public Task<RESULT> postComment(Comment comment)
        {
            return CallResult(Url("comment"), Json(comment));
        }

        // like: 1 for 讚, 0 for 爛; the server's message
        public async Task<string> postLike(string id, int like)
        {
            return await Call(Url("like", "id", id, "like", like), new StringContent("")) ?? NoServer;
        }

        // OK: args = the md5secret
        public Task<RESULT> register(Account account)
        {
            return CallResult(Url("register"), Json(account));
        }

        // OK: args = the account as the server keeps it (JSON)
        public Task<RESULT> login(string username, string password)
        {
            return CallResult(Url("login"), new FormUrlEncodedContent(new Dictionary<string, string> { { "username", username }, { "password", password } }));
        }

        // keeps a signed-in account (its favourites) on the server
        public Task<RESULT> syncAccount(Account account)
        {
            return CallResult(Url("account"), Json(account));
        }

        // OK: args = the avatar's name under config.avatarDomain
        public async Task<RESULT> UploadAvatar(string username, string avatar)
        {
            MultipartFormDataContent form;
            try
            {
                form = new MultipartFormDataContent
                {
                    { new StringContent(username ?? ""), "username" },
                    { new StringContent(App.account == null ? "" : App.account.md5secret), "md5secret" },
                    { new ByteArrayContent(File.ReadAllBytes(avatar)), "file", Path.GetFileName(avatar) }
                };
            }
            catch (Exception ex)
            {
                return new RESULT { cmd = "ERROR", args = ex.Message };
            }
            return await CallResult(Url("avatar"), form);
        }

        // this account's ID and points ("~" once it has promoted a friend); "" when unknown
        public async Task<string> getID()
        {
            return await Call(Url("id", "account", Device())) ?? "";
        }

        // gives a friend's ID a point; the answer holds "OK" when counted
        public async Task<string> Promote(string id)
        {
            return await Call(Url("promote", "account", Device(), "id", id), new StringContent("")) ?? NoServer;
        }
    }
}
