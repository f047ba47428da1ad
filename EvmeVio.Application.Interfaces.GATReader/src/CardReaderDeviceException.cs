/*
 * Exception that CardReaderDevice throws when creating, opening or closing the reader fails, with
 * the underlying cause as inner exception.
 */
using System;

namespace EvmeVio.Application.Interfaces.GATReader
{
    public class CardReaderDeviceException : Exception
    {
        public CardReaderDeviceException(string message)
            : base(message)
        {
        }

        public CardReaderDeviceException(string message, Exception innerException)
            : base (message, innerException)
        {
        }
    }
}
