// Stand-in of Firebase Analytics: each event goes to the phone's log.
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public class FirebaseAnalytics : Java.Lang.Object
    {
        public static FirebaseAnalytics GetInstance(Context context) => new FirebaseAnalytics();

        public void LogEvent(string name, Bundle parameters)
        {
            ActivityThread.Log("analytics: " + name + string.Concat(parameters.KeySet().Select(k => " " + k + "=" + parameters.GetString(k))));
        }
    }
}
