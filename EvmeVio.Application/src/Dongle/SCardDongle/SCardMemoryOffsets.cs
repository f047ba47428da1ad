/*
 * Lists byte offsets of fields in a smart card's memory, each field running up to the next offset.
 * For example, the password spans bytes 69-84 (16 bytes), the user id spans 160-191 (32 bytes),
 * and user data starts at 256.
 */
namespace EvmeVio.Application.Dongle.SCardDongle
{
    public class SCardMemoryOffsets
    {
        public const int SCARD_MEMORY_SYSTEM = 0;
        public const int SCARD_MEMORY_DESCRIPTOR = 32;
        public const int SCARD_MEMORY_BILLINGTYPE = 37;
        public const int SCARD_MEMORY_BILLINGARGUMENTS = 38;
        public const int SCARD_MEMORY_PASSWORD = 69;
        public const int SCARD_MEMORY_SERIAL = 85;
        public const int SCARD_MEMORY_RESERVED1 = 101;
        public const int SCARD_MEMORY_USERNAME = 110;
        public const int SCARD_MEMORY_USERGIVENNAME = 135;
        public const int SCARD_MEMORY_USERID = 160;
        public const int SCARD_MEMORY_USERSTATUS = 192;
        public const int SCARD_MEMORY_DATECREATED = 194;
        public const int SCARD_MEMORY_PERMITTEDMODULES = 204;
        public const int SCARD_MEMORY_CHECKSUM = 236;
        public const int SCARD_MEMORY_RESERVED2 = 240;
        public const int SCARD_MEMORY_USERDATA = 256;
    }
}
