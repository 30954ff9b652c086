/*
 * Shows one gallery item as a pager page. OnCreateView inflates the layout, loads the item's
 * JSON-described image with Glide, shows a video button when the item is a video, and toggles the
 * left and right arrow views by position. All page data comes from the fields set by NewInstance.
 * Any exception during view creation makes OnCreateView return null.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Bumptech.Glide;
using Newtonsoft.Json;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.Gallery;
using RalraBex.Models.Models.News;

namespace RalraBex.Droid.Fragments
{
    public class ImageGalleryFragment : Fragment
    {
        /// <summary>
        /// The context this page was made for by NewInstance.
        /// </summary>
        public Context context;

        public GalleryModel galleryModel = new GalleryModel();

        /// <summary>
        /// This index into the model's parallel lists Discriminator, MediaUrls and MediaSizesPaths
        /// picks this page's entry.
        /// </summary>
        public int position;

        /// <summary>
        /// This empty constructor lets the system recreate the fragment, though the model,
        /// position and context set by NewInstance are then not restored.
        /// </summary>
        public ImageGalleryFragment()
        {
        }

        public static ImageGalleryFragment NewInstance(GalleryModel galleryModel, int index, Context c)
        {
            ImageGalleryFragment imageGalleryFragment = new ImageGalleryFragment();
            imageGalleryFragment.galleryModel = galleryModel;
            imageGalleryFragment.position = index;
            imageGalleryFragment.context = c;
            return imageGalleryFragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            try
            {
                View view = inflater.Inflate(Resource.Layout.image_detail_view_fragment, container, false);
                ImageView newsImageDetailView = view.FindViewById<ImageView>(Resource.Id.newsDetailImage);
                ImageView newsImageVideoView = view.FindViewById<ImageView>(Resource.Id.newsDetailVideoBtn);
                ImageView newsButtonLeft = view.FindViewById<ImageView>(Resource.Id.newsImageBtnLeft);
                ImageView newsButtonRight = view.FindViewById<ImageView>(Resource.Id.newsImageBtnRight);
                // Only the exact lowercase string "video" shows the play button; any other value
                // hides it.
                if (galleryModel.Discriminator[position] == "video")
                {
                    newsImageVideoView.Visibility = ViewStates.Visible;
                }
                else
                {
                    newsImageVideoView.Visibility = ViewStates.Gone;
                }
                // The handler is attached even when the button is hidden. It casts the context
                // field to Activity for the transition, so that context must be an Activity.
                newsImageVideoView.Click += (sender, e) =>
                {
                    Intent intent = new Intent(context, typeof(VideoActivity));
                    intent.PutExtra(Extras.VideoUrl.ToString(), galleryModel.MediaUrls[position]);
                    StartActivity(intent);
                    ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in_easeinout, Resource.Animation.left_out_easeinout);
                };

                // Each MediaSizesPaths entry is a JSON string. A malformed entry throws here and
                // the page gets a null view.
                var imageSizesModel = JsonConvert.DeserializeObject<ImageSizesModel>(galleryModel.MediaSizesPaths[position]);

                Glide.With(context)
                   .Load(imageSizesModel.Size3Path)
                   .Into(newsImageDetailView);

                // A single-item gallery (Count 1, so Count - 1 == 0) hides both arrows.
                if (galleryModel.Discriminator.Count - 1 == 0)
                {
                    newsButtonRight.Visibility = ViewStates.Gone;
                    newsButtonLeft.Visibility = ViewStates.Gone;
                    return view;
                }

                // Example with Count 3: position 2 shows right and hides left, position 1 shows
                // both, and position 0 hides right and shows left.
                if (position == (galleryModel.Discriminator.Count - 1))
                {
                    newsButtonRight.Visibility = ViewStates.Visible;
                    newsButtonLeft.Visibility = ViewStates.Gone;
                    return view;
                }
                else if (position < (galleryModel.Discriminator.Count - 1) && (position > 0))
                {
                    newsButtonRight.Visibility = ViewStates.Visible;
                    newsButtonLeft.Visibility = ViewStates.Visible;
                    return view;
                }
                else if (position < (galleryModel.Discriminator.Count - 1))
                {
                    newsButtonRight.Visibility = ViewStates.Gone;
                    newsButtonLeft.Visibility = ViewStates.Visible;
                    return view;
                }

                return view;
            }
            catch
            {
                // Any failure here, such as a null context or an out-of-range position, yields no
                // view for this page.
                return null;
            }
        }
    }
}
