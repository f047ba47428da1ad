/*
 * Expands each uint into four bytes, most significant first: 0x11223344 becomes 11 22 33 44, so 15
 * words give 60 bytes.
 */
namespace EvmeVio.Application.Dongle.MatrixDongle
{
    internal static class MatrixDongleUtils
    {
        internal static byte[] IntsToBytes(uint[] data)
        {
            byte[] retVal = new byte[data.Length * 4];

            for (int i = 0; i < data.Length; i++)
            {
                retVal[i * 4 + 3] = (byte)(data[i] & 0xFF);
                retVal[i * 4 + 2] = (byte)((data[i] & 0xFF00) >> 8);
                retVal[i * 4 + 1] = (byte)((data[i] & 0xFF0000) >> 16);
                retVal[i * 4 + 0] = (byte)((data[i] & 0xFF000000) >> 24);
            }

            return retVal;
        }
    }
}
