// Stand-in of the AndroidX widgets the app uses: the drawer, the recycler list (every row bound
// so it is on screen), pull to refresh, fragments and the view pager that shows one page.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
    [Android.Runtime.Register("androidx/drawerlayout/widget/DrawerLayout")]
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeLockedClosed = 1;

        public DrawerLayout(Context context) : base(context)
        {
        }

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public DrawerLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs)
        {
        }

        public bool IsDrawerOpen { get; private set; }
        public int LockMode { get; private set; }

        public void SetDrawerLockMode(int lockMode)
        {
            LockMode = lockMode;
            if (lockMode == LockModeLockedClosed)
                IsDrawerOpen = false;
        }

        /// <summary>
        /// The listener is not kept, so nothing is told when the drawer opens or closes, unlike
        /// AndroidX.
        /// </summary>
        public void AddDrawerListener(IDrawerListener listener)
        {
        }

        public void OpenDrawer()
        {
            if (LockMode != LockModeLockedClosed)
                IsDrawerOpen = true;
        }

        public void CloseDrawers() => IsDrawerOpen = false;

        /// <summary>
        /// This always returns false, while the real DrawerLayout decides from the gesture. The
        /// same holds for ViewPager's override.
        /// </summary>
        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public interface IDrawerListener
        {
        }
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    [Android.Runtime.Register("androidx/swiperefreshlayout/widget/SwipeRefreshLayout")]
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler Refresh;

        public bool Refreshing { get; set; }

        /// <summary>
        /// The user's pull: the spinner shows and the app is told to refresh.
        /// </summary>
        public void Pull()
        {
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    [Android.Runtime.Register("androidx/recyclerview/widget/RecyclerView")]
    public class RecyclerView : ViewGroup
    {
        private readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        private Adapter adapter;
        private LayoutManager layout;

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            this.layout = layout;
            layout.Recycler = this;
        }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter = adapter;
            if (adapter != null)
                adapter.Recycler = this;
            Bind();
        }

        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);

        /// <summary>
        /// Puts every item on screen: view type, create, bind.
        /// </summary>
        internal void Bind()
        {
            // Every row is created and bound anew on each call, with no holder reuse, unlike
            // RecyclerView, which binds only the rows in view and recycles their holders.
            RemoveAllViews();
            for (var position = 0; adapter != null && position < adapter.ItemCount; position++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
                adapter.OnBindViewHolder(holder, position);
                AddView(holder.ItemView);
            }
        }

        /// <summary>
        /// The user's scroll to the end of the list.
        /// </summary>
        public void ScrollToEnd()
        {
            if (layout != null)
                layout.LastVisible = ChildCount - 1;
            foreach (var listener in scrollListeners.ToList())
                listener.OnScrolled(this, 0, 1);
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView Recycler { get; set; }

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged() => Recycler?.Bind();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView Recycler { get; set; }
            internal int LastVisible { get; set; } = 3;

            public int ItemCount => Recycler?.ChildCount ?? 0;
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
            }
        }
    }

    /// <summary>
    /// A phone screen shows the first four rows until the user scrolls.
    /// </summary>
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }

        public int FindLastVisibleItemPosition() => Math.Min(LastVisible, ItemCount - 1);
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Android.App.Activity
    {
        public FragmentManager SupportFragmentManager { get; } = new FragmentManager();
    }

    public class FragmentManager : Java.Lang.Object
    {
    }

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public abstract class FragmentStatePagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
        }

        public abstract Fragment GetItem(int position);
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
    }

    /// <summary>
    /// Shows the current page: the fragment the adapter gives for it, and its view.
    /// </summary>
    [Android.Runtime.Register("androidx/viewpager/widget/ViewPager")]
    public class ViewPager : ViewGroup
    {
        private PagerAdapter adapter;
        private int currentItem;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                ShowPage(0);
            }
        }

        public int CurrentItem
        {
            get => currentItem;
            set => ShowPage(value);
        }

        private void ShowPage(int position)
        {
            RemoveAllViews();
            if (adapter == null || adapter.Count == 0)
                return;
            currentItem = Math.Clamp(position, 0, adapter.Count - 1);
            if (adapter is AndroidX.Fragment.App.FragmentStatePagerAdapter pages)
            {
                var fragment = pages.GetItem(currentItem);
                fragment.Activity = Context as AndroidX.Fragment.App.FragmentActivity;
                // Only the current page's fragment is made, anew on each change. Android's
                // ViewPager also keeps the neighbouring pages, and the fragment manager holds
                // their fragments.
                var view = fragment.OnCreateView(new LayoutInflater(Context), this, null);
                if (view != null)
                    AddView(view);
            }
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;
    }
}
