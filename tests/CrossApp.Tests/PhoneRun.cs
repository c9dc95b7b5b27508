// Runs the app from its start (examples/Phone) on the console phone against the backend stand-in, with a script
// of phone commands, and gives back what the phone printed.
using System;
using System.IO;
using System.Reflection;
using ConsolePhone;
using D5Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CrossApp.Tests
{
    public static class PhoneRun
    {
        // the storage folder is new for each run unless a test hands one on (a restart keeps the phone's files)
        public static string Run(string script, Action<Backend> setup = null, string storage = null)
        {
            var server = Backend.Start(0);
            try
            {
                setup?.Invoke(server);
                return Run(script, server, storage);
            }
            finally { server.Stop(); }
        }

        public static string Run(string script, Backend server, string storage = null)
        {
            // a new process: none of the app's static state of an earlier run
            foreach (var f in typeof(App).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
            typeof(App).TypeInitializer?.Invoke(null, null);
            // Each run finds its phone storage through PHONE_STORAGE, either a new folder or the
            // one handed on.
            Environment.SetEnvironmentVariable("PHONE_STORAGE", storage ?? NewStorage());
            // The trailing slash is trimmed from the server address.
            Config.domain = server.Url.TrimEnd('/');
            var output = new StringWriter();
            var before = Phone.Out;
            Phone.Out = output;
            try { Start.Launcher.Run(new StringReader(script)); }
            finally { Phone.Out = before; }
            return output.ToString();
        }

        public static string NewStorage() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "d5-phone-" + Guid.NewGuid().ToString("N"))).FullName;
    }
}
