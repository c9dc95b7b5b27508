/*
 * Platform services that shared code reaches through DependencyService: files and cache, device
 * ID, sharing, browser, player and full-screen ads.
 */
namespace CrossApp
{
    public interface LocalIO
    {
        void SendEmail(string title, string message, string receiver);
        void ShareLink(string message);
        void CloseApp();
        string GetDir(int id = 1, string filename = "");
        void StartPlayer();
        void OpenWebBrowser(string url);
        int GetConnectionType();
        void FileSave(string filename, string text);
        string FileLoad(string filename);
        string GetUniCode();
        string GetCache(string sign);
        /// <summary>
        /// WebIO caches the server config here with expireSec 120.
        /// </summary>
        void SetCache(string sign, string _content, double expireSec = -1);
        void PreloadFullScreenAd(bool isShowNow);
        void OpenFullScreenAd();
    }
}
