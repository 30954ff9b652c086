/*
 * Compact news row holder. It finds the image, video icon, title, category, container and cover
 * image views once. The row click opens NewsDetailActivity with the article id and the template
 * name. Only NewsSection and SearchSection do anything on click, and the template is fixed at
 * construction.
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
    public class SmallNewsViewHolder : RecyclerView.ViewHolder
    {
        #region Public Properties
        public ImageView Image { get; set; }
        public ImageView ImageVideo { get; set; }
        public ImageView NewsCoverImage { get; set; }
        public TextView Title { get; set; }
        public TextView Category { get; set; }
        public RelativeLayout MainContainer { get; set; }
        public Activity Activity { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Same click routing as NewsViewHolder, but a SearchSection row sends no category extra to the
        /// detail screen.
        /// </summary>
        public SmallNewsViewHolder(View itemview, Action<int> listener, Context context, NewsListTemplate newsListTemplate = NewsListTemplate.NewsSection) : base(itemview)
        {
            Image = itemview.FindViewById<ImageView>(Resource.Id.newsItemImage);
            ImageVideo = itemview.FindViewById<ImageView>(Resource.Id.newsItemVideoIcon);
            Title = itemview.FindViewById<TextView>(Resource.Id.newsItemTitle);
            Category = itemview.FindViewById<TextView>(Resource.Id.categoryTextView);
            MainContainer = itemview.FindViewById<RelativeLayout>(Resource.Id.promotionsItemLayout);
            NewsCoverImage = itemview.FindViewById<ImageView>(Resource.Id.promotionsItemCoverPhoto);

            // Any other template value leaves the click with no effect.
            itemview.Click += (sender, e) =>
            {
                switch (newsListTemplate)
                {
                    case NewsListTemplate.NewsSection:
                        Intent intent = new Intent(context, typeof(NewsDetailActivity));
                        // The transition name is set only for NewsSection, yet the intent is
                        // started without shared-element options.
                        Title.TransitionName = context.GetString(Resource.String.transitionName);
                        // The id comes from the keyed photo tag on Image. A null tag gives 0.
                        intent.PutExtra(Extras.NewsId.ToString(), Convert.ToInt32(Image.GetTag(Resource.Id.newsItemTagPhotoId)));
                        intent.PutExtra(Extras.NewsDetailType.ToString(), NewsListTemplate.NewsSection.ToString());
                        context.StartActivity(intent);
                        break;
                    case NewsListTemplate.SearchSection:
                        Intent newsDetailIntent = new Intent(context, typeof(NewsDetailActivity));
                        // In search rows the id is read from Title.Tag. A non-numeric string tag
                        // makes Convert.ToInt32 throw.
                        newsDetailIntent.PutExtra(Extras.NewsId.ToString(), Convert.ToInt32(Title.Tag));
                        newsDetailIntent.PutExtra(Extras.NewsDetailType.ToString(), NewsListTemplate.SearchSection.ToString());
                        context.StartActivity(newsDetailIntent);
                        ((Activity)context).OverridePendingTransition(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out);
                        break;
                }
            };
        }
        #endregion  
    }
}
