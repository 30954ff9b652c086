/*
 * Plays the video whose URL comes in the intent's VideoUrl extra in a VideoView, with the action
 * bar hidden, and tracks the screen as "Video".
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;

namespace RalraBex.Droid
{
    /// <summary>
    /// Plays a gallery's video full screen; back closes it.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class VideoActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.video_layout);
            HideActionBar();
            AnalyticsHelper.TrackScreen(this, "Video");

            var videoView = FindViewById<VideoView>(Resource.Id.videoView);
            videoView.SetVideoURI(Android.Net.Uri.Parse(Intent.GetStringExtra(Extras.VideoUrl.ToString())));
            // Calling Start right after setting the URI is enough: VideoView begins playback once
            // the media is prepared.
            videoView.Start();
        }
    }
}
