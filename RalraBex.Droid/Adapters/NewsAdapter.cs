/*
 * Feeds a RecyclerView from the caller's news list and the flags in NewsAdapterProperties.
 * GetItemViewType picks the row kind from the position, and OnCreateViewHolder inflates the layout
 * for that kind. OnBindViewHolder fills the news rows, sending featured and small rows through
 * BindCommon and leaving the loading row as inflated. The list is stored as given, not copied, so
 * changes the caller makes to it change ItemCount and what gets bound.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using RalraBex.Common.Helpers;
using RalraBex.Droid.Helpers;
using RalraBex.Droid.ViewHolders;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.News;

namespace RalraBex.Droid.Adapters
{
    /// <summary>
    /// News list rows: the first news is featured, the others are small, and while more news can be
    /// loaded a loading row closes the list.
    /// </summary>
    public class NewsAdapter : RecyclerView.Adapter
    {
        private List<NewsModel> news;
        private Context context;
        private Activity activity;
        private NewsAdapterProperties properties;

        public NewsAdapter(List<NewsModel> news, Context context, Activity activity, NewsAdapterProperties properties)
        {
            this.news = news;
            this.context = context;
            this.activity = activity;
            this.properties = properties;
        }

        /// <summary>
        /// Example: 10 news with WithLoadMore gives 11 rows, the loading row at position 10;
        /// without it, 10 rows and no loading row.
        /// </summary>
        public override int ItemCount => news.Count + (properties.WithLoadMore ? 1 : 0);

        public override int GetItemViewType(int position)
        {
            // Tested before position 0, so an empty list with WithLoadMore shows just the loading
            // row, not a featured one.
            if (position == news.Count)
                return (int)ViewType.ViewTypeLoading;

            return position == 0 ? (int)ViewType.ViewTypeFeaturedItem : (int)ViewType.ViewTypeSmallItem;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflated with attachToRoot false because the RecyclerView attaches row views itself;
            // any type but featured or loading gets the small layout.
            switch ((ViewType)viewType)
            {
                case ViewType.ViewTypeFeaturedItem:
                    return new NewsViewHolder(activity.LayoutInflater.Inflate(Resource.Layout.news_item, parent, false), null, context, properties.NewsListTemplate);
                case ViewType.ViewTypeLoading:
                    return new LoadingViewHolder(activity.LayoutInflater.Inflate(Resource.Layout.loading_item, parent, false), null, context);
                default:
                    return new SmallNewsViewHolder(activity.LayoutInflater.Inflate(Resource.Layout.small_news_item, parent, false), null, context, properties.NewsListTemplate);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The loading row has no news behind it; its position equals news.Count, which would
            // be out of range for news[position].
            if (holder is LoadingViewHolder)
                return;

            var item = news[position];
            // The category is the last part of the news' first slug, e.g. "deportes/futbol" gives
            // "futbol"; its colour comes from the theme's sections.
            var category = item.Nodes_slug?.FirstOrDefault()?.GetParsedLastCategoryName() ?? string.Empty;

            if (holder is NewsViewHolder featured)
            {
                featured.Description.Text = item.Description_en?.StripHtml();
                featured.Author.Text = item.GetAuthors();
                // Parsed with the invariant culture and shown as day, month, year and 24-hour
                // time, the '/' being the current culture's date separator; text that won't parse
                // is shown as received.
                featured.PublicationDate.Text = DateTime.TryParse(item.PublicationDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date.ToString("dd/MM/yyyy HH:mm") : item.PublicationDate;
                BindCommon(featured.Image, featured.ImageVideo, featured.Title, featured.Category, item, category);
            }
            else if (holder is SmallNewsViewHolder small)
            {
                BindCommon(small.Image, small.ImageVideo, small.Title, small.Category, item, category);
            }
        }

        /// <summary>
        /// The rows' click routes read the news id from the image's tag.
        /// </summary>
        private void BindCommon(ImageView image, ImageView videoIcon, TextView title, TextView categoryView, NewsModel item, string category)
        {
            title.Text = item.Title_en;
            categoryView.Text = category.FirstCharToUpper();
            // Color.ParseColor throws on a string it can't read, so GetCategoryColor has to return
            // a valid colour for every category, the empty one included.
            categoryView.SetTextColor(Color.ParseColor(AppHelper.GetCategoryColor(category)));
            image.SetTag(Resource.Id.newsItemTagPhotoId, item.Id);
            // Glide replaces any earlier request on this ImageView, so a recycled row doesn't end
            // up with the previous news' image.
            Glide.With(context).Load(item.GetImage(ImageType.ListImage)).Into(image);
            // Set in both cases, since a recycled row may still show the icon from an earlier
            // video item.
            videoIcon.Visibility = item.MediaDiscriminator == MediaDiscriminator.video.ToString() ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
