// The start: does Android's part on the console phone. The screen size and the storage folder come from the
// phone's settings (PHONE_SCREEN, PHONE_STORAGE); the launcher starts MainActivity and hands it standard input.
// With --server the backend stand-in is started first, on D5_PORT, and the app is pointed at it.
using System;
using System.IO;
using System.Text;
using Android.App;
using Android.Content;
using ConsolePhone;

namespace Start
{
    public static class Launcher
    {
        public static void Run(TextReader input) =>
            Phone.Run(input, () => Application.Context.StartActivity(new Intent(Application.Context, typeof(TorleLin.Droid.MainActivity))));

        static void Main(string[] args)
        {
            Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
            D5Server.Backend server = null;
            if (Array.IndexOf(args, "--server") >= 0)
            {
                server = D5Server.Backend.Start(int.Parse(Phone.Setting("D5_PORT", "5080")));
                CrossApp.Config.domain = server.Url.TrimEnd('/');
            }
            Run(Console.In);
            server?.Stop();
        }
    }
}
