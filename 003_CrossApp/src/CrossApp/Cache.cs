/*
 * Downloads an episode's files one at a time into local storage and tracks progress in public
 * fields that are saved with the account. Redownload resets the state, makes a new cancellation
 * token and starts a background run that first waits for the previous run. Download streams each
 * URL to disk, updates percent and totalSize, and on success or failure schedules App.SaveAccount
 * on the main thread. Cancel trips the token and sets percent to -99, and a cancelled run returns
 * without touching the final state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CrossApp
{
    // an episode downloaded for offline watching: file i of the video goes to LocalIO.GetDir(1, code_chapter_i)
    public class Cache
    {
        /// <summary>
        /// One client is shared by every cache instance.
        /// </summary>
        static readonly HttpClient http = new HttpClient();

        public string code = "", title = "", img = "", _epName = "";
        public int chapter;
        public List<string> urls = new List<string>();
        public string quality;              // may carry "headers=Name: value|..." for the requests
        public bool isFinished, isPause;
        public double percent = -1;         // negative while preparing, -99 once cancelled
        public int totalSeq;                // number of files, 999 after a failure
        public long totalSize;              // bytes

        /// <summary>
        /// Replaced on each Redownload and cleared by Cancel.
        /// </summary>
        CancellationTokenSource cts;
        /// <summary>
        /// The latest run, which the next Redownload awaits before it starts its own.
        /// </summary>
        Task task;
        int downloads;                      // files begun by this run of the app

        /// <summary>
        /// A cancelled cache at -99 is also below zero, so it likewise comes back as 0.
        /// </summary>
        [OnDeserialized]
        void OnLoaded(StreamingContext context)
        {
            // a download cut by the app's end is no longer running: it waits for Redownload
            if (!isFinished && percent < 0) percent = 0;
        }

        public int GetDownloadsCount()
        {
            return downloads;
        }

        public string GetProgress()
        {
            // Formats with one decimal in the current culture, so the preparing value -1 reads as
            // -1.0.
            return percent.ToString("0.0");
        }

        public void Cancel()
        {
            // A finished cache keeps its files and its state.
            if (isFinished) return;
            if (cts != null) cts.Cancel();
            cts = null;
            downloads = 0;
            percent = -99;
        }

        public void Redownload()
        {
            // Cancelling the running download makes its loop stop before the new run rewrites the
            // same paths.
            if (cts != null) cts.Cancel();
            cts = new CancellationTokenSource();
            var token = cts.Token;
            isFinished = isPause = false;
            percent = -1;
            totalSize = 0;
            totalSeq = urls.Count;
            downloads = 0;
            // The previous task is captured before task is replaced, so two runs never write the
            // same files at once.
            var previous = task;
            task = Task.Run(async () =>
            {
                if (previous != null) await previous;
                await Download(token);
            });
        }

        async Task Download(CancellationToken token)
        {
            try
            {
                long done = 0;
                for (int i = 0; i < urls.Count; i++)
                {
                    // This check runs between files, and within a file the token also cancels the
                    // send and each read and write.
                    token.ThrowIfCancellationRequested();
                    downloads = i + 1;
                    var request = new HttpRequestMessage(HttpMethod.Get, urls[i]);
                    if (quality != null && quality.IndexOf("headers=") >= 0)
                    {
                        // Every "headers=" is removed and the rest is split on '|'. A piece whose
                        // colon comes after its first character becomes one header, so
                        // "headers=Referer: x|User-Agent: y" adds two.
                        foreach (var h in quality.Replace("headers=", "").Split('|'))
                        {
                            int colon = h.IndexOf(':');
                            if (colon > 0) request.Headers.TryAddWithoutValidation(h.Substring(0, colon).Trim(), h.Substring(colon + 1).Trim());
                        }
                    }
                    string path = DependencyService.Get<LocalIO>().GetDir(1, code + "_" + chapter + "_" + i);
                    // ResponseHeadersRead returns once the headers arrive, so the body streams to
                    // disk instead of being buffered in memory.
                    using (var response = await http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token))
                    {
                        response.EnsureSuccessStatusCode();
                        // A missing Content-Length counts as 0, so progress stays at the start of
                        // this file until it finishes.
                        long length = response.Content.Headers.ContentLength ?? 0;
                        totalSize = done + length;
                        if (!token.IsCancellationRequested) percent = i * 100.0 / urls.Count;
                        using (var input = await response.Content.ReadAsStreamAsync(token))
                        using (var output = File.Create(path))
                        {
                            var buffer = new byte[81920];
                            long got = 0;
                            int n;
                            while ((n = await input.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                            {
                                await output.WriteAsync(buffer, 0, n, token);
                                got += n;
                                // When more bytes arrive than announced, or none were announced,
                                // totalSize follows the bytes actually received.
                                if (got > length) totalSize = done + got;
                                // With four files, half of file index 1 gives (1 + 0.5) * 100 / 4
                                // = 37.5. Math.Min caps a file's share at 1.
                                if (!token.IsCancellationRequested)
                                    percent = (i + (length > 0 ? Math.Min(1.0, (double)got / length) : 0)) * 100.0 / urls.Count;
                            }
                            done += got;
                        }
                    }
                }
                // A cancel after the last read leaves the state set by Cancel or the next
                // Redownload, and skips the save.
                if (token.IsCancellationRequested) return;
                totalSize = done;
                percent = 100;
                isFinished = true;
            }
            catch (Exception ex)
            {
                // Cancellation arrives here as an exception, and it returns without marking a
                // failure or saving.
                if (token.IsCancellationRequested) return;
                Console.WriteLine("[ERROR]" + ex.Message);
                // 999 marks the failure, and percent stays where the download stopped, raised to 0
                // if it never began.
                totalSeq = 999;
                if (percent < 0) percent = 0;
                WebIO.shared.sendError("error=CacheDownload_" + code + "_" + chapter + "_" + ex.Message);
            }
            Device.BeginInvokeOnMainThread(() => App.SaveAccount());
        }
    }
}
