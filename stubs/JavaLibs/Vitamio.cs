// Stand-in for the Vitamio Java library (cannot be had): io.galvifen.vitamio's Vitamio, MediaPlayer and widget.VideoView
// in the in-process Java world. It decodes nothing: a source that can be read plays as time passing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using ConsolePhone;
using Java.Interop;

namespace JavaLibs.Vitamio
{
    [JavaClass("io/galvifen/vitamio/Vitamio")]
    public class Vitamio
    {
        // Nothing native to unpack here: the player is always ready.
        public static bool isInitialized(object context) => true;
    }

    // The player's rules:
    // - a local file that exists (a path or a file:// URL) or an http(s) URL whose GET answers 2xx is prepared: onPrepared;
    // - its duration is 1 second per 10 KB of the file (the answer's length), at least 1 second;
    // - started, the position advances with real time; pause holds it; seekTo moves it (kept within 0..duration) and calls
    //   onSeekComplete; reaching the duration stops it and calls onCompletion;
    // - a missing file or a failing URL calls onError(1, extra) and nothing else; extra is the HTTP status, or -1 when
    //   there is no file or no answer;
    // - an http source calls onInfo(701) (buffering starts) when it begins to load and onInfo(702) (buffering ends) once
    //   prepared; while its body downloads, onInfo(901, KB/s) and onBufferingUpdate(percent) tell the progress.
    //   A local file counts as fully buffered.
    // Every listener call runs on the phone's main thread.
    [JavaClass("io/galvifen/vitamio/MediaPlayer")]
    public class MediaPlayer
    {
        const long BytesPerSecond = 10 * 1024;
        static readonly HttpClient http = new HttpClient();
        internal object onPrepared, onCompletion, onError, onInfo, onBufferingUpdate, onSeekComplete;
        int source, tick;               // source: the current data source; tick: the current end timer
        bool prepared, playing, wantPlay, remote;
        long duration, position, since, seekWhenPrepared = -1;
        internal int Buffered;
        CancellationTokenSource load;

        public long getCurrentPosition() => playing ? Math.Min(duration, position + Environment.TickCount64 - since) : position;

        public long getDuration() => prepared ? duration : 0;

        internal bool Playing => playing;

        internal void Open(string path, IDictionary<string, string> headers)
        {
            Stop();
            int me = source;
            position = 0;
            Buffered = 0;
            remote = path != null && (path.StartsWith("http://") || path.StartsWith("https://"));
            if (remote)
            {
                Later(me, () => Call(onInfo, "onInfo", "(Lio/galvifen/vitamio/MediaPlayer;II)Z", this, 701, 0));
                load = new CancellationTokenSource();
                Load(me, path, headers, load.Token);
                return;
            }
            string file = path != null && path.StartsWith("file://") ? new Uri(path).LocalPath : path;
            Later(me, () =>
            {
                if (file != null && File.Exists(file)) { Buffered = 100; Prepared(new FileInfo(file).Length); }
                else Error(-1);
            });
        }

