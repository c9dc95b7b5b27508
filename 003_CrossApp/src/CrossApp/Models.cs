using System.Collections.Generic;
using Realms;

namespace CrossApp
{
    // an album: a list item, the album page (with episodes and comments), a favourite or history entry
    public class Drama
    {
        /// <summary>
        /// memo holds the episode name in history entries and the album's own memo in favourites.
        /// </summary>
        public string code = "", titleEx = "", memo = "", desc = "", banner = "", updateString = "", tags = "";
        /// <summary>
        /// poster_s is the small poster; Account uses poster instead when poster_s has no image.
        /// </summary>
        public Poster poster = new Poster(), poster_s = new Poster();
        public int maxEps, clickTotalCnt;
        public double updateTime;
        public List<Episode> eps = new List<Episode>();
        public List<Comment> comments = new List<Comment>();
    }

    public class Poster
    {
        public string img = "";
        public double w, h;
    }

    public class Episode
    {
        public string epName = "";
        public List<EpSource> epSources = new List<EpSource>();
    }

    public class EpSource
    {
        public string siteName = "";
    }

    public class Comment
    {
        public string id = "", parent = "", code = "", author = "", content = "", avatar = "", date = "";
        public bool isRegister;
        public int like, dislike;
        public List<Comment> replys = new List<Comment>();
    }

    // a report of a bad source
    public class Error
    {
        public string issue = "", titleEx = "", code = "";
        public int ep;
    }

    public class RESULT
    {
        public string cmd = "", args = "";
    }

    public class Video
    {
        public List<VideoFile> files = new List<VideoFile>();
        /// <summary>
        /// Copied into Cache.quality, where a "headers=" part supplies the headers of each file
        /// request.
        /// </summary>
        public string quality = "";
    }

    public class VideoFile
    {
        /// <summary>
        /// Cache ignores seq: files are fetched and numbered by their order in Video.files.
        /// </summary>
        public int seq;
        /// <summary>
        /// Each furl becomes one entry of Cache.urls, downloaded in list order.
        /// </summary>
        public string furl;
    }

    // App.config: what the server tells the app at start
    public class AppConfig
    {
        public string location = "", announcePage = "", avatarDomain = "", verNow = "", shareLink = "", serverAnnounce = "";
        public int cacheCnt, serverAnnounceNum;
        public AccountLite accountLite;
        public List<AdBannerConfig> adBannerGroup = new List<AdBannerConfig>();
        public List<AdInterstitialConfig> adInitInterstitialGroup = new List<AdInterstitialConfig>();
    }

    // the signed-in account as the server sees it (times in Unix seconds)
    public class AccountLite
    {
        public string md5secret = "";
        public double vipExpireTime, cacheExpireTime;
    }

    public class AdInterstitialConfig
    {
        public string sdk = "", id = "";
    }

    // a banner network of the config; its ad view is made where the banners are
    public partial class AdBannerConfig
    {
        public string sdk = "", id = "";
    }

    // a row of the catalogue: Config.Columns albums from index i
    public class ListRow
    {
        public int i;
        public List<Drama> albums = new List<Drama>();
    }

    // a text kept by LocalIO.SetCache under the hash of its sign, until expireTime (-1: always)
    public class FileCache : RealmObject
    {
        [PrimaryKey]
        public string hash { get; set; }
        public string content { get; set; }
        public double expireTime { get; set; }
    }
}
