/*
 * Shows the news feed in a RecyclerView with a linear layout. LoadNews has the application object
 * fetch the news on a pool thread, then builds a new NewsAdapter over the application's news list
 * without load-more. Pulling to refresh calls LoadNews again after a delay, and LoadNews ends the
 * refresh spinner. On creation the screen also asks OneSignal to prompt for push notification
 * permission.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using OneSignalSDK.DotNet;
using System.Threading;
using System.Threading.Tasks;
using RalraBex.Common;
using RalraBex.Common.Helpers;
using RalraBex.Droid.Adapters;
using RalraBex.Droid.Fragments;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Models.News;

namespace RalraBex.Droid
{
    [Activity(Theme = "@style/AppTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : BaseActivity
    {

        // UI
        private RecyclerView newsRecyclerView;
        private LinearLayoutManager glm;
        private NewsAdapter newsAdapter;
        private SwipeRefreshLayout swipeLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activity_main);

            SetupActionbar();
            AnalyticsHelper.TrackScreen(this, "Home");

            newsRecyclerView = FindViewById<RecyclerView>(Resource.Id.mainRecyclerView);
            swipeLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeContainer);
            glm = new LinearLayoutManager(this);
            newsRecyclerView.SetLayoutManager(glm);
            // LoadNews is async void, so OnCreate continues and returns before the news arrives.
            LoadNews();

            swipeLayout.Refresh += (sender, e) =>
            {
                // The delay defers the reload, which fetches the news while the UI thread stays
                // free.
                new Handler().PostDelayed(() =>
                {
                    LoadNews();

                }, 500);
            };

            OneSignal.Default.PromptForPushNotificationsWithUserResponse();
        }
        /// <summary>
        /// Both application calls finish before the wait ends, so the adapter is built from the
        /// news list they leave behind. Each call creates a new adapter instead of updating the old
        /// one. SetNewsByCategory takes 0, 0, AppSettings.NewsTakeNumber and an empty string.
        /// </summary>
        private async void LoadNews()
        {
            // The UI thread stays free while the application object fetches the news, then builds
            // a fresh adapter from its news list.
            using var resetEvent = new ManualResetEvent(false);
            ThreadPool.QueueUserWorkItem(arg => {

                ((RalraBexApplication)Application).SetNews();
                ((RalraBexApplication)Application).SetNewsByCategory(0, 0, AppSettings.NewsTakeNumber, string.Empty);
                resetEvent.Set();

            });
            await Task.Run(() => resetEvent.WaitOne());

            newsAdapter = new NewsAdapter(((RalraBexApplication)Application).news, this, this, new NewsAdapterProperties { WithLoadMore = false });
            newsRecyclerView.SetAdapter(newsAdapter);

            // Clearing Refreshing here stops the spinner for both the first load and swipe
            // reloads.
            swipeLayout.Refreshing = false;
        }
        /// <summary>
        /// Hides any loading indicator still showing each time the screen comes back to the front.
        /// </summary>
        protected override void OnResume()
        {
            HideLoading();

            base.OnResume();
        }
    }
}
