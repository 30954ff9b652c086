// Stand-in of android.view.MotionEvent: a touch the phone or a host program hands to a view.
namespace Android.Views
{
    public partial class MotionEvent : Java.Lang.Object
    {
    }
}
