/*
 * Holds the kiosk QR code URL and its validity, both as plain strings.
 */
namespace EvmeVio.Application.OnlineInvitation
{
    public class GetKioskQRCodeResultDTO
    {
        public string QrCodeUrl { get; set; }
        public string ValidTill { get; set; }
    }
}
