// Stand-in for Plugin.Multilingual, written for the CyriRel project.
// CurrentCultureInfo is the thread's current UI culture; setting it sets the current culture too.
using System.Globalization;

namespace Plugin.Multilingual
{
    public static class CrossMultilingual
    {
        public static Multilingual Current { get; } = new Multilingual();
    }

    public sealed class Multilingual
    {
        public CultureInfo CurrentCultureInfo
        {
            get => CultureInfo.CurrentUICulture;
            set
            {
                CultureInfo.CurrentUICulture = value;
                CultureInfo.CurrentCulture = value;
            }
        }
    }
}
