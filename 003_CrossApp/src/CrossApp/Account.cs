/*
 * Keeps the user's account state and keeps its favourite, history and offline-cache lists
 * consistent. Favourites and history hold trimmed Drama copies built by Entry, matched by code,
 * with the newest at index 0. Through these methods a code appears at most once in each list.
 * AddCache replaces any cache for the same code and chapter, starts its download and saves the
 * account.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CrossApp
{
    // the user's account, kept as a JSON file (App.SaveAccount) and sent to the server when signed in
    public class Account
    {
        public string account = "";         // this device's unique code
        public string username = "", password = "", md5secret = "", avatar = "";
        public string name = "";            // nickname for comments
        public string facebookId = "", facebookName = "", facebookToken = "";
        public string lastPage = "new";
        public string defaultSort = "default", defaultSortArg = "";
        public int announceRead;
        public int watchCnt, playCnt;
        public Dictionary<string, string> playRecords = new Dictionary<string, string>();
        public ObservableCollection<Drama> favourite = new ObservableCollection<Drama>();
        public ObservableCollection<Drama> history = new ObservableCollection<Drama>();
        public List<Cache> caches = new List<Cache>();

        // a light entry for the favourite and history lists: enough to show it and open its album
        static Drama Entry(Drama d, string memo)
        {
            // Only the code, title, memo and one poster are copied, so saved entries stay small.
            // The memo is the caller's text, which for history is the episode name.
            return new Drama { code = d.code, titleEx = d.titleEx, memo = memo, poster_s = SmallPoster(d) };
        }

        static Poster SmallPoster(Drama d)
        {
            // Falls back to the full poster when the small one is null or Tool.isNull rejects its
            // image. The result is still null if d.poster is null.
            return d.poster_s != null && !Tool.isNull(d.poster_s.img) ? d.poster_s : d.poster;
        }

        public bool Like_Get(Drama drama)
        {
            return drama != null && favourite.Any(d => d.code == drama.code);
        }

        public void Like_Add(Drama drama)
        {
            if (drama == null || Like_Get(drama)) return;
            // The newest favourite goes first, and the check above prevents a second entry for the
            // same code.
            favourite.Insert(0, Entry(drama, drama.memo));
        }

        public void Like_Remove(Drama drama)
        {
            if (drama == null) return;
            // ToList snapshots the matches first, because removing from the collection while
            // enumerating it would throw.
            foreach (var d in favourite.Where(d => d.code == drama.code).ToList())
                favourite.Remove(d);
        }

        public void History_Add(Drama drama, string epName)
        {
            if (drama == null) return;
            // Dropping the earlier entry and inserting at 0 moves a rewatched drama to the top,
            // carrying its latest episode name.
            foreach (var d in history.Where(d => d.code == drama.code).ToList())
                history.Remove(d);
            history.Insert(0, Entry(drama, epName));
        }

        public Cache GetCache(string code, int chapter)
        {
            // Returns null when nothing matches, and AddCache relies on that to decide whether to
            // replace.
            return caches.FirstOrDefault(c => c.code == code && c.chapter == chapter);
        }

        // starts downloading every file of the video; an earlier cache of the same episode is replaced
        public void AddCache(Video video, Drama drama, string code, int chapter, int source, int hd, string epName)
        {
            var old = GetCache(code, chapter);
            if (old != null)
            {
                // The old download's token is cancelled before it leaves the list, so it stops
                // writing files.
                old.Cancel();
                caches.Remove(old);
            }
            var poster = SmallPoster(drama);
            var cache = new Cache
            {
                code = code,
                chapter = chapter,
                title = drama.titleEx,
                img = poster == null ? "" : poster.img,
                _epName = epName,
                quality = video.quality,
                urls = video.files.Select(f => f.furl).ToList()
            };
            caches.Add(cache);
            // Redownload works on a background task, so the account is saved straight away with
            // the new cache still preparing.
            cache.Redownload();
            App.SaveAccount();
        }
    }
}
