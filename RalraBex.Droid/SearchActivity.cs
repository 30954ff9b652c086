/*
 * Shows a search box and lists news results for a submitted query. OnQueryTextSubmit skips queries
 * that are empty, one character long or equal to the last search. Otherwise it shows the loading
 * view, waits 500 ms, fetches results on a pool thread and binds a new adapter over them to the
 * recycler. lastSearchWord is set only after the results are shown.
 */
using RalraBex.Services;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using RalraBex.Droid.Adapters;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalraBex.Models.Models.News;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace RalraBex.Droid
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SearchActivity : BaseActivity, SearchView.IOnQueryTextListener
    {
        private AndroidX.RecyclerView.Widget.RecyclerView newsRecyclerView;
        private AndroidX.RecyclerView.Widget.LinearLayoutManager glm;
        private List<NewsModel> news = new List<NewsModel>();
        private NewsAdapter newsAdapter;
        /// <summary>
        /// Updated only after a search completes, so submitting the same text again does nothing,
        /// while a repeat sent before the first one finishes still runs.
        /// </summary>
        private string lastSearchWord = String.Empty;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SearchView);

            SearchView search_news = FindViewById<SearchView>(Resource.Id.search_news);
            newsRecyclerView = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.searchRecycler);
            
            search_news.SetBackgroundResource(Resource.Drawable.search_news);
            SetupActionbar(false, GetString(Resource.String.search_title), true);
            // Tapping anywhere on the search box expands it for typing.
            search_news.Click += delegate { search_news.OnActionViewExpanded(); };
            search_news.SetOnQueryTextListener(this);
        }

        /// <summary>
        /// Typing alone never searches; only a submit does.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {
            return true;
        }

        public bool OnQueryTextSubmit(string textToSearch)
        {
            // Example: "a" is skipped for its length, and "ab" runs unless it was the last search.
            if (!string.IsNullOrEmpty(textToSearch) && textToSearch != lastSearchWord && textToSearch.Length > 1)
            {
                news = new List<NewsModel>();

                ShowLoading(false);
                // The work is delayed 500 ms, giving the loading indicator time to appear before
                // the request starts; the UI thread stays free while it is awaited.
                new Handler().PostDelayed(async () =>
                {
                    // A new layout manager and adapter are made for each search, replacing the
                    // previous results.
                    glm = new AndroidX.RecyclerView.Widget.LinearLayoutManager(this);
                    newsRecyclerView.SetLayoutManager(glm);

                    using ManualResetEvent resetEvent = new ManualResetEvent(false);
                    ThreadPool.QueueUserWorkItem(arg =>
                    {
                        news = new NewsService().SearchNews(textToSearch);
                        resetEvent.Set();
                    });
                    await Task.Run(() => resetEvent.WaitOne());

                    newsAdapter = new NewsAdapter(news, this, this, new NewsAdapterProperties() { WithLoadMore = false });
                    newsAdapter.NotifyDataSetChanged();
                    newsRecyclerView.SetAdapter(newsAdapter);

                    // Recorded only now, so a search that is still in progress does not block a
                    // new submit of the same text.
                    lastSearchWord = textToSearch;
                    newsRecyclerView.RequestFocus();
                    HideLoading();
                }, 500);
            }

            return true;
        }

       
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                base.OnBackPressed();
                Finish();
                OverridePendingTransition(Resource.Animation.slide_right_end, Resource.Animation.slide_left_normal);
                return true;
            }

            return true;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            Finish();
            OverridePendingTransition(Resource.Animation.slide_right_end, Resource.Animation.slide_left_normal);
        }
    }
}
