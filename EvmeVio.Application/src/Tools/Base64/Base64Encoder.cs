using System;

namespace EvmeVio.Application.Tools.Base64
{
    /// <summary>
    /// Encodes bytes as Base64 characters.
    /// </summary>
    public class Base64Encoder
    {
        private readonly byte[] _source;

        public Base64Encoder(byte[] input)
        {
            _source = input;
        }

        public char[] GetEncoded()
        {
            // The output is padded to a multiple of 4: 1 byte gives 4 characters ending in "==",
            // and 3 bytes give 4 characters with no padding.
            return Convert.ToBase64String(_source).ToCharArray();
        }
    }

    /// <summary>
    /// Decodes Base64 characters to bytes.
    /// </summary>
    public class Base64Decoder
    {
        private readonly char[] _source;

        public Base64Decoder(char[] input)
        {
            _source = input;
        }

        public byte[] GetDecoded()
        {
            // Throws FormatException when the characters are not valid Base64.
            return Convert.FromBase64CharArray(_source, 0, _source.Length);
        }
    }
}
