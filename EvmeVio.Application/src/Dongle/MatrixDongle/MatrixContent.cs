/*
 * Turns the 15 decrypted dongle words into typed license fields. CreateContent reads the words
 * through MatrixCommunication, converts them to bytes most significant first and slices them at
 * fixed offsets. The user id is bytes 0-15, the serial 16-31, the password 32-47, the state 48 and
 * a 3-byte PIN 49-51. Day, month and a two-byte big-endian year follow at 52-55.
 */
using System;

namespace EvmeVio.Application.Dongle.MatrixDongle
{
    public class MatrixContent : AbstractDongleData
    {
        internal struct DongleData
        {
            public byte[] SerialNo;
            public byte[] UserId;
            public byte[] Password;
            public byte[] PinCode;
            public byte State;
            public DateTime Created;
        }

        private DongleData data;

        private MatrixContent(DongleData data)
        {
            this.data = data;
        }

        internal override string GetUserId()
        {
            return DongleUtils.BytesToString(this.data.UserId);
        }

        internal byte[] GetUserIdAsBytes()
        {
            return this.data.UserId;
        }

        internal override bool ValidateData()
        {            
            return true;
        }

        internal override byte[] GetUserPassword()
        {
            return this.data.Password;
        }

        internal override DateTime GetDongleCreationDate()
        {
            return this.data.Created;
        }

        internal override bool Is2BytePinCard()
        {
            return false;
        }

        /// <summary>
        /// Compares byte by byte and rejects any length other than the stored 3 bytes; a null pin
        /// throws when its Length is read.
        /// </summary>
        internal bool VerifyPincode(byte[] pin)
        {
            if (pin.Length != this.data.PinCode.Length)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < pin.Length; i++)
                {
                    if (pin[i] != this.data.PinCode[i])
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        internal static MatrixContent CreateContent(short port, short dongleNr)
        {
            uint[] actual = MatrixCommunication.ReadDongleData(port, dongleNr);
            if (actual == null)
            {
                throw new UsermanagerException(600206);
            }

            byte[] bytes = MatrixDongleUtils.IntsToBytes(actual);

            DongleData data = new DongleData();

            data.UserId = new byte[16];
            Array.Copy(bytes, 0, data.UserId, 0, 16);

            data.SerialNo = new byte[16];
            Array.Copy(bytes, 16, data.SerialNo, 0, 16);

            data.Password = new byte[16];
            Array.Copy(bytes, 32, data.Password, 0, 16);            
           
            data.State = bytes[48];

            data.PinCode = new byte[3];
            Array.Copy(bytes, 49, data.PinCode, 0, 3);

            byte Day = bytes[52];
            byte Month = bytes[53];

            // The year is big-endian: bytes 0x01 and 0x02 give 0x0102 = 258. A day, month or year
            // out of range makes the DateTime constructor throw ArgumentOutOfRangeException, which
            // reaches the caller.
            ushort Year = 0;
            Year |= (ushort)(bytes[54] << 8);
            Year |= bytes[55];
            
            data.Created = new DateTime(Year, Month, Day);
            
            return new MatrixContent(data);
        }
    }
}
