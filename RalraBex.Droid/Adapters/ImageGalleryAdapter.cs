/*
 * Supplies a pager with one ImageGalleryFragment per gallery entry. Each fragment gets the same
 * model object, its own index and the adapter's context, and reads its page data from the model's
 * lists at that index.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using RalraBex.Droid.Fragments;
using RalraBex.Models.Models.Gallery;
using RalraBex.Models.Models.News;

namespace RalraBex.Droid.Adapters
{
    public class ImageGalleryAdapter : FragmentStatePagerAdapter
    {
        public GalleryModel galleryModel;
        private Context context;
        private Activity activity;

        public ImageGalleryAdapter(AndroidX.Fragment.App.FragmentManager fm, GalleryModel imageGalleryModel, Context context) : base(fm)
        {
            galleryModel = imageGalleryModel;
            this.context = context;
        }

        /// <summary>
        /// The page count comes from MediaSizesPaths, but each page also indexes Discriminator and
        /// MediaUrls by position. Those lists must therefore be at least as long.
        /// </summary>
        public override int Count => galleryModel.MediaSizesPaths.Count;

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            // Each call makes a new fragment with this adapter's context.
            return ImageGalleryFragment.NewInstance(galleryModel, position, context);
        }
    }
}
