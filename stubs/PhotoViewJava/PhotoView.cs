// Stand-in of the Java library com.github.dalsalia.photoview: PhotoView, an ImageView that zooms.
// Its view part is the platform view it draws in (its managed peer); the zoom is its attacher's.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Github.Dalsalia.Photoview
{
    [JavaClass("com/github/dalsalia/photoview/PhotoView")]
    public class PhotoView
    {
        private readonly PhotoViewAttacher attacher;

        public PhotoView(Context context) : this(context, null)
        {
        }

        public PhotoView(Context context, IAttributeSet attr) : this(context, attr, 0)
        {
        }

        /// <summary>
        /// In this stub the attribute set and style are ignored, and the attacher is built on the
        /// platform view behind this peer. The library's PhotoView instead passes them to its
        /// ImageView base and sets that view's scale type to MATRIX before applying any pending
        /// one.
        /// </summary>
        public PhotoView(Context context, IAttributeSet attr, int defStyle)
        {
            attacher = new PhotoViewAttacher((ImageView)Jvm.Peer(this));
        }

        public PhotoViewAttacher GetAttacher() => attacher;
        public RectF GetDisplayRect() => attacher.GetDisplayRect();
        public float GetMinimumScale() => attacher.GetMinimumScale();
        public float GetMediumScale() => attacher.GetMediumScale();
        public float GetMaximumScale() => attacher.GetMaximumScale();
        public void SetMinimumScale(float scale) => attacher.SetMinimumScale(scale);
        public void SetMediumScale(float scale) => attacher.SetMediumScale(scale);
        public void SetMaximumScale(float scale) => attacher.SetMaximumScale(scale);
        public void SetScaleLevels(float minimumScale, float mediumScale, float maximumScale) => attacher.SetScaleLevels(minimumScale, mediumScale, maximumScale);
        public float GetScale() => attacher.GetScale();
        public void SetScale(float scale) => attacher.SetScale(scale);
        public void SetScale(float scale, bool animate) => attacher.SetScale(scale, animate);
        public void SetScale(float scale, float focalX, float focalY, bool animate) => attacher.SetScale(scale, focalX, focalY, animate);
        public bool IsZoomable() => attacher.IsZoomable();
        public void SetZoomable(bool zoomable) => attacher.SetZoomable(zoomable);
        public void GetDisplayMatrix(Matrix matrix) => attacher.GetDisplayMatrix(matrix);
        public void GetSuppMatrix(Matrix matrix) => attacher.GetSuppMatrix(matrix);
        public bool SetDisplayMatrix(Matrix finalRectangle) => attacher.SetDisplayMatrix(finalRectangle);
        public bool SetSuppMatrix(Matrix matrix) => attacher.SetSuppMatrix(matrix);
        public void SetRotationTo(float rotationDegree) => attacher.SetRotationTo(rotationDegree);
        public void SetRotationBy(float rotationDegree) => attacher.SetRotationBy(rotationDegree);
        public void SetAllowParentInterceptOnEdge(bool allow) => attacher.SetAllowParentInterceptOnEdge(allow);
        public void SetZoomTransitionDuration(int milliseconds) => attacher.SetZoomTransitionDuration(milliseconds);
        public void SetOnDoubleTapListener(GestureDetector.IOnDoubleTapListener listener) => attacher.SetOnDoubleTapListener(listener);
        public void SetOnMatrixChangeListener(object listener) => attacher.SetOnMatrixChangeListener(listener);
        public void SetOnPhotoTapListener(object listener) => attacher.SetOnPhotoTapListener(listener);
        public void SetOnOutsidePhotoTapListener(object listener) => attacher.SetOnOutsidePhotoTapListener(listener);
        public void SetOnViewTapListener(object listener) => attacher.SetOnViewTapListener(listener);
        public void SetOnScaleChangeListener(object listener) => attacher.SetOnScaleChangeListener(listener);
        public void SetOnSingleFlingListener(object listener) => attacher.SetOnSingleFlingListener(listener);
        public void SetOnViewDragListener(object listener) => attacher.SetOnViewDragListener(listener);
    }
}
