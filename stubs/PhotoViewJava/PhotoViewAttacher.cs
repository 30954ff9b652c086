// Stand-in of the Java library com.github.dalsalia.photoview: PhotoViewAttacher, the zoom on any
// ImageView. The image shows through a draw matrix = base matrix (the drawable fitted in the view
// by the scale type) followed by the supplementary matrix (the user's scale, rotation and
// translation), kept inside the view's bounds. Gestures come from the view's touch events; the
// stand-in applies zooms at once (no animation) and calls the listeners through the JVM.
using System;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;

namespace Com.Github.Dalsalia.Photoview
{
    [JavaClass("com/github/dalsalia/photoview/PhotoViewAttacher")]
    public class PhotoViewAttacher : View.IOnTouchListener, View.IOnLayoutChangeListener
    {
        /// <summary>
        /// These are fixed pixel and millisecond thresholds. The library reads its touch slop,
        /// minimum fling velocity and tap timeouts from the platform's ViewConfiguration, where the
        /// slop and the velocity are scaled to the screen density.
        /// </summary>
        private const float TouchSlop = 8, MinFlingVelocity = 150;
        private const long DoubleTapTimeout = 300, LongPressTimeout = 500;

        private readonly ImageView imageView;
        private readonly Matrix suppMatrix = new Matrix();
        private float minScale = 1, midScale = 1.75f, maxScale = 3, baseRotation;
        private bool zoomEnabled = true;
        private ImageView.ScaleType scaleType = ImageView.ScaleType.FitCenter;
        private object matrixListener, photoTapListener, outsideTapListener, viewTapListener, scaleListener, flingListener, dragListener;
        private View.IOnClickListener clickListener;
        private View.IOnLongClickListener longClickListener;
        private GestureDetector.IOnDoubleTapListener doubleTapListener;
        private MotionEvent down, last, lastTapUp;
        private bool dragging;

        public PhotoViewAttacher(ImageView imageView)
        {
            this.imageView = imageView;
            imageView.SetOnTouchListener(this);
            imageView.AddOnLayoutChangeListener(this);
            Update();
        }

        public RectF GetDisplayRect()
        {
            CheckMatrixBounds();
            return DisplayRect(DrawMatrix());
        }

        public Matrix GetImageMatrix() => DrawMatrix();

        public bool IsZoomEnabled() => zoomEnabled;

        public bool IsZoomable() => zoomEnabled;

        public void SetZoomable(bool zoomable)
        {
            zoomEnabled = zoomable;
            Update();
        }

        public float GetMinimumScale() => minScale;

        public float GetMediumScale() => midScale;

        public float GetMaximumScale() => maxScale;

        public void SetMinimumScale(float scale) => SetScaleLevels(scale, midScale, maxScale);

        public void SetMediumScale(float scale) => SetScaleLevels(minScale, scale, maxScale);

        public void SetMaximumScale(float scale) => SetScaleLevels(minScale, midScale, scale);

        public void SetScaleLevels(float minimumScale, float mediumScale, float maximumScale)
        {
            if (minimumScale >= mediumScale)
                throw new IllegalArgumentException("Minimum zoom has to be less than Medium zoom. Call setMinimumZoom() with a more appropriate value");
            if (mediumScale >= maximumScale)
                throw new IllegalArgumentException("Medium zoom has to be less than Maximum zoom. Call setMaximumZoom() with a more appropriate value");
            minScale = minimumScale;
            midScale = mediumScale;
            maxScale = maximumScale;
        }

        /// <summary>
        /// The supplementary matrix's scale, whatever its rotation.
        /// </summary>
        public float GetScale()
        {
            var v = new float[9];
            suppMatrix.GetValues(v);
            return (float)System.Math.Sqrt(v[Matrix.MscaleX] * v[Matrix.MscaleX] + v[Matrix.MskewY] * v[Matrix.MskewY]);
        }

        public void SetScale(float scale) => SetScale(scale, false);

        public void SetScale(float scale, bool animate) => SetScale(scale, imageView.Width / 2f, imageView.Height / 2f, animate);

        /// <summary>
        /// Scales about the focal point (view coordinates); an animated zoom ends as one scale step
        /// and reports it to the scale listener.
        /// </summary>
        public void SetScale(float scale, float focalX, float focalY, bool animate)
        {
            if (scale < minScale || scale > maxScale)
                throw new IllegalArgumentException("Scale must be within the range of minScale and maxScale");
            if (animate)
            {
                OnScale(scale / GetScale(), focalX, focalY);
                return;
            }
            suppMatrix.SetScale(scale, scale, focalX, focalY);
            CheckAndDisplayMatrix();
        }

        public ImageView.ScaleType GetScaleType() => scaleType;

        public void SetScaleType(ImageView.ScaleType type)
        {
            if (type == ImageView.ScaleType.Matrix)
                throw new IllegalArgumentException("Matrix scale type is not supported");
            if (type == null || type == scaleType)
                return;
            scaleType = type;
            Update();
        }

        public void GetDisplayMatrix(Matrix matrix) => matrix.Set(DrawMatrix());

