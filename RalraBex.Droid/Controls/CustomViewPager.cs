/*
 * A view pager that catches any exception thrown by the base touch-interception check and treats
 * it as not intercepting.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using System;

namespace RalraBex.Droid.Controls
{
    public class CustomViewPager : ViewPager
    {
        public CustomViewPager(Context context) : base(context)
        {

        }

        public CustomViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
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
                // On failure the touch goes on to the pages instead of starting a swipe.
                return false;
            }
        }
    }
}
