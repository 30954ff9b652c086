// Stand-in of android.widget.ImageView's image matrix and its ScaleType values.
namespace Android.Widget
{
    public partial class ImageView
    {
        /// <summary>
        /// Stores the given matrix itself with no redraw; Android's setImageMatrix copies its
        /// values into the view's own matrix and invalidates the view.
        /// </summary>
        public Android.Graphics.Matrix ImageMatrix { get; set; } = new Android.Graphics.Matrix();

        public sealed class ScaleType : Java.Lang.Object
        {
            private readonly string name;

            private ScaleType(string name)
            {
                this.name = name;
            }

            public static ScaleType Matrix { get; } = new ScaleType("MATRIX");
            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");
            public static ScaleType FitStart { get; } = new ScaleType("FIT_START");
            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");
            public static ScaleType FitEnd { get; } = new ScaleType("FIT_END");
            public static ScaleType Center { get; } = new ScaleType("CENTER");
            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");
            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");

            public override string ToString() => name;
        }
    }
}