        public void GetSuppMatrix(Matrix matrix) => matrix.Set(suppMatrix);

        /// <summary>
        /// Makes the draw matrix the given one: the supplementary matrix becomes final x base^-1.
        /// </summary>
        public bool SetDisplayMatrix(Matrix finalMatrix)
        {
            var inverse = new Matrix();
            if (!CanSet(finalMatrix) || !BaseMatrix().Invert(inverse))
                return false;
            suppMatrix.Set(inverse);
            suppMatrix.PostConcat(finalMatrix);
            CheckAndDisplayMatrix();
            return true;
        }

        public bool SetSuppMatrix(Matrix matrix)
        {
            if (!CanSet(matrix))
                return false;
            suppMatrix.Set(matrix);
            CheckAndDisplayMatrix();
            return true;
        }

        private bool CanSet(Matrix matrix)
        {
            if (matrix == null)
                throw new IllegalArgumentException("Matrix cannot be null");
            return imageView.Drawable != null;
        }

        public void SetRotationTo(float degrees)
        {
            suppMatrix.SetRotate(degrees % 360);
            CheckAndDisplayMatrix();
        }

        public void SetRotationBy(float degrees)
        {
            suppMatrix.PostRotate(degrees % 360);
            CheckAndDisplayMatrix();
        }

        public void SetBaseRotation(float degrees)
        {
            baseRotation = degrees % 360;
            Update();
        }

        /// <summary>
        /// Back to the fitted image: the supplementary matrix keeps only the base rotation.
        /// </summary>
        public void Update()
        {
            suppMatrix.Reset();
            suppMatrix.PostRotate(baseRotation);
            CheckAndDisplayMatrix();
        }

        // No parent scrolls and no zoom animates here, so these settings change nothing.
        public void SetAllowParentInterceptOnEdge(bool allow)
        {
        }

        public void SetZoomTransitionDuration(int milliseconds)
        {
        }

        public void SetZoomInterpolator(Android.Views.Animations.IInterpolator interpolator)
        {
        }

        public void SetOnMatrixChangeListener(object listener) => matrixListener = listener;
        public void SetOnPhotoTapListener(object listener) => photoTapListener = listener;
        public void SetOnOutsidePhotoTapListener(object listener) => outsideTapListener = listener;
        public void SetOnViewTapListener(object listener) => viewTapListener = listener;
        public void SetOnScaleChangeListener(object listener) => scaleListener = listener;
        public void SetOnSingleFlingListener(object listener) => flingListener = listener;
        public void SetOnViewDragListener(object listener) => dragListener = listener;
        public void SetOnClickListener(View.IOnClickListener listener) => clickListener = listener;
        public void SetOnLongClickListener(View.IOnLongClickListener listener) => longClickListener = listener;
        public void SetOnDoubleTapListener(GestureDetector.IOnDoubleTapListener listener) => doubleTapListener = listener;

        public void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
        {
            if (left != oldLeft || top != oldTop || right != oldRight || bottom != oldBottom)
                Update();
        }

