// Stand-ins for the phone's devices, written for the CyriRel project: the Bluetooth printer, the
// system print service, the toast and the web (HTML) print service. Each writes what it would print
// or show to the host's output; the web print also keeps the page in the app data folder.
using CyriRel.Services;
using CyriRel.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;

namespace CyriRel.Phone
{
    public class BlueToothPrinter : IBlueToothService
    {
        readonly TextWriter output;

        public BlueToothPrinter(TextWriter output) { this.output = output; }

        public IList<string> GetDeviceList() => new List<string> { "InnerPrinter", "BT-Printer-58mm" };

        public Task Print(string deviceName, string text, int textAlign, int textSize, int textLang)
        {
            output.WriteLine("[printer " + deviceName + "] " + text);
            return Task.CompletedTask;
        }

        public Task PrintQR_Sunmi(string deviceName, string qrcode)
        {
            output.WriteLine("[printer " + deviceName + "] QR " + qrcode);
            output.Write(QrText(qrcode));
            return Task.CompletedTask;
        }

        public Task PrintImage(string deviceName, string qrCode)
        {
            output.WriteLine("[printer " + deviceName + "] image " + qrCode);
            output.Write(QrText(qrCode));
            return Task.CompletedTask;
        }

        static string QrText(string text)
        {
            var m = Qr.Encode(text, 0);
            var sb = new System.Text.StringBuilder();
            for (int y = 0; y < m.Height; y++)
            {
                for (int x = 0; x < m.Width; x++)
                    sb.Append(m[x, y] ? "##" : "  ");
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }

    // prints what the current page shows, as the system print dialog of the phone would
    public class ScreenPrinter : IPrint
    {
        readonly Phone phone;

        public ScreenPrinter(Phone phone) { this.phone = phone; }

        public Task<int> Print()
        {
            phone.Output.WriteLine("[print]");
            phone.Show("[print] ");
            return Task.FromResult(1);
        }
    }

    public class Toast : IToast
    {
        readonly TextWriter output;

        public Toast(TextWriter output) { this.output = output; }

        public void MakeToast(string message) => output.WriteLine("[toast] " + message);
    }

    public class WebPrinter : IWebPrintService
    {
        readonly TextWriter output;

        public WebPrinter(TextWriter output) { this.output = output; }

        public void Print(WebView viewToPrint)
        {
            var html = (viewToPrint.Source as HtmlWebViewSource)?.Html ?? "";
            var path = Path.Combine(FileSystem.AppDataDirectory, "webprint.html");
            File.WriteAllText(path, html);
            output.WriteLine("[web print] " + path);
            output.WriteLine(html);
        }

        public byte[] ConvertImageStream(string text, int width = 220, int height = 220) => Qr.Png(text, width, height);
    }

    static class Qr
    {
        public static BitMatrix Encode(string text, int size) => new MultiFormatWriter().encode(text, BarcodeFormat.QR_CODE, size, size);

        // the QR code as a grey-scale PNG image
        public static byte[] Png(string text, int width, int height)
        {
            var m = new MultiFormatWriter().encode(text, BarcodeFormat.QR_CODE, width, height);
            var raw = new MemoryStream();
            for (int y = 0; y < m.Height; y++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < m.Width; x++)
                    raw.WriteByte(m[x, y] ? (byte)0 : (byte)255);
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            WriteInt(header, m.Width);
            WriteInt(header, m.Height);
            header.Write(new byte[] { 8, 0, 0, 0, 0 });
            Chunk(png, "IHDR", header.ToArray());
            var packed = new MemoryStream();
            using (var z = new ZLibStream(packed, CompressionLevel.Optimal, true))
                raw.WriteTo(z);
            Chunk(png, "IDAT", packed.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var body = new byte[4 + data.Length];
            System.Text.Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
            data.CopyTo(body, 4);
            WriteInt(s, data.Length);
            s.Write(body);
            WriteInt(s, (int)Crc(body));
        }

        static void WriteInt(Stream s, int v) => s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });

        static uint Crc(byte[] data)
        {
            uint c = 0xFFFFFFFF;
            foreach (var b in data)
            {
                c ^= b;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return c ^ 0xFFFFFFFF;
        }
    }
}
