// Stand-in for ZXing.Net.Mobile.Forms, written for the CyriRel project. The barcode is really
// encoded by the ZXing.Net package.
// Host-facing: ZXingBarcodeImageView.Matrix is the encoded BitMatrix (at BarcodeOptions' size),
// ToText() draws the barcode with one character pair per module. Both are null while BarcodeValue is
// empty or when ZXing cannot fit the value in that format and size (nothing would be shown).
using System.Text;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        /// <summary>
        /// These are plain properties, not bindable ones as in ZXing.Net.Mobile.Forms, so they
        /// cannot be binding targets.
        /// </summary>
        public string BarcodeValue { get; set; }
        public BarcodeFormat BarcodeFormat { get; set; } = BarcodeFormat.QR_CODE;
        public EncodingOptions BarcodeOptions { get; set; } = new EncodingOptions();

        public BitMatrix Matrix => Encode(BarcodeOptions.Width, BarcodeOptions.Height);

        public string ToText()
        {
            var m = Encode(0, 0);
            if (m == null)
                return null;
            var sb = new StringBuilder();
            for (int y = 0; y < m.Height; y++)
            {
                for (int x = 0; x < m.Width; x++)
                    sb.Append(m[x, y] ? "##" : "  ");
                sb.AppendLine();
            }
            return sb.ToString();
        }

        BitMatrix Encode(int width, int height)
        {
            if (string.IsNullOrEmpty(BarcodeValue))
                return null;
            try { return new MultiFormatWriter().encode(BarcodeValue, BarcodeFormat, width, height, BarcodeOptions.Hints); }
            catch (WriterException) { return null; }
        }
    }
}
