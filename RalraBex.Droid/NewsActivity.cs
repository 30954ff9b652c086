using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using RalraBex.Common;
using RalraBex.Droid.Adapters;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.News;

namespace RalraBex.Droid
{
    /// <summary>
    /// A section's news, a page at a time: reaching the end of the list loads the next page, up to
    /// AppSettings.MaxNewsDisplay; pulling down reloads the first page.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewsActivity : BaseActivity
    {
        // UI
        private RecyclerView newsRecyclerView;
        private LinearLayoutManager glm;
        private NewsAdapter newsAdapter;
        private SwipeRefreshLayout swipeLayout;

        // Data
        private int categoryId;
        private string categoryName;
        private NewsAdapterProperties adapterProperties;
        private List<NewsModel> news;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_main);

            categoryId = Intent.GetIntExtra(Extras.NewsCategoryId.ToString(), 0);
            categoryName = Intent.GetStringExtra(Extras.NewsCategoryName.ToString());
            SetupActionbar(false, categoryName);
            AnalyticsHelper.TrackScreen(this, categoryName);

            newsRecyclerView = FindViewById<RecyclerView>(Resource.Id.mainRecyclerView);
            swipeLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeContainer);
            glm = new LinearLayoutManager(this);
            newsRecyclerView.SetLayoutManager(glm);
            newsRecyclerView.AddOnScrollListener(new LoadMoreScrollListener(this));
            LoadNews();

            swipeLayout.Refresh += (sender, e) =>
            {
                new Handler().PostDelayed(() =>
                {
                    LoadNews();
                }, 500);
            };
        }

        private void LoadNews()
        {
            var application = (RalraBexApplication)Application;
            application.SetNews();
            news = application.news;
            LoadPage();

            adapterProperties = new NewsAdapterProperties { WithLoadMore = HasMore(news.Count, AppSettings.NewsTakeNumber) };
            newsAdapter = new NewsAdapter(news, this, this, adapterProperties);
            newsRecyclerView.SetAdapter(newsAdapter);
            swipeLayout.Refreshing = false;
        }

        protected override void OnResume()
        {
            // Clears the loading view the side menu leaves when it opens another screen.
            HideLoading();

            base.OnResume();
        }

        /// <summary>
        /// Adds the next page to the list on screen; the loading row goes once nothing is left.
        /// </summary>
        private void LoadMore()
        {
            // Another screen may have started its own list meanwhile; pages go to this screen's.
            ((RalraBexApplication)Application).news = news;
            var count = news.Count;
            var take = LoadPage();
            adapterProperties.WithLoadMore = HasMore(news.Count - count, take);
            newsAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Fetches a page from the news already on screen, never past MaxNewsDisplay; returns how
        /// many were asked for.
        /// </summary>
        private int LoadPage()
        {
            var application = (RalraBexApplication)Application;
            var from = application.news.Count;
            var take = Math.Min(AppSettings.NewsTakeNumber, AppSettings.MaxNewsDisplay - from);
            var slug = GetNavegableCategoryById(categoryId);
            var resetEvent = new ManualResetEvent(false);
            ThreadPool.QueueUserWorkItem(arg =>
            {
                application.SetNewsByCategory(categoryId, from, take, slug);
                resetEvent.Set();
            });
            resetEvent.WaitOne();
            return take;
        }

        /// <summary>
        /// A full page means more may follow, unless the list has reached MaxNewsDisplay.
        /// </summary>
        private bool HasMore(int received, int asked)
        {
            return received == asked && news.Count < AppSettings.MaxNewsDisplay;
        }

        private class LoadMoreScrollListener : RecyclerView.OnScrollListener
        {
            private readonly NewsActivity activity;

            public LoadMoreScrollListener(NewsActivity activity)
            {
                this.activity = activity;
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                if (dy > 0 && activity.adapterProperties.WithLoadMore && activity.glm.FindLastVisibleItemPosition() == activity.newsAdapter.ItemCount - 1)
                    activity.LoadMore();
            }
        }
    }
}
