/*
 * Builds a red tooltip for a text input field, placed inside rootView either above the field or
 * below it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.TextField;
using RalraBex.Common;
using Com.Tomergoldst.Tooltips;

namespace RalraBex.Droid.Helpers
{
    public static class ToolTipHelper
    {
        private const int PositionAbove = 0;
        private const int PositionBelow = 1;

        public static ToolTip GetTooltipByField(Activity context, TextInputEditText view, RelativeLayout rootView, string message, bool aboveAnchor = true)
        {
            // A builder is first made for the above position. When aboveAnchor is false it is
            // replaced, so the Y offset set next applies only to the above case.
            ToolTip.Builder builder = new ToolTip.Builder(context, view, rootView, message, PositionAbove);

            // The Y offset equals the field's bottom edge, measured in its parent's coordinates.
            builder.SetOffsetY(view.Bottom);
            if (aboveAnchor)
            {
                builder.SetOffsetX(view.Width / 3);
            }
            else
            {
                builder = new ToolTip.Builder(context, view, rootView, message, PositionBelow);
                // Below the field, the X offset is a fixed 30 rather than a third of the field's
                // width.
                builder.SetOffsetX(30);
            }
            
            // Color(255, 0, 0) is opaque red, packed to an int.
            builder.SetBackgroundColor((int)new Android.Graphics.Color(255, 0, 0));
            return builder.Build();
            
        }
    }
}
