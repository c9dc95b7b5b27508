// Stand-in for Plugin.Media (not available here): picking a photo asks the person on the console phone for a file path.
using System.IO;
using System.Threading.Tasks;
using ConsolePhone;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public class MediaFile : System.IDisposable
    {
        public MediaFile(string path) { Path = path; }

        public string Path { get; }

        public void Dispose() { }   // the picked file is only named here: no stream is held open
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation
    {
        public Task<bool> Initialize() => Task.FromResult(true);

        // An empty answer cancels the pick; a path that is no file cannot be picked either.
        public async Task<MediaFile> PickPhotoAsync()
        {
            var path = (await Phone.Ask("Pick a photo (file path):", null))?.Trim();
            return string.IsNullOrEmpty(path) || !File.Exists(path) ? null : new MediaFile(path);
        }
    }
}
