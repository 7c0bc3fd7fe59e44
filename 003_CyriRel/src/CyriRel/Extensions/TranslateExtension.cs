/*
 * XAML markup extension that looks Text up in AppResource for the current UI culture; a key with
 * no resource gives the key itself back, and a null Text gives an empty string.
 */
using CyriRel.Resources;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Extensions
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "";
            return AppResource.ResourceManager.GetString(Text, CultureInfo.CurrentUICulture) ?? Text;
        }
    }
}
