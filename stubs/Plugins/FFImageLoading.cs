// Stand-in for FFImageLoading (not available here): images are never fetched or drawn here, so there is no
// disk cache to clear.
using System.Threading.Tasks;

namespace FFImageLoading.Forms
{
    public class CachedImage : Xamarin.Forms.Image { }
}

namespace FFImageLoading
{
    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        /// <summary>
        /// Completes at once here, unlike FFImageLoading, which deletes its cached files.
        /// </summary>
        public Task InvalidateDiskCacheAsync() => Task.CompletedTask;
    }
}
