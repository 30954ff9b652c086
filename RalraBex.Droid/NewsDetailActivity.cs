/*
 * Shows one news item, picked by the id in the intent. A pool thread fetches the news and, when it
 * lists a gallery, that gallery's first document, while OnCreate awaits the wait without blocking
 * the main thread. The code after the await then fills the title, category, date, authors,
 * description, content and main image, and shows the gallery pager only when a gallery came back.
 * Back, from the key or the action bar's home item, closes the screen with a slide animation.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Bumptech.Glide;
using RalraBex.Common;
using RalraBex.Common.Helpers;
using RalraBex.Droid.Adapters;
using RalraBex.Droid.Controls;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.Gallery;
using RalraBex.Models.Models.News;
using RalraBex.Services;
using RalraBex.Services.Api;

namespace RalraBex.Droid
{
    /// <summary>
    /// One news: title, category, date, authors, image and text, and its first gallery in a pager.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewsDetailActivity : BaseActivity
    {
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.news_detail_layout);

            // A missing extra gives id 0, which still goes into the request URL.
            var newsId = Intent.GetIntExtra(Extras.NewsId.ToString(), 0);
            NewsModel news = null;
            GalleryModel gallery = null;
            using var resetEvent = new ManualResetEvent(false);
            ThreadPool.QueueUserWorkItem(arg =>
            {
                // A null reply document list or an empty one leaves news null, and the rest of the
                // screen is skipped below.
                news = new NewsService().GetAllSolr(new ParamService { Url = AppSettings.ApiUrl + string.Format(AppSettings.GetNewsDetail, newsId) })?.response.docs?.FirstOrDefault();
                // Only the first gallery id is used; with no news the id is null and no gallery
                // request is made.
                var galleryId = news?.Galleries.FirstOrDefault();
                if (galleryId != null)
                    gallery = new GalleryService().GetAllSolr(new ParamService { Url = string.Format(AppSettings.GetGalleries, galleryId) })?.response.docs?.FirstOrDefault();
                resetEvent.Set();
            });
            // The blocking WaitOne runs on another pool thread and is awaited, so what follows
            // resumes on the main thread, where the views may be touched.
            await Task.Run(() => resetEvent.WaitOne());

            // The first slug's last category wins, then the name the caller passed, then an empty
            // string, so FirstCharToUpper and the colour lookup never get null.
            var category = news?.Nodes_slug?.FirstOrDefault()?.GetParsedLastCategoryName() ?? Intent.GetStringExtra(Extras.NewsCategoryName.ToString()) ?? string.Empty;
            SetupActionbar(true, category.FirstCharToUpper());
            AnalyticsHelper.TrackScreen(this, "Detalle");
            // Title and tracking are set even when loading failed; the layout's views then stay as
            // inflated.
            if (news == null)
                return;

            var txtCategory = FindViewById<TextView>(Resource.Id.newsDetailCategory);
            txtCategory.Text = category.FirstCharToUpper();
            txtCategory.SetTextColor(Color.ParseColor(AppHelper.GetCategoryColor(category)));
            FindViewById<TextView>(Resource.Id.newsDetailTitle).Text = news.Title_en;
            // A parsable date shows as day/month/year with 24-hour time; text that doesn't parse
            // is shown unchanged.
            FindViewById<TextView>(Resource.Id.newsDetailDate).Text = DateTime.TryParse(news.PublicationDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date.ToString("dd/MM/yyyy HH:mm") : news.PublicationDate;
            FindViewById<TextView>(Resource.Id.newsDetailAuthor).Text = news.GetAuthors();
            FindViewById<TextView>(Resource.Id.newsDetailDescription).Text = news.Description_en?.StripHtml();
            FindViewById<TextView>(Resource.Id.newsDetailContent).Text = news.Content_en?.StripHtml();
            Glide.With(this).Load(news.GetImage(ImageType.DetailImage)).Into(FindViewById<ImageView>(Resource.Id.newsDetailMainImage));

            if (gallery != null)
            {
                // The pager is made visible only here, so a news item without a gallery never
                // shows it.
                var pager = FindViewById<CustomViewPager>(Resource.Id.newsDetailGallery);
                pager.Visibility = ViewStates.Visible;
                pager.Adapter = new ImageGalleryAdapter(SupportFragmentManager, gallery, this);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The action bar's home item acts like back; every item, this one included, is
            // reported handled.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return true;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            Finish();
            // The slide pair is applied after Finish, so it animates this screen leaving.
            OverridePendingTransition(Resource.Animation.slide_right_end, Resource.Animation.slide_left_normal);
        }
    }
}
