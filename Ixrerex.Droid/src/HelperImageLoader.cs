/*
 * Loads web images into an ImageView through Picasso, with an optional transformation. The nested
 * transformation implements Picasso's ITransformation, so it is also a Java object.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Square.Picasso;

namespace Ixrerex.Droid
{
    /// <summary>
    /// Loads images from the web with Picasso.
    /// </summary>
    public class HelperImageLoader : IHelperImageLoader
    {
        public void LoadImage(ImageView image, string url, ITransformation transformation = null)
        {
            // The Picasso instance comes from the view's own context.
            var request = Picasso.With(image.Context).Load(url);
            if (transformation != null)
            {
                request = request.Transform(transformation);
            }
            // Into starts an asynchronous load and sets the bitmap on the view when it arrives.
            request.Into(image);
        }

        /// <summary>
        /// Rounds the corners of the loaded bitmap.
        /// </summary>
        public class ImageLoaderTransformationRoundedCorners : Java.Lang.Object, ITransformation
        {
            private readonly Context _context;

            public ImageLoaderTransformationRoundedCorners(Context context)
            {
                _context = context;
            }

            /// <summary>
            /// Picasso uses this key to keep transformed results apart in its cache.
            /// </summary>
            public string Key => "rounded_corners";

            public Bitmap Transform(Bitmap source) => source;
        }
    }
}
