using System;
using BravoMex.SCard;

namespace EvmeVio.Application.Dongle.SCardDongle
{
    /// <summary>
    /// Inhalt einer Karte vom Typ SCard. SCardContent.Create liest die Daten über das SCard-Device. Immutable.
    /// </summary>
    public class SCardContent : BaseCardContent
    {
        private readonly string cardType = "";

        private bool is2BytePin;

        /// <summary>
        /// Initializes a new instance of the <see cref="SCardContent"/> class.
        /// </summary>
        /// <param name="cardType">Type of the card.</param>
        /// <param name="data">The data.</param>
        private SCardContent(string cardType, byte[] data) : base(data)
        {
            this.cardType = cardType;
        }

        /// <summary>
        /// Gets the type of the card.
        /// </summary>
        /// <value>The type of the card.</value>
        internal string CardType
        {
            get { return cardType; }
        }

        /// <summary>
        /// Creates the specified connection.
        /// </summary>
        /// <param name="connection">The connection.</param>
        internal static SCardContent Create(SCardConnection connection)
        {
            // Card type, size and content are read in this order over the same connection.
            var cardType = SCardCommunication.ReadCardType(connection);
            var memSize = GetMemSize(connection);
            var data = SCardCommunication.ReadMemoryContent(connection, memSize);
            return new SCardContent(cardType, data);
        }

        /// <summary>
        /// Gets the size of the mem.
        /// </summary>
        /// <param name="connection">The connection.</param>
        private static int GetMemSize(SCardConnection connection)
        {
            int memSize;
            // An unreadable size gives 0, so no memory is read.
            int.TryParse(SCardCommunication.ReadMemSize(connection), out memSize);
            return memSize;
        }

        /// <summary>
        /// Is2s the byte pin card.
        /// </summary>
        internal override bool Is2BytePinCard()
        {
            return is2BytePin;
        }
    }
}
