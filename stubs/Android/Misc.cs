// Stand-in for Android.Text (input filters and types), Android.Util (display metrics, attribute sets) and
// Android.Graphics (Color, Typeface, Drawable) of Mono.Android.
using System;
using AndroidHost;

namespace Android.Text
{
    public interface IInputFilter
    {
        /// <summary>Returns the text as the field accepts it.</summary>
        string Filter(string source);
    }

    public class InputFilterAllCaps : Java.Lang.Object, IInputFilter
    {
        public string Filter(string source)
        {
            return source?.ToUpperInvariant();
        }
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        readonly int _max;

        public InputFilterLengthFilter(int max)
        {
            _max = max;
        }

        public string Filter(string source)
        {
            return source != null && source.Length > _max ? source.Substring(0, _max) : source;
        }
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        ClassDatetime = 4,
        NumberVariationPassword = 0x10,
        TextVariationPassword = 0x80,
        TextVariationVisiblePassword = 0x90,
        TextFlagCapCharacters = 0x1000,
        NumberFlagDecimal = 0x2000
    }
}

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Dip = 1
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Density is fixed at 2 here, so one dip is two pixels; on Android it comes from the
        /// screen of the device.
        /// </summary>
        internal float Density { get; set; } = 2f;
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            // Units other than dips come back unchanged here, while Android converts each unit it
            // knows to pixels.
            return unit == ComplexUnitType.Dip ? value * metrics.Density : value;
        }
    }

    /// <summary>The attributes a layout file gives a view.</summary>
    public interface IAttributeSet
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        internal Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        internal Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        internal byte R { get; }
        internal byte G { get; }
        internal byte B { get; }
        internal byte A { get; }

        public static Color Black => new Color(0, 0, 0);
        public static Color Red => new Color(255, 0, 0);

        public override string ToString()
        {
            if (R == 0 && G == 0 && B == 0 && A == 255) return "black";
            if (R == 255 && G == 255 && B == 255 && A == 255) return "white";
            if (R == 255 && G == 0 && B == 0 && A == 255) return "red";
            if (R == 0 && G == 255 && B == 0 && A == 255) return "green";
            return $"#{A:X2}{R:X2}{G:X2}{B:X2}";
        }
    }

    public class Typeface : Java.Lang.Object
    {
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal string Name;

        public override string ToString()
        {
            return Name;
        }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public class Shape : Java.Lang.Object
    {
    }
}
