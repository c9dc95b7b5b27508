// Stand-in for the Android device (not available here): the console phone. One main thread runs all UI work;
// standard input gives touch, keys and answers to prompts; standard output shows the screen, toasts and prompts.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ConsolePhone
{
    // Something the phone shows: a Forms view, page or popup, an Android view.
    public interface IElement
    {
        bool Shown { get; }
        string Text { get; }
        IEnumerable<IElement> Children { get; }
        bool Tap();
    }

    public interface IEditable : IElement
    {
        string Placeholder { get; }
        void Enter(string value);
    }

    public interface IListRow : IElement { }

    public static class Phone
    {
        public static TextWriter Out = Console.Out;
        public static Func<IElement> Screen;
        public static Action Back;
        public static int ScreenWidth, ScreenHeight;

        static readonly object printLock = new object();
        static BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Thread mainThread;
        static MainContext context;
        static readonly HashSet<object> requests = new HashSet<object>();  // network requests the main thread waits on
        static bool exited;
        static readonly Queue<(TaskCompletionSource<string> answer, IList<string> choices)> prompts = new Queue<(TaskCompletionSource<string>, IList<string>)>();

        static Phone()
        {
            DiagnosticListener.AllListeners.Subscribe(new NetworkWatch());
            var size = Setting("PHONE_SCREEN", "360x640").Split('x');
            ScreenWidth = int.Parse(size[0]);
            ScreenHeight = int.Parse(size[1]);
        }

        public static string Setting(string name, string fallback)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        public static string StorageFolder => Directory.CreateDirectory(Path.GetFullPath(Setting("PHONE_STORAGE", "phone-storage"))).FullName;

        public static string AppFolder => Directory.CreateDirectory(Path.Combine(StorageFolder, "Android", "data", "app")).FullName;

        public static bool OnMainThread => Thread.CurrentThread == mainThread;

        public static void Print(string line)
        {
            lock (printLock) { Out.WriteLine(line); Out.Flush(); }
        }

        public static void Post(Action action) => Add(work, action);

        static void Add(BlockingCollection<Action> queue, Action action)
        {
            if (!queue.IsAddingCompleted) try { queue.Add(action); } catch (InvalidOperationException) { }
        }

        public static IDisposable After(TimeSpan due, Action action)
        {
            var queue = work;
            Timer timer = null;
            timer = new Timer(_ => { timer.Dispose(); if (queue == work) Post(action); }, null, Timeout.Infinite, Timeout.Infinite);
            timer.Change(due < TimeSpan.Zero ? TimeSpan.Zero : due, Timeout.InfiniteTimeSpan);
            return timer;
        }

        public static Task<string> Ask(string title, IList<string> choices)
        {
            var answer = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            Print("? " + title);
            if (choices == null) Print("  (type the answer)");
            else for (int i = 0; i < choices.Count; i++) Print("  " + (i + 1) + ") " + choices[i]);
            lock (prompts) prompts.Enqueue((answer, choices));
            return answer.Task;
        }

        public static void Exit() => exited = true;

        public static void Run(TextReader input, Action start)
        {
            work = new BlockingCollection<Action>();
            exited = false;
            lock (prompts) prompts.Clear();
            lock (requests) requests.Clear();
            mainThread = Thread.CurrentThread;
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context = new MainContext(work));
            var lines = new BlockingCollection<string>();
            var reader = new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true };
            reader.Start();
            try
            {
                Post(start);
                Settle(15);  // the start may take a while the first time
                while (!exited)
                {
                    Settle(4);
                    if (exited) break;
                    string line;
                    if (!lines.TryTake(out line, 50)) { if (lines.IsCompleted) break; continue; }
                    Print("> " + line);
                    if (!Answer(line)) Command(line.Trim());
                }
                AnswerAll();
            }
            finally
            {
                work.CompleteAdding();
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        // Runs posted work until the phone is quiet: nothing queued and no async work pending (a prompt waits for input).
        static void Settle(double seconds)
        {
            var quietSince = DateTime.UtcNow;
            var limit = DateTime.UtcNow.AddSeconds(seconds);
            while (!exited && DateTime.UtcNow < limit)
            {
                // the limit counts idle time only: a slow start (or a busy machine) does not cut the wait short
                if (work.TryTake(out var action, 20)) { var began = DateTime.UtcNow; Do(action); quietSince = DateTime.UtcNow; limit += quietSince - began; continue; }
                bool waiting; lock (prompts) waiting = prompts.Count > 0;
                bool busy; lock (requests) busy = requests.Count > 0;
                if ((context.running <= 0 && !busy || waiting) && DateTime.UtcNow - quietSince > TimeSpan.FromMilliseconds(100)) return;
            }
        }

        static void Pump(TimeSpan time)
        {
            var end = DateTime.UtcNow + time;
            while (!exited && DateTime.UtcNow < end)
                if (work.TryTake(out var action, 20)) Do(action);
        }

        static void Do(Action action)
        {
            try { action(); }
            catch (Exception e) { Print("! " + e.GetType().Name + ": " + e.Message); }
        }

        static bool Answer(string line)
        {
            (TaskCompletionSource<string> answer, IList<string> choices) prompt;
            lock (prompts) { if (prompts.Count == 0) return false; prompt = prompts.Dequeue(); }
            var text = line.Trim();
            if (prompt.choices == null) { prompt.answer.SetResult(text); return true; }
            string chosen = prompt.choices.FirstOrDefault(c => c == text);
            if (chosen == null && int.TryParse(text, out var n) && n >= 1 && n <= prompt.choices.Count) chosen = prompt.choices[n - 1];
            prompt.answer.SetResult(chosen);
            return true;
        }

        static void AnswerAll()
        {
            lock (prompts) while (prompts.Count > 0) prompts.Dequeue().answer.TrySetResult(null);
        }

        static void Command(string line)
        {
            var verb = line.Split(' ')[0];
            var arg = line.Length > verb.Length ? line.Substring(verb.Length + 1).Trim() : "";
            switch (verb)
            {
                case "": break;
                case "screen": Show(); break;
                case "tap": Tap(arg); break;
                case "type": Type(arg); break;
                case "back": Back?.Invoke(); break;
                case "wait": Pump(TimeSpan.FromSeconds(double.Parse(arg, System.Globalization.CultureInfo.InvariantCulture))); break;
                default: Print("(commands: screen, tap TEXT, type PLACEHOLDER=VALUE, back, wait SECONDS)"); break;
            }
        }

        static IEnumerable<(IElement element, List<IElement> path, int rows)> Visible(IElement element, List<IElement> path, int rows)
        {
            if (element == null || !element.Shown) yield break;
            var here = new List<IElement>(path) { element };
            if (element is IListRow) rows++;
            yield return (element, here, rows);
            foreach (var child in element.Children.ToList())
                foreach (var found in Visible(child, here, rows)) yield return found;
        }

        static IEnumerable<(IElement element, List<IElement> path, int rows)> OnScreen() => Visible(Screen?.Invoke(), new List<IElement>(), 0);

        static void Show()
        {
            Print("[screen]");
            foreach (var (element, _, rows) in OnScreen())
                if (!string.IsNullOrWhiteSpace(element.Text))
                    Print((rows > 0 ? "  - " : "  ") + element.Text.Replace("\r", "").Replace("\n", " / "));
        }

        static void Tap(string text)
        {
            var all = OnScreen().Where(e => e.element.Text != null).ToList();
            var hit = all.FirstOrDefault(e => e.element.Text.Trim() == text);
            if (hit.element == null) hit = all.FirstOrDefault(e => e.element.Text.Contains(text));
            if (hit.element == null) { Print("(nothing shows " + text + ")"); return; }
            for (int i = hit.path.Count - 1; i >= 0; i--)
                if (hit.path[i].Tap()) return;
            Print("(" + text + " does nothing)");
        }

        static void Type(string arg)
        {
            int eq = arg.IndexOf('=');
            if (eq < 0) { Print("(type PLACEHOLDER=VALUE)"); return; }
            string placeholder = arg.Substring(0, eq).Trim(), value = arg.Substring(eq + 1);
            var entries = OnScreen().Select(e => e.element).OfType<IEditable>().ToList();
            var entry = entries.FirstOrDefault(e => e.Placeholder == placeholder) ?? entries.FirstOrDefault(e => e.Placeholder != null && e.Placeholder.Contains(placeholder));
            if (entry == null) Print("(no entry " + placeholder + ")");
            else entry.Enter(value);
        }

        // Counts the HTTP requests made on the main thread until their answer comes (from the runtime's own diagnostics).
        class NetworkWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener) { if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this); }
            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key != "System.Net.Http.Request" && e.Key != "System.Net.Http.Response") return;
                var id = e.Value.GetType().GetProperty("LoggingRequestId")?.GetValue(e.Value);
                lock (requests)
                    if (e.Key == "System.Net.Http.Response") requests.Remove(id);
                    else if (OnMainThread) requests.Add(id);
            }
            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }

        // A run's own context: what an earlier run left going neither reaches this run nor counts in it.
        class MainContext : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue;
            public int running;  // async void operations still going on the main thread
            public MainContext(BlockingCollection<Action> queue) { this.queue = queue; }
            /// <summary>
            /// Unlike the base SynchronizationContext, which queues the callback on the thread
            /// pool, this one runs it on the phone's main thread through the run's own queue. Once
            /// that run has ended, the queue no longer takes work, so the callback is dropped.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => Add(queue, () => d(state));
            /// <summary>
            /// The base Send runs the callback at once on the calling thread. Here a call from any
            /// other thread waits until the main thread has taken the callback from the queue and
            /// run it.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state)
            {
                if (OnMainThread) { d(state); return; }
                using (var done = new ManualResetEventSlim()) { Add(queue, () => { try { d(state); } finally { done.Set(); } }); done.Wait(); }
            }
            public override void OperationStarted() => Interlocked.Increment(ref running);
            public override void OperationCompleted() => Interlocked.Decrement(ref running);
            /// <summary>
            /// The base CreateCopy returns a new plain context. Returning this instance instead
            /// keeps every copy posting to the same queue and counting async void operations into
            /// the same running total.
            /// </summary>
            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
