// Stand-in for Acr.UserDialogs (not available here): a toast prints as a line of the console phone.
using System;
using ConsolePhone;

namespace Acr.UserDialogs
{
    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new PhoneDialogs();

        public static void Init(Android.App.Activity activity) => Instance = new PhoneDialogs();
    }

    public interface IUserDialogs
    {
        IDisposable Toast(ToastConfig config);
    }

    public enum ToastPosition { Top, Bottom }

    public class ToastConfig
    {
        public ToastConfig(string message) { Message = message; }

        public string Message { get; set; }
        public System.Drawing.Color? BackgroundColor { get; set; }
        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(2.5);
        public ToastPosition Position { get; set; }
    }

    class PhoneDialogs : IUserDialogs
    {
        public IDisposable Toast(ToastConfig config)
        {
            Phone.Print("toast: " + config.Message);
            return new Gone();
        }

        class Gone : IDisposable { public void Dispose() { } }  // the printed line cannot be taken back
    }
}
