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
        private static long clock;

        private static Drawable Photo()
        {
            var photo = new ShapeDrawable();
            photo.SetIntrinsicWidth(200);
            photo.SetIntrinsicHeight(100);
            return photo;
        }

        private static PhotoView NewView(int constructor = 0)
        {
            var context = new Android.App.Application();
            var view = constructor switch { 0 => new PhotoView(context), 1 => new PhotoView(context, null), _ => new PhotoView(context, null, 0) };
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
                var action = i == 0 ? MotionEventActions.Down : i == xy.Length - 2 ? MotionEventActions.Up : MotionEventActions.Move;
                attacher.OnTouch(view, MotionEvent.Obtain(start, start + i / 2 * step, action, xy[i], xy[i + 1], MetaKeyStates.None));
            }
        }

        private static void Tap(PhotoViewAttacher attacher, View view, float x, float y) => Touch(attacher, view, clock += 1000, 50, x, y, x, y);

        private static void DoubleTap(PhotoViewAttacher attacher, View view, float x, float y)
        {
            var start = clock += 1000;
            Touch(attacher, view, start, 50, x, y, x, y);
            Touch(attacher, view, start + 150, 50, x, y, x, y);
        }

        private static void AssertRect(RectF rect, float left, float top, float right, float bottom)
        {
            var expected = new[] { left, top, right, bottom };
            var actual = new[] { rect.Left, rect.Top, rect.Right, rect.Bottom };
            for (var i = 0; i < 4; i++)
                Assert.Equal(expected[i], actual[i], 2);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void EachConstructor_FitsThePhoto_AndScalesAboutTheCentre(int constructor)
        {
            var view = NewView(constructor);
            AssertRect(view.DisplayRect, 0, 100, 400, 300);
            Assert.Equal(1f, view.Scale);

            view.Scale = 2f;

            Assert.Equal(2f, view.Scale);
            AssertRect(view.DisplayRect, -200, 0, 600, 400);
        }

        [Fact]
        public void SetScale_AboutAPoint_KeepsThatPointInPlace()
        {
            var view = NewView();

            view.SetScale(2f, 100, 100, false);

            Assert.Equal(2f, view.Scale);
            AssertRect(view.DisplayRect, -100, 0, 700, 400);
        }

        [Fact]
        public void Attacher_IsOnePeerSharingTheViewsZoom()
        {
            var view = NewView();
            view.Scale = 2f;

            Assert.Same(view.Attacher, view.Attacher);
            Assert.Equal(2f, view.Attacher.Scale);
        }

        [Fact]
        public void ScaleLevelsInOrder_BoundTheScale()
        {
            var view = NewView();

            view.SetScaleLevels(0.5f, 2f, 4f);
            view.Scale = 0.5f;
            AssertRect(view.DisplayRect, 100, 150, 300, 250);
            view.Scale = 4f;

            Assert.Equal((0.5f, 2f, 4f, 4f), (view.MinimumScale, view.MediumScale, view.MaximumScale, view.Scale));
        }

        [Theory]
        [InlineData("scale", 0.5f)]
        [InlineData("scale", 3.5f)]
        [InlineData("minimum", 1.75f)]
        [InlineData("medium", 1f)]
        [InlineData("medium", 3f)]
        [InlineData("maximum", 1.5f)]
        [InlineData("levels", 2f)]
        public void ScaleOutsideTheLevels_OrLevelsOutOfOrder_Throw(string what, float value)
        {
            var view = NewView();
            Action set = what switch
            {
                "scale" => () => view.SetScale(value, true),
                "minimum" => () => view.MinimumScale = value,
                "medium" => () => view.MediumScale = value,
                "maximum" => () => view.MaximumScale = value,
                _ => () => view.SetScaleLevels(value, 1.5f, 3f)
            };

            Assert.Throws<Java.Lang.IllegalArgumentException>(set);
            Assert.Equal((1f, 1.75f, 3f, 1f), (view.MinimumScale, view.MediumScale, view.MaximumScale, view.Scale));
        }

        [Fact]
        public void NotZoomable_ADoubleTapDoesNotZoom()
        {
            var view = NewView();

            view.Zoomable = false;
            DoubleTap(view.Attacher, view, 200, 200);

            Assert.False(view.Zoomable);
            Assert.Equal(1f, view.Scale);
        }

        [Theory]
        [InlineData(90f, 0f)]
        [InlineData(30f, 60f)]
        public void Rotation_TurnsTheDisplayMatrix(float to, float by)
        {
            var view = NewView();
            var matrix = new Matrix();
            var values = new float[9];

            view.SetRotationTo(to);
            view.SetRotationBy(by);
            view.GetDisplayMatrix(matrix);
            matrix.GetValues(values);

            // the base scale 2 (200 to 400 wide) turned a quarter
            Assert.Equal(0f, values[Matrix.MscaleX], 3);
            Assert.Equal(2f, values[Matrix.MskewY], 3);
            AssertRect(view.DisplayRect, 100, 0, 300, 400);
        }

        [Fact]
        public void DisplayAndSuppMatrices_RoundTrip()
        {
            var view = NewView();
            Matrix display = new Matrix(), supp = new Matrix(), got = new Matrix();
            view.SetScale(2f, 100, 100, false);
            view.GetDisplayMatrix(display);
            view.GetSuppMatrix(supp);

            view.Scale = 1f;
            Assert.True(view.SetSuppMatrix(supp));
            view.GetSuppMatrix(got);
            Assert.Equal(supp, got);

            view.Scale = 1f;
            Assert.True(view.SetDisplayMatrix(display));
            view.GetDisplayMatrix(got);
            Assert.Equal(display, got);
            AssertRect(view.DisplayRect, -100, 0, 700, 400);
        }

        [Theory]
        [InlineData(200f, 200f, 0.5f, 0.5f)]
        [InlineData(0f, 100f, 0f, 0f)]
        [InlineData(399f, 299f, 0.9975f, 0.995f)]
        [InlineData(200f, 300f, -1f, -1f)]
        [InlineData(400f, 200f, -1f, -1f)]
        [InlineData(200f, 99.5f, -1f, -1f)]
        public void Tap_OnThePhotoReportsThePointOnIt_ElsewhereAnOutsideTap(float x, float y, float photoX, float photoY)
        {
            var view = NewView();
            var events = new List<string>();
            view.PhotoTap += (s, e) => events.Add($"photo {e.X} {e.Y} {e.View == view}");
            view.OutsidePhotoTap += (s, e) => events.Add($"outside {e.ImageView == view}");
            view.ViewTap += (s, e) => events.Add($"view {e.X} {e.Y} {e.View == view}");

            Tap(view.Attacher, view, x, y);

            Assert.Equal(new[] { $"view {x} {y} True", photoX < 0 ? "outside True" : $"photo {photoX} {photoY} True" }, events);
        }

        [Fact]
        public void DoubleTap_ZoomsToTheMediumScale_ReportingScaleAndMatrix()
        {
            var view = NewView();
            var events = new List<string>();
            view.ScaleChange += (s, e) => events.Add($"scale {e.ScaleFactor} {e.FocusX} {e.FocusY}");
            view.MatrixChange += (s, e) => events.Add($"matrix {e.Rect}");

            DoubleTap(view.Attacher, view, 100, 200);

            Assert.Equal(1.75f, view.Scale);
            Assert.Equal(new[] { "scale 1.75 100 200", "matrix RectF(-75, 25, 625, 375)" }, events);
        }

        [Fact]
        public void Drag_MovesTheZoomedPhoto_ReportingTheDistance()
        {
            var view = NewView();
            view.Scale = 2f;
            var drags = new List<(float, float)>();
            RectF reported = null;
            view.ViewDrag += (s, e) => drags.Add((e.Dx, e.Dy));
            view.MatrixChange += (s, e) => reported = e.Rect;

            Touch(view.Attacher, view, clock += 1000, 400, 200, 200, 250, 200, 250, 200);

            Assert.Equal(new[] { (50f, 0f) }, drags);
            AssertRect(view.DisplayRect, -150, 0, 650, 400);
            AssertRect(reported, -150, 0, 650, 400);
        }

        [Fact]
        public void FastDrag_IsASingleFling()
        {
            var view = NewView();
            SingleFlingEventArgs fling = null;
            view.SingleFling += (s, e) => fling = e;

            Touch(view.Attacher, view, clock += 1000, 20, 100, 200, 300, 200, 300, 200);

            Assert.Equal((200 / 0.04f, 0f), (fling.VelocityX, fling.VelocityY));
            Assert.Equal((100f, 300f), (fling.E1.GetX(), fling.E2.GetX()));
        }

        [Fact]
        public void EventHandlers_KeepTheListenerUntilTheLastOneIsRemoved()
        {
            var view = NewView();
            var calls = new List<string>();
            EventHandler<ViewTapEventArgs> first = (s, e) => calls.Add("first"), second = (s, e) => calls.Add("second");

            view.ViewTap += first;
            view.ViewTap += second;
            view.ViewTap -= first;
            Tap(view.Attacher, view, 200, 200);
            view.ViewTap -= second;
            Tap(view.Attacher, view, 200, 200);
            view.ViewTap += first;
            Tap(view.Attacher, view, 200, 200);

            Assert.Equal(new[] { "second", "first" }, calls);
        }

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

            Tap(view.Attacher, view, 300, 150);
            Tap(view.Attacher, view, 200, 50);
            DoubleTap(view.Attacher, view, 200, 200);
            Touch(view.Attacher, view, clock += 1000, 20, 200, 200, 260, 200, 260, 200);

            Assert.Equal(new[]
            {
                "view 300 150", "photo 0.75 0.25", "view 200 50", "outside", "view 200 200", "photo 0.5 0.5",
                "scale 1.75", "matrix RectF(-150, 25, 550, 375)", "drag 60 0", "matrix RectF(-90, 25, 610, 375)", $"fling {60 / 0.04f}"
            }, listener.Calls);
        }

        [Fact]
        public void Attacher_OnAPlainImageView_PlacesTheImageByItsScaleType()
        {
            var image = new ImageView(new Android.App.Application());
            image.SetImageDrawable(Photo());
            image.Layout(0, 0, 400, 400);
            var attacher = new PhotoViewAttacher(image);
            var display = new Matrix();

            Assert.True(attacher.IsZoomEnabled);
            Assert.Same(ImageView.ScaleType.FitCenter, attacher.ScaleType);
            attacher.ScaleType = ImageView.ScaleType.FitStart;
            attacher.GetDisplayMatrix(display);

            AssertRect(attacher.DisplayRect, 0, 0, 400, 200);
            Assert.Equal(display, attacher.ImageMatrix);
            Assert.Equal(display, image.ImageMatrix);
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => attacher.ScaleType = ImageView.ScaleType.Matrix);
            attacher.Scale = 2f;
            attacher.Update();
            Assert.Equal(1f, attacher.Scale);
        }

        [Fact]
        public void Attacher_OnAPlainImageView_ReportsClicksAndTaps()
        {
            var image = new ImageView(new Android.App.Application());
            image.SetImageDrawable(Photo());
            image.Layout(0, 0, 400, 400);
            var attacher = new PhotoViewAttacher(image);
            var listener = new Listener();
            attacher.SetOnClickListener(listener);
            attacher.SetOnLongClickListener(listener);
            attacher.PhotoTap += (s, e) => listener.Calls.Add($"photo event {e.X} {e.Y}");

            Tap(attacher, image, 100, 150);
            Touch(attacher, image, clock += 1000, 600, 100, 150, 100, 150);

            Assert.Equal(new[] { "click", "photo event 0.25 0.25", "long click" }, listener.Calls);
        }
    }
}