        /// <summary>
        /// Gestures of one finger: a down and an up within the touch slop is a tap (a second one
        /// within the double-tap timeout a double tap, a held one a long press); moving past the
        /// slop drags, and a drag ending fast enough is a fling.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (!zoomEnabled || imageView.Drawable == null)
                return false;
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    down = last = e;
                    dragging = false;
                    return true;
                // Only one pointer is followed here, so there is no pinch zoom. The library also
                // feeds the events to a ScaleGestureDetector, zooms with two fingers, and on lift
                // animates the scale back inside the minimum and maximum.
                case MotionEventActions.Move when down != null:
                    Move(e);
                    return true;
                case MotionEventActions.Up when down != null:
                    Move(e);
                    // A long press is recognised only when the finger lifts, at least 500 ms after
                    // the down. The platform GestureDetector that the library relies on fires it
                    // while the finger is still down.
                    if (dragging)
                        Fling(down, e);
                    else if (e.EventTime - down.EventTime >= LongPressTimeout)
                        longClickListener?.OnLongClick(imageView);
                    else
                        Tap(down, e);
                    down = null;
                    return true;
            }
            return false;
        }

        private void Move(MotionEvent e)
        {
            float dx = e.GetX() - last.GetX(), dy = e.GetY() - last.GetY();
            if (!dragging && System.Math.Sqrt(dx * dx + dy * dy) < TouchSlop)
                return;
            dragging = true;
            last = e;
            if (dx != 0 || dy != 0)
                OnDrag(dx, dy);
        }

        private void OnDrag(float dx, float dy)
        {
            if (dragListener != null)
                Jvm.Call(dragListener, "onDrag", "(FF)V", dx, dy);
            suppMatrix.PostTranslate(dx, dy);
            CheckAndDisplayMatrix();
        }

        private void Fling(MotionEvent start, MotionEvent end)
        {
            var seconds = System.Math.Max(1, end.EventTime - start.EventTime) / 1000f;
            float vx = (end.GetX() - start.GetX()) / seconds, vy = (end.GetY() - start.GetY()) / seconds;
            // The fling only reaches the listener and never moves the image. Its velocity is the
            // average over the whole gesture: 60 px in 200 ms gives 300 px/s, which passes the
            // threshold. The library calls the single-fling listener only while the scale is at
            // most 1, and otherwise carries the image on with an OverScroller.
            if (flingListener != null && System.Math.Max(System.Math.Abs(vx), System.Math.Abs(vy)) >= MinFlingVelocity)
                Jvm.Call(flingListener, "onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", start, end, vx, vy);
        }

        private void Tap(MotionEvent start, MotionEvent up)
        {
            var second = lastTapUp != null && start.EventTime - lastTapUp.EventTime <= DoubleTapTimeout;
            lastTapUp = second ? null : up;
            if (doubleTapListener != null)
            {
                if (second)
                    doubleTapListener.OnDoubleTap(start);
                else
                    doubleTapListener.OnSingleTapConfirmed(up);
            }
            else if (second)
                SetScale(GetScale() < midScale ? midScale : minScale, up.GetX(), up.GetY(), true);
            else
                SingleTap(up.GetX(), up.GetY());
        }

        private void SingleTap(float x, float y)
        {
            clickListener?.OnClick(imageView);
            if (viewTapListener != null)
                Jvm.Call(viewTapListener, "onViewTap", "(Landroid/view/View;FF)V", imageView, x, y);
            var rect = GetDisplayRect();
            if (rect != null && rect.Contains(x, y))
            {
                if (photoTapListener != null)
                    Jvm.Call(photoTapListener, "onPhotoTap", "(Landroid/widget/ImageView;FF)V", imageView, (x - rect.Left) / rect.Width(), (y - rect.Top) / rect.Height());
            }
            else if (outsideTapListener != null)
                Jvm.Call(outsideTapListener, "onOutsidePhotoTap", "(Landroid/widget/ImageView;)V", imageView);
        }

        private void OnScale(float factor, float focusX, float focusY)
        {
            if (scaleListener != null)
                Jvm.Call(scaleListener, "onScaleChange", "(FFF)V", factor, focusX, focusY);
            suppMatrix.PostScale(factor, factor, focusX, focusY);
            CheckAndDisplayMatrix();
        }

        private void CheckAndDisplayMatrix()
        {
            if (!CheckMatrixBounds())
                return;
            var matrix = DrawMatrix();
            imageView.ImageMatrix = matrix;
            var rect = DisplayRect(matrix);
            if (matrixListener != null)
                Jvm.Call(matrixListener, "onMatrixChanged", "(Landroid/graphics/RectF;)V", rect);
        }

        /// <summary>
        /// Keeps the image on screen: a side smaller than the view is aligned as the scale type
        /// says, a larger one may not leave a gap at either edge.
        /// </summary>
        private bool CheckMatrixBounds()
        {
            var rect = DisplayRect(DrawMatrix());
            if (rect == null)
                return false;
            suppMatrix.PostTranslate(Shift(rect.Left, rect.Right, imageView.Width), Shift(rect.Top, rect.Bottom, imageView.Height));
            return true;
        }

        private float Shift(float low, float high, float size)
        {
            if (high - low <= size)
                return (size - (high - low)) * Alignment() - low;
            return low > 0 ? -low : high < size ? size - high : 0;
        }

        private float Alignment() => scaleType == ImageView.ScaleType.FitStart ? 0 : scaleType == ImageView.ScaleType.FitEnd ? 1 : 0.5f;

        private Matrix DrawMatrix()
        {
            var matrix = BaseMatrix();
            matrix.PostConcat(suppMatrix);
            return matrix;
        }

        private RectF DisplayRect(Matrix matrix)
        {
            var drawable = imageView.Drawable;
            if (drawable == null)
                return null;
            var rect = new RectF(0, 0, drawable.IntrinsicWidth, drawable.IntrinsicHeight);
            matrix.MapRect(rect);
            return rect;
        }

        /// <summary>
        /// The drawable placed in the view by the scale type.
        /// </summary>
        private Matrix BaseMatrix()
        {
            var matrix = new Matrix();
            var drawable = imageView.Drawable;
            float vw = imageView.Width, vh = imageView.Height;
            if (drawable == null || drawable.IntrinsicWidth <= 0 || drawable.IntrinsicHeight <= 0 || vw <= 0 || vh <= 0)
                return matrix;
            float dw = drawable.IntrinsicWidth, dh = drawable.IntrinsicHeight, fit = System.Math.Min(vw / dw, vh / dh);
            float sx = fit, sy = fit;
            if (scaleType == ImageView.ScaleType.Center)
                sx = sy = 1;
            else if (scaleType == ImageView.ScaleType.CenterCrop)
                sx = sy = System.Math.Max(vw / dw, vh / dh);
            else if (scaleType == ImageView.ScaleType.CenterInside)
                sx = sy = System.Math.Min(1, fit);
            else if (scaleType == ImageView.ScaleType.FitXy)
            {
                sx = vw / dw;
                sy = vh / dh;
            }
            matrix.SetScale(sx, sy);
            matrix.PostTranslate((vw - dw * sx) * Alignment(), (vh - dh * sy) * Alignment());
            return matrix;
        }
    }
}
