// Stand-in of AndroidX AppCompat: the support action bar on a Toolbar, whose navigation button
// either goes up (OnOptionsItemSelected with android.R.id.home) or opens the drawer.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar = new ActionBar(this, toolbar);
    }

    public class ActionBar : Java.Lang.Object
    {
        private readonly AppCompatActivity activity;
        private readonly AndroidX.AppCompat.Widget.Toolbar toolbar;

        internal ActionBar(AppCompatActivity activity, AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            this.activity = activity;
            this.toolbar = toolbar;
        }

        /// <summary>
        /// SetHomeAsUpIndicator and SetDisplayShowTitleEnabled do nothing in this stub, so the
        /// indicator and the title setting are not kept.
        /// </summary>
        public void SetHomeAsUpIndicator(Drawable indicator)
        {
        }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            toolbar.Navigation = showHomeAsUp ? () => activity.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home)) : null;
        }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        public ActionBarDrawerToggle(Android.App.Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            toolbar.Navigation = () =>
            {
                if (drawerLayout.IsDrawerOpen)
                    drawerLayout.CloseDrawers();
                else
                    drawerLayout.OpenDrawer();
            };
        }

        public AndroidX.AppCompat.Graphics.Drawable.DrawerArrowDrawable DrawerArrowDrawable { get; } = new AndroidX.AppCompat.Graphics.Drawable.DrawerArrowDrawable();

        /// <summary>
        /// Does nothing here; AppCompat syncs the drawer indicator with the drawer's open state.
        /// </summary>
        public void SyncState()
        {
        }
    }
}

namespace AndroidX.AppCompat.Graphics.Drawable
{
    public class DrawerArrowDrawable : Android.Graphics.Drawables.Drawable
    {
        public int Color { get; set; }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public enum DrawerLayoutLockMode
    {
        Unlocked = 0,
        LockedClosed = 1,
        LockedOpen = 2
    }

    [Android.Runtime.Register("androidx/appcompat/widget/Toolbar")]
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// What the navigation button does; the phone's "up" command taps it.
        /// </summary>
        public Action Navigation { get; set; }
    }

    [Android.Runtime.Register("androidx/appcompat/widget/AppCompatImageView")]
    public class AppCompatImageView : ImageView
    {
        public AppCompatImageView(Context context) : base(context)
        {
        }

        public AppCompatImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public AppCompatImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected AppCompatImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
