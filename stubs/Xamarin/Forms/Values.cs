// Stand-in for Xamarin.Forms (value types, enums, event arguments, converters), written for the
// CyriRel project. TypeConversion turns XAML strings and bound values into property types.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
    public enum NamedSize { Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption }
    public enum StackOrientation { Vertical, Horizontal }
    public enum ScrollOrientation { Vertical, Horizontal, Both, Neither }
    public enum Aspect { AspectFit, AspectFill, Fill }
    public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
    public enum TextAlignment { Start, Center, End }
    public enum FlowDirection { MatchParent, LeftToRight, RightToLeft }
    public enum ToolbarItemOrder { Default, Primary, Secondary }
    public enum GridUnitType { Absolute, Star, Auto }
    public enum LayoutAlignment { Start, Center, End, Fill }

    public readonly struct Color
    {
        public Color(double r, double g, double b, double a)
        {
            R = r; G = g; B = b; A = a;
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        public static readonly Color Black = Named("Black");
        public static readonly Color White = Named("White");
        public static readonly Color Transparent = Named("Transparent");
        public static readonly Color Green = Named("Green");
        public static readonly Color LightGreen = Named("LightGreen");
        public static readonly Color LightGray = Named("LightGray");
        public static readonly Color DarkSlateGray = Named("DarkSlateGray");

        static Color Named(string name) => FromDrawing(System.Drawing.Color.FromName(name));

        static Color FromDrawing(System.Drawing.Color c) => new Color(c.R / 255.0, c.G / 255.0, c.B / 255.0, c.A / 255.0);

        // Named colours, "#RGB", "#RRGGBB", "#AARRGGBB"; "Accent" is the Android accent colour.
        internal static bool TryParse(string s, out Color color)
        {
            s = s.Trim();
            color = default;
            if (s == "Accent")
                s = "#FF33B5E5";
            if (s.StartsWith("#"))
            {
                string hex = s.Substring(1);
                if (hex.Length == 3)
                    hex = string.Concat(hex.Select(ch => new string(ch, 2)));
                if (hex.Length == 6)
                    hex = "FF" + hex;
                // Only 3, 6 or 8 hex digits pass here. The four-digit "#ARGB" form, which
                // Xamarin.Forms accepts, returns false.
                if (hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint argb))
                    return false;
                color = FromDrawing(System.Drawing.Color.FromArgb((int)argb));
                return true;
            }
            var named = System.Drawing.Color.FromName(s);
            // Names come from System.Drawing's known colours, which also include system colour
            // names such as Window or Control that Xamarin.Forms does not parse.
            if (!named.IsKnownColor)
                return false;
            color = FromDrawing(named);
            return true;
        }

        /// <summary>
        /// Gives "#AARRGGBB"; for example, opaque white prints as "#FFFFFFFF". Xamarin.Forms
        /// instead prints the A, R, G, B, hue, saturation and luminosity values in a bracketed
        /// list.
        /// </summary>
        public override string ToString()
        {
            int B2(double v) => (int)Math.Round(v * 255);
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", B2(A), B2(R), B2(G), B2(B));
        }
    }

    public readonly struct Thickness
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize) { }
        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }

        internal static bool TryParse(string s, out Thickness thickness)
        {
            thickness = default;
            var parts = s.Split(',');
            var n = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]))
                    return false;
            switch (n.Length)
            {
                case 1: thickness = new Thickness(n[0]); return true;
                case 2: thickness = new Thickness(n[0], n[1]); return true;
                case 4: thickness = new Thickness(n[0], n[1], n[2], n[3]); return true;
                default: return false;
            }
        }
    }

    public readonly struct LayoutOptions
    {
        public LayoutOptions(LayoutAlignment alignment, bool expands)
        {
            Alignment = alignment;
            Expands = expands;
        }

        public LayoutAlignment Alignment { get; }
        public bool Expands { get; }

        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);
    }

    public readonly struct GridLength
    {
        public GridLength(double value) : this(value, GridUnitType.Absolute) { }
        public GridLength(double value, GridUnitType type)
        {
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }

        public static readonly GridLength Auto = new GridLength(1, GridUnitType.Auto);
        public static readonly GridLength Star = new GridLength(1, GridUnitType.Star);

        // "Auto", "*", "2.5*", "40"
        internal static bool TryParse(string s, out GridLength length)
        {
            s = s.Trim();
            length = default;
            if (string.Equals(s, "Auto", StringComparison.OrdinalIgnoreCase))
            {
                length = Auto;
                return true;
            }
            if (s.EndsWith("*"))
            {
                string n = s.Substring(0, s.Length - 1).Trim();
                if (n.Length == 0)
                {
                    length = Star;
                    return true;
                }
                if (!double.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out double star))
                    return false;
                length = new GridLength(star, GridUnitType.Star);
                return true;
            }
            if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double abs))
                return false;
            length = new GridLength(abs);
            return true;
        }
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; } = GridLength.Star;
    }

    public class ColumnDefinition
    {
        public GridLength Width { get; set; } = GridLength.Star;
    }

    public sealed class GridLengthTypeConverter
    {
        public object ConvertFromInvariantString(string value) =>
            GridLength.TryParse(value, out var g) ? g : throw new InvalidOperationException("Cannot convert \"" + value + "\" into GridLength");
    }

    public sealed class FontAttributesConverter
    {
        public object ConvertFromInvariantString(string value) =>
            (FontAttributes)Enum.Parse(typeof(FontAttributes), value, true);
    }

    public abstract class ImageSource
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };

        public static ImageSource FromStream(Func<Stream> stream) => new StreamImageSource { Stream = stream };

        /// <summary>
        /// Every string becomes a FileImageSource, even an absolute web address, which
        /// Xamarin.Forms turns into a UriImageSource.
        /// </summary>
        public static implicit operator ImageSource(string source) => source == null ? null : FromFile(source);
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }
        public override string ToString() => File;
    }

    public sealed class StreamImageSource : ImageSource
    {
        public Func<Stream> Stream { get; set; }
    }

    public sealed class Keyboard
    {
        readonly string _name;
        Keyboard(string name) { _name = name; }

        public static Keyboard Default { get; } = new Keyboard(nameof(Default));
        public static Keyboard Numeric { get; } = new Keyboard(nameof(Numeric));
        public static Keyboard Text { get; } = new Keyboard(nameof(Text));

        public override string ToString() => _name;
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue)
        {
            OldTextValue = oldTextValue;
            NewTextValue = newTextValue;
        }

        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(VisualElement visualElement, bool isFocused)
        {
            VisualElement = visualElement;
            IsFocused = isFocused;
        }

        public VisualElement VisualElement { get; }
        public bool IsFocused { get; }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item, int itemIndex)
        {
            Group = group;
            Item = item;
            ItemIndex = itemIndex;
        }

        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex)
        {
            SelectedItem = selectedItem;
            SelectedItemIndex = selectedItemIndex;
        }

        public object SelectedItem { get; }
        public int SelectedItemIndex { get; }
    }

    public class ToggledEventArgs : EventArgs
    {
        public ToggledEventArgs(bool value) { Value = value; }
        public bool Value { get; }
    }

    public class CheckedChangedEventArgs : EventArgs
    {
        public CheckedChangedEventArgs(bool value) { Value = value; }
        public bool Value { get; }
    }

    public class TappedEventArgs : EventArgs
    {
        public TappedEventArgs(object parameter) { Parameter = parameter; }
        public object Parameter { get; }
    }

    internal static class Reflect
    {
        // The most derived public instance property of that name (a 'new' property hides the base one).
        public static PropertyInfo Property(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0)
                    return p;
            }
            return null;
        }
    }

    // Conversion of XAML strings and bound values into a property's type.
    internal static class TypeConversion
    {
        public static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null)
            {
                result = type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
                return true;
            }
            if (type.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            if (underlying != null)
                return TryConvert(value, underlying, out result);
            if (value is string s)
                return TryFromString(s, type, out result);
            if (type == typeof(string))
            {
                result = Convert.ToString(value, CultureInfo.InvariantCulture);
                return true;
            }
            try
            {
                if (type.IsEnum && value is IConvertible)
                {
                    result = Enum.ToObject(type, value);
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                {
                    result = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException || e is ArgumentException)
            {
                return false;
            }
            return false;
        }

        static bool TryFromString(string s, Type type, out object result)
        {
            result = null;
            if (type == typeof(string) || type == typeof(object))
            {
                result = s;
                return true;
            }
            if (type.IsEnum)
                return Enum.TryParse(type, s.Trim(), true, out result);
            if (type == typeof(double))
            {
                if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double d))
                    result = d;
                else if (Enum.TryParse(s.Trim(), true, out NamedSize size))
                    result = Device.GetNamedSize(size, typeof(Label));
                return result != null;
            }
            if (type == typeof(bool))
            {
                bool ok = bool.TryParse(s.Trim(), out bool b);
                result = b;
                return ok;
            }
            if (type == typeof(Color))
            {
                bool ok = Color.TryParse(s, out var c);
                result = c;
                return ok;
            }
            if (type == typeof(Thickness))
            {
                bool ok = Thickness.TryParse(s, out var t);
                result = t;
                return ok;
            }
            if (type == typeof(GridLength))
            {
                bool ok = GridLength.TryParse(s, out var g);
                result = g;
                return ok;
            }
            if (type == typeof(ImageSource))
            {
                // As with the implicit conversion, an http address becomes a file source here,
                // unlike the Xamarin.Forms ImageSourceConverter, which gives a UriImageSource.
                result = ImageSource.FromFile(s);
                return true;
            }
            if (type == typeof(TimeSpan))
            {
                bool ok = TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out var ts);
                result = ts;
                return ok;
            }
            if (type == typeof(DateTime))
            {
                bool ok = DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt);
                result = dt;
                return ok;
            }
            if (typeof(IConvertible).IsAssignableFrom(type))
            {
                try
                {
                    result = Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
                {
                    return false;
                }
            }
            // a static member of the type itself: LayoutOptions.Center, Keyboard.Numeric, ...
            var field = type.GetField(s.Trim(), BindingFlags.Public | BindingFlags.Static);
            if (field != null && field.FieldType == type)
            {
                result = field.GetValue(null);
                return true;
            }
            var prop = type.GetProperty(s.Trim(), BindingFlags.Public | BindingFlags.Static);
            if (prop != null && prop.PropertyType == type)
            {
                result = prop.GetValue(null);
                return true;
            }
            return false;
        }
    }
}
