/*
 * Exercises the PhotoView binding by feeding timed touch events straight into its attacher and
 * recording what its events and listener interfaces report. The 200x100 photo is fitted at scale 2
 * into the 400x400 view, so a view point (x, y) on it maps to photo coordinates (x / 400, (y -
 * 100) / 200). One shared clock keeps gestures apart, and the Tap, DoubleTap and Touch helpers
 * build every gesture from down, move and up events. Both the C# events and the Java-style
 * listener objects are checked, on a PhotoView and on a plain ImageView.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using GitHub.DalsaLia.PhotoViewLib;
using Xunit;

namespace RalraBex.Tests.PhotoViewLib
{
    /// <summary>
    /// The PhotoView binding through its own classes, on the platform, JVM and library stand-ins:
    /// a 200x100 photo in a 400x400 view shows fitted at (0, 100)-(400, 300).
    /// </summary>
    public class PhotoViewTests
    {
        /// <summary>
        /// Moves forward 1000 ms for each gesture, so one gesture is never read as the second tap
        /// of another.
        /// </summary>
        private static long clock;

        private static Drawable Photo()
        {
            var photo = new ShapeDrawable();
            photo.SetIntrinsicWidth(200);
            photo.SetIntrinsicHeight(100);
            return photo;
        }

        private static PhotoView NewView()
        {
            var view = new PhotoView(new Android.App.Application());
            view.SetImageDrawable(Photo());
            view.Layout(0, 0, 400, 400);
            return view;
        }

        /// <summary>
        /// One finger: down at the first point, moves to the middle ones, up at the last, step ms apart.
        /// </summary>
        private static void Touch(PhotoViewAttacher attacher, View view, long start, long step, params float[] xy)
        {
            for (var i = 0; i < xy.Length; i += 2)
            {
                // The first point is a down, the last point is an up and any points between are
                // moves. A single point gives only a down.
                var action = i == 0 ? MotionEventActions.Down : i == xy.Length - 2 ? MotionEventActions.Up : MotionEventActions.Move;
                // Point n is sent n × step ms after the start.
                attacher.OnTouch(view, MotionEvent.Obtain(start, start + i / 2 * step, action, xy[i], xy[i + 1], MetaKeyStates.None));
            }
        }

        private static void Tap(PhotoViewAttacher attacher, View view, float x, float y) => Touch(attacher, view, clock += 1000, 50, x, y, x, y);

        private static void DoubleTap(PhotoViewAttacher attacher, View view, float x, float y)
        {
            var start = clock += 1000;
            Touch(attacher, view, start, 50, x, y, x, y);
            // The second tap starts 150 ms after the first one, which is 100 ms after the first
            // up, so the two taps count as one double tap.
            Touch(attacher, view, start + 150, 50, x, y, x, y);
        }

        [Theory]
        [InlineData(200f, 200f, 0.5f, 0.5f)]
        [InlineData(200f, 300f, -1f, -1f)]
        public void Tap_OnThePhotoReportsThePointOnIt_ElsewhereAnOutsideTap(float x, float y, float photoX, float photoY)
        {
            var view = NewView();
            var events = new List<string>();
            view.PhotoTap += (s, e) => events.Add($"photo {e.X} {e.Y} {e.View == view}");
            view.OutsidePhotoTap += (s, e) => events.Add($"outside {e.ImageView == view}");
            view.ViewTap += (s, e) => events.Add($"view {e.X} {e.Y} {e.View == view}");

            Tap(view.Attacher, view, x, y);

            // The view tap is reported before the photo or outside tap.
            Assert.Equal(new[] { $"view {x} {y} True", photoX < 0 ? "outside True" : $"photo {photoX} {photoY} True" }, events);
        }

        [Fact]
        public void EventHandlers_KeepTheListenerUntilTheLastOneIsRemoved()
        {
            var view = NewView();
            var calls = new List<string>();
            EventHandler<ViewTapEventArgs> first = (s, e) => calls.Add("first"), second = (s, e) => calls.Add("second");

            view.ViewTap += first;
            view.ViewTap += second;
            // Removing one handler while another is still attached leaves the taps reported. Once
            // the last one is removed, a tap reports nothing, and adding a handler again restores
            // the reporting.
            view.ViewTap -= first;
            Tap(view.Attacher, view, 200, 200);
            view.ViewTap -= second;
            Tap(view.Attacher, view, 200, 200);
            view.ViewTap += first;
            Tap(view.Attacher, view, 200, 200);

            Assert.Equal(new[] { "second", "first" }, calls);
        }

        /// <summary>
        /// Implements every listener interface and records each call as text in the order the calls
        /// arrive.
        /// </summary>
        private sealed class Listener : Java.Lang.Object, IOnPhotoTapListener, IOnOutsidePhotoTapListener, IOnViewTapListener,
            IOnScaleChangedListener, IOnMatrixChangedListener, IOnViewDragListener, IOnSingleFlingListener, View.IOnClickListener, View.IOnLongClickListener
        {
            public List<string> Calls { get; } = new List<string>();
            public void OnPhotoTap(ImageView view, float x, float y) => Calls.Add($"photo {x} {y}");
            public void OnOutsidePhotoTap(ImageView imageView) => Calls.Add("outside");
            public void OnViewTap(View view, float x, float y) => Calls.Add($"view {x} {y}");
            public void OnScaleChange(float scaleFactor, float focusX, float focusY) => Calls.Add($"scale {scaleFactor}");
            public void OnMatrixChanged(RectF rect) => Calls.Add($"matrix {rect}");
            public void OnDrag(float dx, float dy) => Calls.Add($"drag {dx} {dy}");
            public void OnClick(View v) => Calls.Add("click");

            public bool OnLongClick(View v)
            {
                Calls.Add("long click");
                // Returning true marks the long click as handled.
                return true;
            }

            public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                Calls.Add($"fling {velocityX}");
                return true;
            }
        }

        [Fact]
        public void ListenerObjects_HearEveryGesture()
        {
            var view = NewView();
            var listener = new Listener();
            view.SetOnPhotoTapListener(listener);
            view.SetOnOutsidePhotoTapListener(listener);
            view.SetOnViewTapListener(listener);
            view.SetOnScaleChangeListener(listener);
            view.SetOnMatrixChangeListener(listener);
            view.SetOnViewDragListener(listener);
            view.SetOnSingleFlingListener(listener);

            // (300, 150) maps to (0.75, 0.25), and (200, 50) lies above the photo's top at y 100.
            Tap(view.Attacher, view, 300, 150);
            Tap(view.Attacher, view, 200, 50);
            // The double tap scales by 1.75 about (200, 200). The 400x200 photo becomes 700x350
            // with left = 200 − 200 × 1.75 = −150 and top = 200 − 100 × 1.75 = 25.
            DoubleTap(view.Attacher, view, 200, 200);
            // A 60 px drag to the right moves the rectangle to (−90, 25, 610, 375). With a 20 ms
            // step the 60 px take 40 ms, which gives a fling at 60 / 0.04 = 1500 px/s.
            Touch(view.Attacher, view, clock += 1000, 20, 200, 200, 260, 200, 260, 200);

            Assert.Equal(new[]
            {
                "view 300 150", "photo 0.75 0.25", "view 200 50", "outside", "view 200 200", "photo 0.5 0.5",
                "scale 1.75", "matrix RectF(-150, 25, 550, 375)", "drag 60 0", "matrix RectF(-90, 25, 610, 375)", $"fling {60 / 0.04f}"
            }, listener.Calls);
        }

        [Fact]
        public void Attacher_OnAPlainImageView_ReportsClicksAndTaps()
        {
            var image = new ImageView(new Android.App.Application());
            image.SetImageDrawable(Photo());
            image.Layout(0, 0, 400, 400);
            // A PhotoViewAttacher gives a plain ImageView the same tap handling as a PhotoView.
            var attacher = new PhotoViewAttacher(image);
            var listener = new Listener();
            attacher.SetOnClickListener(listener);
            attacher.SetOnLongClickListener(listener);
            attacher.PhotoTap += (s, e) => listener.Calls.Add($"photo event {e.X} {e.Y}");

            // The tap is reported as a click, then as a photo tap at (100 / 400, 50 / 200) =
            // (0.25, 0.25).
            Tap(attacher, image, 100, 150);
            // A press held 600 ms in one spot is reported only as a long click.
            Touch(attacher, image, clock += 1000, 600, 100, 150, 100, 150);

            Assert.Equal(new[] { "click", "photo event 0.25 0.25", "long click" }, listener.Calls);
        }
    }
}
