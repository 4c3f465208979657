/*
 * Declares loading an image from a URL into an ImageView, with an optional Picasso transformation.
 */
using Android.Widget;
using Square.Picasso;

namespace Ixrerex.Droid
{
    public interface IHelperImageLoader
    {
        void LoadImage(ImageView image, string url, ITransformation transformation = null);
    }
}
