/*
 * Converts a device serial number between its parts and the text form that the native library
 * writes and parses. ToString copies the parts into a SerialNumberUnsafe struct and has native
 * code write the text into a pinned 20-byte buffer. SerialNumberFromString parses text into that
 * struct and copies the parts back. The byte arrays keep fixed sizes of 2 and 3.
 */
using System;
using System.Text;

namespace HMSDK
{
    public class SerialNumber
    {
        public byte[] serialNumber = new byte[2];
        public int productionWeek;
        public int productionYear;
        public DeviceType deviceType;
        public byte[] itemNumber = new byte[3];

        public override string ToString()
        {
            return SerialNumberToString();
        }

        unsafe private string SerialNumberToString()
        {
            String ssrcSerialNumber = String.Empty;

            byte[] bsrcSerialNumber = new byte[20];
            fixed (byte* psrcSerialNumber = new byte[20])
            {
                Encoding ascii = Encoding.ASCII;

                // Built with new, so every field starts zeroed before the copies below fill it in.
                SerialNumberUnsafe csrcSerialNumber = new SerialNumberUnsafe();
                HealthManagerSDK.CopyArray(this.serialNumber, csrcSerialNumber.serialNumber, 2);
                csrcSerialNumber.productionWeek = this.productionWeek;
                csrcSerialNumber.productionYear = this.productionYear;
                // The enum is passed to native code as its underlying int value.
                csrcSerialNumber.deviceType = (int)this.deviceType;
                HealthManagerSDK.CopyArray(this.itemNumber, csrcSerialNumber.itemNumber, 3);

                Wrapper.HMCSDK_SerialNumberToString(&csrcSerialNumber, psrcSerialNumber);
                HealthManagerSDK.CopyArray(psrcSerialNumber, bsrcSerialNumber, 20);

                char[] chars = new char[ascii.GetCharCount(bsrcSerialNumber, 0, bsrcSerialNumber.Length)];
                ascii.GetChars(bsrcSerialNumber, 0, bsrcSerialNumber.Length, chars, 0);
                ssrcSerialNumber = new String(chars);
                // The 20 bytes decode to 20 ASCII chars; removing the last one leaves 19.
                ssrcSerialNumber = ssrcSerialNumber.Substring(0, ssrcSerialNumber.Length - 1);
            }

            return ssrcSerialNumber;
        }

        unsafe public static SerialNumber SerialNumberFromString(string srcSerialNumber)
        {
            SerialNumber csrcSerialNumber = new SerialNumber();

            fixed (byte* psrcSerialNumber = new byte[20])
            {
                ASCIIEncoding encoder = new ASCIIEncoding();

                // Non-ASCII characters are encoded as '?' before they are copied into the 20-byte
                // buffer.
                HealthManagerSDK.CopyArray(encoder.GetBytes(srcSerialNumber), psrcSerialNumber, 20);

                // The native call fills this struct through its address. Taking a local's address
                // counts as assigning it, so no initializer is needed.
                SerialNumberUnsafe cdstSerialNumber;
                Wrapper.HMCSDK_SerialNumberFromString(psrcSerialNumber, &cdstSerialNumber);

                HealthManagerSDK.CopyArray(cdstSerialNumber.serialNumber, csrcSerialNumber.serialNumber, 2);
                csrcSerialNumber.productionWeek = cdstSerialNumber.productionWeek;
                csrcSerialNumber.productionYear = cdstSerialNumber.productionYear;
                // The cast does no check, so a value with no named DeviceType member is stored as
                // a bare number.
                csrcSerialNumber.deviceType = (DeviceType)cdstSerialNumber.deviceType;
                HealthManagerSDK.CopyArray(cdstSerialNumber.itemNumber, csrcSerialNumber.itemNumber, 3);
            }

            return csrcSerialNumber;
        }
    }
}
