/*
 * Bluetooth contract: list device names, then send text with alignment, size and language, a QR
 * code or an image to a named device asynchronously.
 */
using CyriRel.Services.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace CyriRel.Services
{
    public interface IBlueToothService
    {
        IList<string> GetDeviceList();
        Task Print(string deviceName, string text, int textAlign, int textSize, int textLang);
        Task PrintQR_Sunmi(string deviceName, string qrcode);
        Task PrintImage(string deviceName, string qrCode);
    }
}
