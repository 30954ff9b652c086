// Stand-in of android.view's touch and layout plumbing: a view hands each touch to its touch
// listener, and Layout sets its bounds and tells its layout-change listeners; the listener
// interfaces the PhotoView binding names.
using System.Collections.Generic;
using System.Linq;

namespace Android.Views
{
    public partial class View
    {
        private readonly List<IOnLayoutChangeListener> layoutListeners = new List<IOnLayoutChangeListener>();
        private IOnTouchListener touchListener;
        private int left, top;

        public void SetOnTouchListener(IOnTouchListener listener) => touchListener = listener;

        public void AddOnLayoutChangeListener(IOnLayoutChangeListener listener) => layoutListeners.Add(listener);

        /// <summary>
        /// Only the touch listener sees the event, and with no listener the result is false;
        /// Android passes an event no listener handled on to the view's own OnTouchEvent.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent e) => touchListener != null && touchListener.OnTouch(this, e);

        public void Layout(int l, int t, int r, int b)
        {
            int oldLeft = left, oldTop = top, oldRight = left + Width, oldBottom = top + Height;
            left = l;
            top = t;
            Width = r - l;
            Height = b - t;
            foreach (var listener in layoutListeners.ToList())
                listener.OnLayoutChange(this, l, t, r, b, oldLeft, oldTop, oldRight, oldBottom);
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public interface IOnLayoutChangeListener
        {
            void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom);
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public interface IOnLongClickListener
        {
            bool OnLongClick(View v);
        }
    }

    public class GestureDetector : Java.Lang.Object
    {
        public interface IOnDoubleTapListener
        {
            bool OnDoubleTap(MotionEvent e);
            bool OnDoubleTapEvent(MotionEvent e);
            bool OnSingleTapConfirmed(MotionEvent e);
        }
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator
    {
        float GetInterpolation(float input);
    }
}
