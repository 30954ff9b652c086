// Stand-in of Google's Material components the app uses: the navigation drawer's view and the
// text input layout around an edit text.
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.Navigation
{
    /// <summary>
    /// Has no menu or header, unlike Material's NavigationView, which inflates those named in its
    /// attributes.
    /// </summary>
    [global::Android.Runtime.Register("com/google/android/material/navigation/NavigationView")]
    public class NavigationView : FrameLayout
    {
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}

namespace Google.Android.Material.TextField
{
    [global::Android.Runtime.Register("com/google/android/material/textfield/TextInputLayout")]
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public EditText EditText => Descendants().OfType<EditText>().FirstOrDefault();
    }

    [global::Android.Runtime.Register("com/google/android/material/textfield/TextInputEditText")]
    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
