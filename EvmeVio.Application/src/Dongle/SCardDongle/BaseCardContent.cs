using System;

namespace EvmeVio.Application.Dongle.SCardDongle
{
    /// <summary>
    /// Inhalt einer Karte als Byte Array. Immutable.
    /// </summary>
    public abstract class BaseCardContent : AbstractDongleData
    {
        /// <summary>
        /// Die Inhalte als Byte Array, entspricht genau den Inhalten auf der Karte.
        /// </summary>
        private readonly byte[] data;


        /// <summary>
        /// Initializes a new instance of the <see cref="BaseCardContent"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public BaseCardContent(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// Gets the raw data.
        /// </summary>
        /// <value>The raw data.</value>
        protected byte[] RawData
        {
            get { return data; }
        }

        /// <summary>
        /// Gets the id of the user.
        /// </summary>
        internal override string GetUserId()
        {
            // Card layout: user id is the 32 bytes at offset 160.
            return DongleUtils.BytesToString(GetBytesFromTo(160, 32));
        }

        /// <summary>
        /// Validates the data.
        /// </summary>
        internal override bool ValidateData()
        {
            // Bytes 32 to 36 must equal the descriptor for the card to be accepted.
            return DongleUtils.BytesToString(GetBytesFromTo(32, 5)) == EvmeVioDescriptor;
        }

        /// <summary>
        /// Gets the user password.
        /// </summary>
        internal override byte[] GetUserPassword()
        {
            return GetBytesFromTo(69, 16);
        }

        /// <summary>
        /// Gets the creation date of the dongle.
        /// </summary>
        internal override System.DateTime GetDongleCreationDate()
        {
            // The date string in bytes 194 to 203 is parsed with the current culture;
            // DateTime.Parse throws on null or bad text.
            return DateTime.Parse(DongleUtils.BytesToString(GetBytesFromTo(194, 10)));
        }

        /// <summary>
        /// Returns null when the card data is shorter than offset plus length, e.g. 200 bytes for
        /// offset 194 and length 10.
        /// </summary>
        private byte[] GetBytesFromTo(int offset, int length)
        {
            if (data.Length >= offset + length)
            {
                byte[] ret = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    ret[i] = data[offset + i];
                }
                return ret;
            }

            return null;
        }
    }
}
