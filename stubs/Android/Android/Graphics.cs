// Stand-in of Android.Graphics: colours, typefaces and drawables as plain values; nothing is drawn.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color White => new Color(255, 255, 255);
        public static Color Transparent => new Color(0, 0, 0, 0);

        /// <summary>
        /// Reads #RRGGBB or #AARRGGBB; anything else throws, as on Android.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            // Colour names such as "red" throw here, though Android's parseColor accepts a set of
            // names.
            if (colorString == null || colorString[0] != '#' || (colorString.Length != 7 && colorString.Length != 9))
                throw new ArgumentException("Unknown color");
            var argb = uint.Parse(colorString.Substring(1), NumberStyles.HexNumber);
            if (colorString.Length == 7)
                argb |= 0xFF000000;
            return new Color((int)(argb >> 16) & 255, (int)(argb >> 8) & 255, (int)argb & 255, (int)(argb >> 24));
        }

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public static implicit operator int(Color color) => color.ToArgb();

        public override string ToString() => "#" + ((uint)ToArgb()).ToString("X8");
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2
    }

    public class Typeface : Java.Lang.Object
    {
        public string Name { get; private set; }

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface { Name = path };
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            Clear = 0,
            SrcAtop = 9
        }
    }
}

namespace Android.Graphics.Drawables
{
    public partial class Drawable : Java.Lang.Object
    {
        public Drawable()
        {
        }

        public Drawable(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Does nothing here; Android tints the drawable with the colour in the given mode.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}
