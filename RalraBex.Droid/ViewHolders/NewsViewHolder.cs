/*
 * Looks up the news row's views once and stores them in properties that are filled later. The row
 * click opens NewsDetailActivity with the article id and the template name. Where the id is read
 * depends on the template: NewsSection reads a keyed tag on Image, and SearchSection reads
 * Title.Tag. Only those two templates react to clicks. The template is captured when the holder is
 * built, so a reused holder keeps its original routing.
 */
using System;
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using RalraBex.Common;
using RalraBex.Droid.Adapters;
using RalraBex.Models.Enums;

namespace RalraBex.Droid.ViewHolders
{
    public class NewsViewHolder : RecyclerView.ViewHolder
    {
        #region Public Properties
        public ImageView Image { get; set; }
        public ImageView ImageVideo { get; set; }
        public ImageView NewsCoverImage { get; set; }
        public TextView Title { get; set; }
        public TextView Description { get; set; }
        public TextView Author { get; set; }
        public TextView Separator { get; set; }
        public TextView PublicationDate { get; set; }
        public TextView Category { get; set; }
        public RelativeLayout MainContainer { get; set; }
        public Activity Activity { get; set; }
        public LinearLayout AuthorInfo { get; set; }
        public View NewsSeparator { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Defaults to the NewsSection template, so a caller that omits it gets the photo-tag click
        /// route.
        /// </summary>
        public NewsViewHolder(View itemview, Action<int> listener, Context context, NewsListTemplate newsListTemplate = NewsListTemplate.NewsSection) : base(itemview)
        {
            // FindViewById returns null for any id the inflated layout lacks, so some properties
            // may be null when a layout omits those views.
            Image = itemview.FindViewById<ImageView>(Resource.Id.newsItemImage);
            ImageVideo = itemview.FindViewById<ImageView>(Resource.Id.newsItemVideoIcon);
            Title = itemview.FindViewById<TextView>(Resource.Id.newsItemTitle);
            Description = itemview.FindViewById<TextView>(Resource.Id.newsItemDescription);
            Author = itemview.FindViewById<TextView>(Resource.Id.authorTextView);
            Separator = itemview.FindViewById<TextView>(Resource.Id.separatorTextView);
            Category = itemview.FindViewById<TextView>(Resource.Id.categoryTextView);
            PublicationDate = itemview.FindViewById<TextView>(Resource.Id.publicationDateTextView);
            MainContainer = itemview.FindViewById<RelativeLayout>(Resource.Id.promotionsItemLayout);
            AuthorInfo = itemview.FindViewById<LinearLayout>(Resource.Id.authorInfoLayout);
            NewsCoverImage = itemview.FindViewById<ImageView>(Resource.Id.promotionsItemCoverPhoto);
            NewsSeparator = itemview.FindViewById<View>(Resource.Id.newsSeparator);

            itemview.Click += (sender, e) =>
            {
                // Any template value other than the two cases below leaves the click with no
                // effect.
                switch (newsListTemplate)
                {
                    case NewsListTemplate.NewsSection:
                        Intent intent = new Intent(context, typeof(NewsDetailActivity));
                        // NewsSection rows carry the article id as a keyed tag on the image;
                        // Convert.ToInt32 yields 0 when that tag is null.
                        intent.PutExtra(Extras.NewsId.ToString(), Convert.ToInt32(Image.GetTag(Resource.Id.newsItemTagPhotoId)));
                        // The detail type is passed as the enum name, for example "NewsSection".
                        intent.PutExtra(Extras.NewsDetailType.ToString(), NewsListTemplate.NewsSection.ToString());
                        context.StartActivity(intent);
                        break;
                    case NewsListTemplate.SearchSection:
                        Intent newsDetailIntent = new Intent(context, typeof(NewsDetailActivity));
                        // SearchSection rows carry the id in Title.Tag instead, and the category name
                        // in PublicationDate.Tag, which must be set or ToString throws.
                        newsDetailIntent.PutExtra(Extras.NewsId.ToString(), Convert.ToInt32(Title.Tag));
                        newsDetailIntent.PutExtra(Extras.NewsDetailType.ToString(), NewsListTemplate.SearchSection.ToString());
                        newsDetailIntent.PutExtra(Extras.NewsCategoryName.ToString(), PublicationDate.Tag.ToString());
                        context.StartActivity(newsDetailIntent);
                        ((Activity)context).OverridePendingTransition(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out);
                        break;
                }
            };
        }
        #endregion   
    }
}
