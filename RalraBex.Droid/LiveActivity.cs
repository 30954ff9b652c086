/*
 * Lists the programs that the menu header marks as live. After the loading indicator shows,
 * MenuService.GetHeader runs on a pool thread. Each live program then gets an inflated item with
 * its image, title and tags, and tapping the image opens AppSettings.LiveUrl. A null header only
 * hides the indicator.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Threading;
using System.Threading.Tasks;
using RalraBex.Common;
using RalraBex.Services.Api;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Models.Header;
using RalraBex.Common.Helpers;
using RalraBex.Models.Models.News;
using Bumptech.Glide;

namespace RalraBex.Droid
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LiveActivity : BaseActivity
    {
        // Data
        HeaderModel header = new HeaderModel();

        // UI
        private LinearLayout programsLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.live_layout);
            SetupActionbar(false, GetString(Resource.String.live_title));
            AnalyticsHelper.TrackScreen(this, "En vivo");

            programsLayout = FindViewById<LinearLayout>(Resource.Id.ll);

            ShowLoading(false);
            // The delay lets the loading indicator draw before the header request starts; the UI
            // thread stays free while it is awaited below.
            new Handler().PostDelayed(async () =>
            {
                // The event lets the await below wait for the pool-thread request, which assigns
                // header before setting the event.
                using var resetEvent = new ManualResetEvent(false);
                ThreadPool.QueueUserWorkItem(arg =>
                {
                    header = new MenuService().GetHeader();
                    resetEvent.Set();

                });
                await Task.Run(() => resetEvent.WaitOne());

                if (header == null)
                {
                    HideLoading();
                    return;
                }

                // Programs with Live unset are skipped, so the list can be empty while the request
                // still succeeded.
                foreach (var item in header.Program)
                {
                    if (item.Live)
                    {
                        var view = LayoutInflater.Inflate(Resource.Layout.live_item_layout, null);

                        var img = view.FindViewById<ImageView>(Resource.Id.ImageLive);

                        Glide.With(this).Load(item.Image).Into(img);

                        view.FindViewById<TextView>(Resource.Id.txtNameProgram).Text = item.Title;

                        // The tags attach per-item data to the image. The URL falls back to su
                        // when Url is empty. ifRadio is true when the lower-cased title contains
                        // "radio", false when it does not, and null when the title is null,
                        // because the is-pattern fails on a null result.
                        img.SetTag(Resource.Id.url,
                            (!string.IsNullOrEmpty(item.Url)) ? item.Url : item.su);
                        img.SetTag(Resource.Id.nameProgram, item.Title);
                        img.SetTag(Resource.Id.from, item.WifiRequired);
                        img.SetTag(Resource.Id.ifRadio, item.Title?.ToLower().Contains("radio") is bool isRadio ? (Java.Lang.Object)isRadio : null);

                        // Each image opens the same AppSettings.LiveUrl through a view intent.
                        // NewTask is added because the intent is started from the application
                        // context rather than from this activity.
                        img.Click += (sender, e) =>
                        {
                            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(AppSettings.LiveUrl));
                            intent.AddFlags(ActivityFlags.NewTask);
                            Android.App.Application.Context.StartActivity(intent);
                        };

                        programsLayout.AddView(view);
                    }
                }
                HideLoading();

            }, 500);

        }

        #region override methods
        /// <summary>
        /// Finishes the screen and replaces the default exit transition with the slide-out pair.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.slide_out_left, Resource.Animation.slide_out_right);
        }
        #endregion
    }
}
