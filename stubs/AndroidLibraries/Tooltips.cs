// Stand-in of the Tooltips library: a bubble view with the message, added to the root layout
// given to the builder, at most one per anchor view, and removed when dismissed or tapped.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Com.Tomergoldst.Tooltips
{
    public class ToolTip : Java.Lang.Object
    {
        public Context Context { get; private set; }
        public View Anchor { get; private set; }
        public ViewGroup RootView { get; private set; }
        public string Message { get; private set; }
        public int Position { get; private set; }
        public int OffsetX { get; private set; }
        public int OffsetY { get; private set; }
        public int BackgroundColor { get; private set; }

        public class Builder
        {
            private readonly ToolTip tip = new ToolTip();

            public Builder(Context context, View anchorView, ViewGroup rootView, string message, int position)
            {
                tip.Context = context;
                tip.Anchor = anchorView;
                tip.RootView = rootView;
                tip.Message = message;
                tip.Position = position;
            }

            public Builder SetOffsetX(int offset)
            {
                tip.OffsetX = offset;
                return this;
            }

            public Builder SetOffsetY(int offset)
            {
                tip.OffsetY = offset;
                return this;
            }

            public Builder SetBackgroundColor(int color)
            {
                tip.BackgroundColor = color;
                return this;
            }

            public ToolTip Build() => tip;
        }
    }

    public class ToolTipsManager : Java.Lang.Object
    {
        private readonly ITipListener listener;
        private readonly Dictionary<View, View> tips = new Dictionary<View, View>();

        public ToolTipsManager(ITipListener listener)
        {
            this.listener = listener;
        }

        public View Show(ToolTip toolTip)
        {
            if (tips.TryGetValue(toolTip.Anchor, out var shown))
                return shown;
            // Position, offsets and background color go unused: the bubble is a plain TextView
            // appended to the root view, where the library places it next to the anchor.
            var bubble = new TextView(toolTip.Context) { Text = toolTip.Message };
            bubble.Click += (sender, e) => Dismiss(bubble, true);
            toolTip.RootView.AddView(bubble);
            tips[toolTip.Anchor] = bubble;
            return bubble;
        }

        public bool Dismiss(View view, bool byUser)
        {
            if (view.Parent == null)
                return false;
            tips.Remove(tips.First(t => t.Value == view).Key);
            view.Parent.RemoveView(view);
            // The second argument is the bubble's own Id, where the library passes the anchor
            // view's id.
            listener.OnTipDismissed(view, view.Id, byUser);
            return true;
        }

        public interface ITipListener
        {
            void OnTipDismissed(View p0, int p1, bool p2);
        }
    }
}
