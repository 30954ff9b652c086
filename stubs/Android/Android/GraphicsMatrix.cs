// Stand-in of android.graphics.Matrix and RectF (real 3x3 arithmetic) and of a drawable's
// intrinsic size (ShapeDrawable takes one).
using System;
using System.Linq;

namespace Android.Graphics
{
    public class Matrix : Java.Lang.Object
    {
        public const int MscaleX = 0, MskewY = 3;

        private float[] v = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

        public Matrix()
        {
        }

        public void Reset() => v = new float[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

        public void Set(Matrix src) => v = src == null ? new float[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 } : (float[])src.v.Clone();

        public void GetValues(float[] values) => Array.Copy(v, values, 9);

        public void SetScale(float sx, float sy) => SetScale(sx, sy, 0, 0);

        public void SetScale(float sx, float sy, float px, float py) => v = new[] { sx, 0, px - sx * px, 0, sy, py - sy * py, 0, 0, 1 };

        /// <summary>
        /// A rotation about the origin; sines and cosines of whole quarter turns come out exact.
        /// </summary>
        public void SetRotate(float degrees)
        {
            var radians = degrees * Math.PI / 180;
            float sin = (float)Math.Round(Math.Sin(radians), 6), cos = (float)Math.Round(Math.Cos(radians), 6);
            v = new[] { cos, -sin, 0, sin, cos, 0, 0, 0, 1 };
        }

        public bool PostTranslate(float dx, float dy) => PostConcat(new float[] { 1, 0, dx, 0, 1, dy, 0, 0, 1 });

        public bool PostScale(float sx, float sy, float px, float py) => PostConcat(new[] { sx, 0, px - sx * px, 0, sy, py - sy * py, 0, 0, 1 });

        public bool PostRotate(float degrees)
        {
            var rotation = new Matrix();
            rotation.SetRotate(degrees);
            return PostConcat(rotation);
        }

        /// <summary>
        /// this = other x this: other applies after this.
        /// </summary>
        public bool PostConcat(Matrix other) => PostConcat(other.v);

        private bool PostConcat(float[] a)
        {
            var r = new float[9];
            for (var row = 0; row < 3; row++)
                for (var col = 0; col < 3; col++)
                    r[row * 3 + col] = a[row * 3] * v[col] + a[row * 3 + 1] * v[3 + col] + a[row * 3 + 2] * v[6 + col];
            v = r;
            return true;
        }

        public bool Invert(Matrix inverse)
        {
            var det = v[0] * (v[4] * v[8] - v[5] * v[7]) - v[1] * (v[3] * v[8] - v[5] * v[6]) + v[2] * (v[3] * v[7] - v[4] * v[6]);
            if (det == 0)
                return false;
            inverse.v = new[]
            {
                (v[4] * v[8] - v[5] * v[7]) / det, (v[2] * v[7] - v[1] * v[8]) / det, (v[1] * v[5] - v[2] * v[4]) / det,
                (v[5] * v[6] - v[3] * v[8]) / det, (v[0] * v[8] - v[2] * v[6]) / det, (v[2] * v[3] - v[0] * v[5]) / det,
                (v[3] * v[7] - v[4] * v[6]) / det, (v[1] * v[6] - v[0] * v[7]) / det, (v[0] * v[4] - v[1] * v[3]) / det
            };
            return true;
        }

        /// <summary>
        /// Maps the rect's corners and keeps their bounds; true when the result is still the
        /// image of the rect (no rotation or skew).
        /// </summary>
        public bool MapRect(RectF rect)
        {
            var xs = new[] { rect.Left, rect.Right, rect.Left, rect.Right };
            var ys = new[] { rect.Top, rect.Top, rect.Bottom, rect.Bottom };
            var w = Enumerable.Range(0, 4).Select(i => v[6] * xs[i] + v[7] * ys[i] + v[8]).ToArray();
            var mx = Enumerable.Range(0, 4).Select(i => (v[0] * xs[i] + v[1] * ys[i] + v[2]) / w[i]).ToArray();
            var my = Enumerable.Range(0, 4).Select(i => (v[3] * xs[i] + v[4] * ys[i] + v[5]) / w[i]).ToArray();
            rect.Set(mx.Min(), my.Min(), mx.Max(), my.Max());
            // Only a matrix with both skew terms zero counts here, so a quarter-turn rotation
            // gives false; Android reports true for rotations by multiples of 90 degrees, since
            // the mapped rect is still a rect.
            return v[1] == 0 && v[3] == 0;
        }

        public override bool Equals(object obj) => obj is Matrix m && m.v.SequenceEqual(v);

        public override int GetHashCode() => v.Aggregate(17, (h, x) => h * 31 + x.GetHashCode());

        public override string ToString() => "Matrix{[" + string.Join("][", Enumerable.Range(0, 3).Select(r => string.Join(", ", v.Skip(r * 3).Take(3)))) + "]}";
    }

    public class RectF : Java.Lang.Object
    {
        public float Left, Top, Right, Bottom;

        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Set(left, top, right, bottom);
        }

        public void Set(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Width() => Right - Left;

        public float Height() => Bottom - Top;

        /// <summary>
        /// Left and top edges are inside, right and bottom edges outside, as on Android.
        /// </summary>
        public bool Contains(float x, float y) => Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;

        public override bool Equals(object obj) => obj is RectF r && r.Left == Left && r.Top == Top && r.Right == Right && r.Bottom == Bottom;

        public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);

        public override string ToString() => $"RectF({Left}, {Top}, {Right}, {Bottom})";
    }
}

namespace Android.Graphics.Drawables
{
    public partial class Drawable
    {
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
    }

    public class ShapeDrawable : Drawable
    {
        private int width = -1, height = -1;

        public override int IntrinsicWidth => width;
        public override int IntrinsicHeight => height;

        public void SetIntrinsicWidth(int width) => this.width = width;

        public void SetIntrinsicHeight(int height) => this.height = height;
    }
}
