// Stand-in for Plugin.XamarinFormsSaveOpenPDFPackage, written for the CyriRel project.
// SaveAndView writes the stream into Xamarin.Essentials.FileSystem.AppDataDirectory under the
// given name (nothing is shown).
using System.IO;
using System.Threading.Tasks;

namespace Plugin.XamarinFormsSaveOpenPDFPackage
{
    public enum PDFOpenContext { InApp, ChooseApp }

    public static class CrossXamarinFormsSaveOpenPDFPackage
    {
        public static SaveOpenPdf Current { get; } = new SaveOpenPdf();
    }

    public sealed class SaveOpenPdf
    {
        public async Task SaveAndView(string fileName, string contentType, MemoryStream stream, PDFOpenContext context = PDFOpenContext.InApp)
        {
            var path = Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, fileName);
            using (var file = File.Create(path))
            {
                stream.Position = 0;
                await stream.CopyToAsync(file);
            }
        }
    }
}