        async void Load(int me, string url, IDictionary<string, string> headers, CancellationToken token)
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Get, url);
                if (headers != null && headers.TryGetValue("headers", out var lines))  // "Name: value\r\n" lines
                    foreach (var line in lines.Split("\r\n", StringSplitOptions.RemoveEmptyEntries))
                        if (line.IndexOf(':') > 0)
                            request.Headers.TryAddWithoutValidation(line.Substring(0, line.IndexOf(':')).Trim(), line.Substring(line.IndexOf(':') + 1).Trim());
                using var response = await http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode) { Later(me, () => Error((int)response.StatusCode)); return; }
                long length = response.Content.Headers.ContentLength ?? -1, read = 0, started = Environment.TickCount64, told = 0;
                if (length >= 0) Later(me, () => Prepared(length));
                using var body = await response.Content.ReadAsStreamAsync(token).ConfigureAwait(false);
                var buffer = new byte[64 * 1024];
                for (int n; (n = await body.ReadAsync(buffer, token).ConfigureAwait(false)) > 0;)
                {
                    read += n;
                    if (Environment.TickCount64 - told < 500) continue;
                    told = Environment.TickCount64;
                    Loaded(me, read, length, started);
                }
                if (length < 0) { length = read; Later(me, () => Prepared(read)); }
                Loaded(me, read, length, started);
            }
            catch (OperationCanceledException) { }
            catch (Exception) { Later(me, () => Error(-1)); }
        }

        void Loaded(int me, long read, long length, long started)
        {
            int percent = length > 0 ? (int)(read * 100 / length) : 0;
            int rate = (int)(read / 1024 * 1000 / Math.Max(1, Environment.TickCount64 - started));
            Later(me, () =>
            {
                Buffered = percent;
                Call(onInfo, "onInfo", "(Lio/galvifen/vitamio/MediaPlayer;II)Z", this, 901, rate);
                Call(onBufferingUpdate, "onBufferingUpdate", "(Lio/galvifen/vitamio/MediaPlayer;I)V", this, percent);
            });
        }

        void Prepared(long size)
        {
            prepared = true;
            duration = Math.Max(1000, size * 1000 / BytesPerSecond);
            Call(onPrepared, "onPrepared", "(Lio/galvifen/vitamio/MediaPlayer;)V", this);
            if (remote) Call(onInfo, "onInfo", "(Lio/galvifen/vitamio/MediaPlayer;II)Z", this, 702, 0);
            if (seekWhenPrepared >= 0) SeekTo(seekWhenPrepared);
            if (wantPlay) Start();
        }

        void Error(int extra)
        {
            Stop();
            Call(onError, "onError", "(Lio/galvifen/vitamio/MediaPlayer;II)Z", this, 1, extra);
        }

        internal void Start()
        {
            wantPlay = true;
            if (!prepared || playing) return;
            if (position >= duration) position = 0;
            playing = true;
            since = Environment.TickCount64;
            ScheduleEnd();
        }

        internal void Pause()
        {
            wantPlay = false;
            if (!playing) return;
            position = getCurrentPosition();
            playing = false;
            tick++;
        }

        internal void SeekTo(long ms)
        {
            if (!prepared) { seekWhenPrepared = ms; return; }
            seekWhenPrepared = -1;
            position = Math.Clamp(ms, 0, duration);
            since = Environment.TickCount64;
            if (playing) ScheduleEnd();
            Later(source, () => Call(onSeekComplete, "onSeekComplete", "(Lio/galvifen/vitamio/MediaPlayer;)V", this));
        }

        // Stops and forgets the source: its pending work and callbacks are dropped.
        internal void Stop()
        {
            source++;
            tick++;
            load?.Cancel();
            load = null;
            prepared = playing = wantPlay = false;
            seekWhenPrepared = -1;
            position = 0;
        }

        void ScheduleEnd()
        {
            int me = ++tick;
            Phone.After(TimeSpan.FromMilliseconds(duration - getCurrentPosition()), () =>
            {
                if (me != tick || !playing) return;
                if (getCurrentPosition() < duration) { ScheduleEnd(); return; }
                position = duration;
                playing = wantPlay = false;
                Call(onCompletion, "onCompletion", "(Lio/galvifen/vitamio/MediaPlayer;)V", this);
            });
        }

        // Runs on the main thread, unless the source has changed meanwhile.
        void Later(int me, Action action) => Phone.Post(() => { if (me == source) action(); });

        static void Call(object listener, string name, string signature, params object[] args)
        {
            if (listener != null) JavaWorld.Call(listener, name, signature, args);
        }
    }

    [JavaClass("io/galvifen/vitamio/widget/VideoView")]
    public class VideoView
    {
        readonly MediaPlayer player = new MediaPlayer();

        /// <summary>
        /// The context is ignored in this stub, unlike Vitamio, whose VideoView is an Android view
        /// built on it.
        /// </summary>
        public VideoView(object context) { }

        public void setVideoPath(string path) => player.Open(path, null);

        public void setVideoURI(object uri) => player.Open(uri?.ToString(), null);

        public void setVideoURI(object uri, IDictionary<string, string> headers) => player.Open(uri?.ToString(), headers);

        public void start() => player.Start();

        public void pause() => player.Pause();

        public void stopPlayback() => player.Stop();

        public void seekTo(long ms) => player.SeekTo(ms);

        public bool isPlaying() => player.Playing;

        public long getCurrentPosition() => player.getCurrentPosition();

        public long getDuration() => player.getDuration();

        public int getBufferPercentage() => player.Buffered;

        // Picks how the picture fills the view; the console phone draws no picture.
        public void setVideoLayout(int layout, float aspectRatio) { }

        public void setOnPreparedListener(object listener) => player.onPrepared = listener;

        public void setOnCompletionListener(object listener) => player.onCompletion = listener;

        public void setOnErrorListener(object listener) => player.onError = listener;

        public void setOnInfoListener(object listener) => player.onInfo = listener;

        public void setOnBufferingUpdateListener(object listener) => player.onBufferingUpdate = listener;

        public void setOnSeekCompleteListener(object listener) => player.onSeekComplete = listener;
    }
}
