/*
 * When AppSettings.EnableAnalytics is true, logs a Firebase "select_content" event with the screen
 * name as item_name and a fixed item_id of "1". Otherwise it does nothing.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Firebase.Analytics;
using RalraBex.Common;

namespace RalraBex.Droid.Helpers
{
    public static class AnalyticsHelper
    {
        public static void TrackScreen(Context context, string screenName)
        {
            if (AppSettings.EnableAnalytics)
            {
                Bundle bundle = new Bundle();
                bundle.PutString("item_id", "1");
                bundle.PutString("item_name", screenName);
                FirebaseAnalytics.GetInstance(context).LogEvent("select_content", bundle);
            }

        }
    }
}
