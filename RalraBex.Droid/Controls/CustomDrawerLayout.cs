/*
 * A drawer layout that swallows any exception thrown while deciding whether to intercept a touch,
 * and reports no interception instead.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using System;

namespace RalraBex.Droid.Controls
{
    public class CustomDrawerLayout : DrawerLayout
    {
        public CustomDrawerLayout(Context context) : base(context)
        {

        }

        public CustomDrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public CustomDrawerLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            try
            {
                return base.OnInterceptTouchEvent(ev);
            }
            catch (Exception)
            {
                // Returning false leaves the event with the child views, so the drawer does not
                // take over that gesture.
                return false;
            }
        }
    }
}
