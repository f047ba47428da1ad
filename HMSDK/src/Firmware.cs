/*
 * Converts device firmware details between public fields and the text form that the native library
 * writes and parses. ToString copies the fields into a FirmwareUnsafe struct and has native code
 * write the text into a pinned 29-byte buffer. SerialNumberFromString does the reverse and
 * rebuilds dateTime from the parsed parts.
 */
using System;
using System.Text;

namespace HMSDK
{
    public class Firmware
    {
        public int deviceType;
        public int maskRev;
        public int firmware;
        public DateTime dateTime;

        public override string ToString()
        {
            return FirmwareToString();
        }

        unsafe private string FirmwareToString()
        {
            String ssrcFirmware = String.Empty;

            // This managed array receives a copy of the pinned buffer below; decoding reads from
            // this copy, not from the memory native code wrote to.
            byte[] bsrcFirmware = new byte[29];
            fixed (byte* psrcFirmware = new byte[29])
            {
                Encoding ascii = Encoding.ASCII;

                // Only year through minute are passed to native code, so the seconds of dateTime
                // never appear in the text.
                FirmwareUnsafe srcFirmware;
                srcFirmware.deviceType = this.deviceType;
                srcFirmware.maskRev = this.maskRev;
                srcFirmware.firmware = this.firmware;
                srcFirmware.year = this.dateTime.Year;
                srcFirmware.month = this.dateTime.Month;
                srcFirmware.day = this.dateTime.Day;
                srcFirmware.hour = this.dateTime.Hour;
                srcFirmware.minute = this.dateTime.Minute;

                Wrapper.HMCSDK_FirmwareToString(&srcFirmware, psrcFirmware);
                HealthManagerSDK.CopyArray(psrcFirmware, bsrcFirmware, 29);

                char[] chars = new char[ascii.GetCharCount(bsrcFirmware, 0, bsrcFirmware.Length)];
                ascii.GetChars(bsrcFirmware, 0, bsrcFirmware.Length, chars, 0);
                ssrcFirmware = new String(chars);
                // ASCII maps each byte to one char, so the 29 bytes give 29 chars; removing the
                // last one leaves a 28-character string.
                ssrcFirmware = ssrcFirmware.Substring(0, ssrcFirmware.Length - 1);
            }

            return ssrcFirmware; 
        }

        unsafe public static Firmware SerialNumberFromString(string srcFirmware)
        {
            Firmware csrcFirmware = new Firmware();

            fixed (byte* psrcSerialNumber = new byte[29])
            {
                ASCIIEncoding encoder = new ASCIIEncoding();

                // ASCIIEncoding turns any non-ASCII character into '?' before the native parser
                // sees it.
                HealthManagerSDK.CopyArray(encoder.GetBytes(srcFirmware), psrcSerialNumber, 29);

                FirmwareUnsafe dstFirmware;
                Wrapper.HMCSDK_FirmwareFromString(psrcSerialNumber, &dstFirmware);

                csrcFirmware.deviceType = dstFirmware.deviceType;
                csrcFirmware.maskRev = dstFirmware.maskRev;
                csrcFirmware.firmware = dstFirmware.firmware;
                // Seconds are fixed at zero. A parsed part out of range, such as month 0, makes
                // this constructor throw ArgumentOutOfRangeException.
                csrcFirmware.dateTime = new DateTime(dstFirmware.year,
                    dstFirmware.month, dstFirmware.day, dstFirmware.hour, dstFirmware.minute, 0);
            }

            return csrcFirmware; 
        }
    }
}
