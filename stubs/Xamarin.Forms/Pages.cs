// Stand-in for Xamarin.Forms (not available here): pages with their life cycle, the application, and the
// services (Device, DependencyService, Command). Alerts and action sheets are prompts of the console phone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using ConsolePhone;

namespace Xamarin.Forms
{
    public class Page : VisualElement
    {
        bool sized;
        internal bool HasNavigationBar = true;

        public bool IsBusy { get; set; }

        protected virtual void OnAppearing() { }
        protected virtual void OnDisappearing() { }
        protected virtual bool OnBackButtonPressed() => false;

        public bool SendBackButtonPressed() => OnBackButtonPressed();

        // Shown: it appears, and the first time it gets the phone's screen size.
        internal virtual void SendAppearing()
        {
            OnAppearing();
            if (sized) return;
            sized = true;
            AllocateSize(Phone.ScreenWidth, Phone.ScreenHeight);
        }

        internal virtual void SendDisappearing() => OnDisappearing();

        public Task DisplayAlert(string title, string message, string cancel) => Phone.Ask(Prompt(title, message), new[] { cancel });

        public async Task<bool> DisplayAlert(string title, string message, string accept, string cancel) =>
            await Phone.Ask(Prompt(title, message), new[] { accept, cancel }) == accept;

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            var choices = (buttons ?? new string[0]).Concat(new[] { destruction, cancel }).Where(c => c != null).ToList();
            return Phone.Ask(title ?? "", choices);
        }

        static string Prompt(string title, string message) =>
            string.IsNullOrEmpty(title) ? message : string.IsNullOrEmpty(message) ? title : title + "\n" + message;
    }

    public class ContentPage : Page
    {
        View content;

        public View Content
        {
            get => content;
            set { Orphan(content); content = value; Adopt(value); }
        }

        protected internal override IEnumerable<Element> Kids => content == null ? base.Kids : new[] { content };
    }

    public class NavigationPage : Page
    {
        public NavigationPage(Page root)
        {
            CurrentPage = root;
            Adopt(root);
        }

        /// <summary>
        /// CurrentPage is always the root page here; in Xamarin.Forms it changes as pages are
        /// pushed onto and popped off the navigation stack.
        /// </summary>
        public Page CurrentPage { get; }

        public static void SetHasNavigationBar(BindableObject page, bool value) => ((Page)page).HasNavigationBar = value;

        protected internal override IEnumerable<Element> Kids => new[] { CurrentPage };

        internal override void SendAppearing() { base.SendAppearing(); CurrentPage?.SendAppearing(); }
        internal override void SendDisappearing() { CurrentPage?.SendDisappearing(); base.SendDisappearing(); }
    }

    public class Application : Element
    {
        Page mainPage;
        bool shown;

        // Pages shown over the main page (popups), the top one last.
        internal static readonly List<Page> Popups = new List<Page>();

        public Application() { Current = this; }

        public static Application Current { get; set; }

        public Page MainPage
        {
            get => mainPage;
            set
            {
                var old = mainPage;
                Orphan(old);
                mainPage = value;
                Adopt(value);
                if (!shown) return;
                old?.SendDisappearing();
                value?.SendAppearing();
            }
        }

        protected internal override IEnumerable<Element> Kids => mainPage == null ? base.Kids : new[] { mainPage };

        internal void Show()
        {
            shown = true;
            mainPage?.SendAppearing();
        }

        // What the phone shows of the application: the top popup, else the main page.
        internal IElement Screen => Popups.LastOrDefault() ?? (IElement)mainPage;
    }

    public static class Device
    {
        public static void BeginInvokeOnMainThread(Action action) => Phone.Post(action);

        // Calls back on the main thread every interval while the callback returns true.
        public static void StartTimer(TimeSpan interval, Func<bool> callback) =>
            Phone.After(interval, () => { if (callback()) StartTimer(interval, callback); });

        /// <summary>
        /// This stub always returns the Android value, whichever platform it runs on; Xamarin.Forms
        /// returns the value for the running platform.
        /// </summary>
        public static T OnPlatform<T>(T iOS, T Android, T WinPhone) => Android;
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType) { Implementor = implementorType; }
        public Type Implementor { get; }
    }

    // Finds the [assembly: Dependency(typeof(X))] implementing T in the loaded assemblies; one shared instance each.
    public static class DependencyService
    {
        static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public static T Get<T>() where T : class
        {
            lock (instances)
            {
                if (instances.TryGetValue(typeof(T), out var found)) return (T)found;
                var type = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => a.GetCustomAttributes<DependencyAttribute>())
                    .Select(d => d.Implementor).FirstOrDefault(t => typeof(T).IsAssignableFrom(t));
                if (type == null) return null;
                var instance = (T)Activator.CreateInstance(type);
                instances[typeof(T)] = instance;
                return instance;
            }
        }
    }

    public class Command : ICommand
    {
        readonly Action<object> execute;

        public Command(Action execute) : this(o => execute()) { }
        public Command(Action<object> execute) { this.execute = execute; }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => execute(parameter);
    }
}
