using System.Drawing;
using QRCoder;

namespace EvmeVio.Application.Tools
{
    /// <summary>
    /// Creates the QR code images printed with a workout (exercise id, video link, affiliate link).
    /// The code is drawn by the QRCoder package.
    /// </summary>
    public static class QRCode
    {
        public static Image CreateQrCode(string text)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text ?? string.Empty, QRCodeGenerator.ECCLevel.Q))
            using (var code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(4);
            }
        }
    }
}
