/*
 * Turns the text into Encoding.Default bytes, converts them to ISO-8859-1 and decodes them again.
 * Characters that ISO-8859-1 lacks are replaced by the encoder's fallback. Null is returned as
 * null.
 */
using System.Text;

namespace EvmeVio.BL.Services.BackOffice.Helper
{
    public static class StringEncoderExtensions
    {
        public static string ConvertUtf8(this string text)
        {
            if (text == null) return null;
            var iso88591 = Encoding.GetEncoding("ISO-8859-1");
            var utf8 = Encoding.Default;
            var utfBytes = utf8.GetBytes(text);
            var isoBytes = Encoding.Convert(utf8, iso88591, utfBytes);
            return iso88591.GetString(isoBytes);
        }
    }
}
