// Stand-in for Xamarin.FFImageLoading.Forms (not served by NuGet here): a plain Forms Image, with a
// renderer that does nothing, since nothing is drawn here.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
    }
}

namespace FFImageLoading.Forms.Droid
{
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
