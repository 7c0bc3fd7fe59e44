/*
 * Binding converter from base64 text to an ImageSource; everything up to the first comma is
 * dropped, so "data:image/png;base64,AAAA" decodes "AAAA", while text with no comma decodes whole,
 * since IndexOf gives -1 and Substring(0) keeps it.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace CyriRel.Helpers
{
    public class Base64ToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var base64 = value as string;
            if (string.IsNullOrEmpty(base64))
                return null;
            // Text that is not valid base64 makes FromBase64String throw FormatException here.
            var bytes = System.Convert.FromBase64String(base64.Substring(base64.IndexOf(',') + 1));
            // Bytes are decoded once; each read of the image gets a fresh stream over them.
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
