// Stand-in of the Glide image loader: it puts the URL on the ImageView, which the phone shows.
using Android.Content;
using Android.Widget;

namespace Bumptech.Glide
{
    public static class Glide
    {
        public static RequestManager With(Context context) => new RequestManager();
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(string url) => new RequestBuilder(url);
    }

    public class RequestBuilder : Java.Lang.Object
    {
        private readonly string url;

        public RequestBuilder(string url)
        {
            this.url = url;
        }

        public void Into(ImageView view) => view.SetImageURI(Android.Net.Uri.Parse(url));
    }
}
