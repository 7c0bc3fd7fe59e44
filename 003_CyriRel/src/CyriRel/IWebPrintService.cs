/*
 * Platform contract for printing a WebView and converting text plus a width and height, each
 * defaulting to 220, into bytes.
 */
using Xamarin.Forms;

namespace CyriRel
{
    public interface IWebPrintService
    {
        void Print(WebView viewToPrint);
        byte[] ConvertImageStream(string text, int width = 220, int height = 220);
    }
}
