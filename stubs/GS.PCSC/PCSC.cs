// Plain stand-in for the GS PC/SC smart card reader library (GS.PCSC, GS.SCard, GS.Apdu), a device
// library that is not served. It lets the code run without a reader: the readers are the files of
// the folder the environment variable PCSC_STANDIN_READERS names (file name = reader name); a
// file's text is the UID of the card lying on that reader in hex bytes ("04 A1 B2 C3"), an empty
// file means no card. Without the folder no reader is attached. A card answers only the GET DATA
// UID command (FF CA 00 00 00) with its UID and 90 00; other commands get 6D 00.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using GS.Apdu;
using GS.SCard;
using GS.SCard.Const;

namespace GS.SCard.Const
{
    public enum SCARD_SCOPE
    {
        SCARD_SCOPE_USER = 0,
        SCARD_SCOPE_TERMINAL = 1,
        SCARD_SCOPE_SYSTEM = 2
    }

    public enum SCARD_SHARE_MODE
    {
        SCARD_SHARE_EXCLUSIVE = 1,
        SCARD_SHARE_SHARED = 2,
        SCARD_SHARE_DIRECT = 3
    }

    [Flags]
    public enum SCARD_PROTOCOL
    {
        SCARD_PROTOCOL_T0 = 1,
        SCARD_PROTOCOL_T1 = 2
    }
}

namespace GS.SCard
{
    /// <summary>
    /// A failed PC/SC call; Status is the PC/SC result code as a signed int.
    /// </summary>
    public class WinSCardException : Exception
    {
        internal const uint UnknownReader = 0x80100009;
        internal const uint NoSmartcard = 0x8010000C;
        internal const uint InvalidHandle = 0x80100003;
        internal const uint NoReadersAvailable = 0x8010002E;

        public WinSCardException(uint status, string message)
            : base(message)
        {
            Status = unchecked((int)status);
        }

        public int Status { get; }
    }

    /// <summary>
    /// The PC/SC resource manager context and the connection to one reader.
    /// </summary>
    public class WinSCard
    {
        private bool _context;

        internal string ReaderName { get; set; }

        internal static string ReadersFolder
        {
            get { return Environment.GetEnvironmentVariable("PCSC_STANDIN_READERS"); }
        }

        /// <summary>
        /// The UID on the reader, null for no card; throws when the reader is gone.
        /// </summary>
        internal byte[] CardOnReader()
        {
            var folder = ReadersFolder;
            var file = string.IsNullOrEmpty(folder) || ReaderName == null ? null : Path.Combine(folder, ReaderName);
            if (file == null || !File.Exists(file))
                throw new WinSCardException(WinSCardException.UnknownReader, "The reader is not known.");
            string text;
            try
            {
                text = File.ReadAllText(file);
            }
            catch (IOException)
            {
                return null;
            }
            var bytes = text.Split(new[] { ' ', '\t', '\r', '\n', ':', '-' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(b => byte.Parse(b, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToArray();
            return bytes.Length > 0 ? bytes : null;
        }

        public void EstablishContext(SCARD_SCOPE scope)
        {
            _context = true;
        }

        public void ReleaseContext()
        {
            if (!_context)
                throw new WinSCardException(WinSCardException.InvalidHandle, "No context was established.");
            _context = false;
        }

        public string[] ListReaders()
        {
            if (!_context)
                throw new WinSCardException(WinSCardException.InvalidHandle, "No context was established.");
            var folder = ReadersFolder;
            var readers = string.IsNullOrEmpty(folder) || !Directory.Exists(folder)
                ? new string[0]
                : Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
            if (readers.Length == 0)
                throw new WinSCardException(WinSCardException.NoReadersAvailable, "No readers are available.");
            return readers;
        }

        /// <summary>
        /// Blocks until a card lies on the connected reader.
        /// </summary>
        public void WaitForCardPresent()
        {
            while (CardOnReader() == null)
                Thread.Sleep(100);
        }

        /// <summary>
        /// Blocks until the card is taken off the connected reader.
        /// </summary>
        public void WaitForCardRemoval()
        {
            while (CardOnReader() != null)
                Thread.Sleep(100);
        }

        public void Reconnect()
        {
            CardOnReader();
        }
    }
}

namespace GS.Apdu
{
    /// <summary>
    /// A card's answer: the data and the status word SW1 SW2 (0x9000 = OK).
    /// </summary>
    public class RespApdu
    {
        public RespApdu(byte[] data, int sw1sw2)
        {
            Data = data;
            SW1SW2 = sw1sw2;
        }

        public byte[] Data { get; }

        public int SW1SW2 { get; }
    }
}

namespace GS.PCSC
{
    public class PCSCReader
    {
        private byte[] _activeCard;

        public PCSCReader()
        {
            SCard = new WinSCard();
        }

        public WinSCard SCard { get; }

        public void Connect(string readerName, SCARD_SCOPE scope)
        {
            SCard.EstablishContext(scope);
            SCard.ReaderName = readerName;
            SCard.CardOnReader();
        }

        public void ActivateCard(SCARD_SHARE_MODE shareMode, SCARD_PROTOCOL protocol)
        {
            _activeCard = SCard.CardOnReader();
            if (_activeCard == null)
                throw new WinSCardException(WinSCardException.NoSmartcard, "No card is in the reader.");
        }

        public void Disconnect()
        {
            _activeCard = null;
        }

        /// <summary>
        /// Sends a command APDU given as hex bytes.
        /// </summary>
        public RespApdu Exchange(string apdu)
        {
            if (_activeCard == null)
                throw new WinSCardException(WinSCardException.NoSmartcard, "No card is in the reader.");
            var command = apdu.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(b => byte.Parse(b, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToArray();
            if (command.Length >= 4 && command[0] == 0xFF && command[1] == 0xCA && command[2] == 0x00 && command[3] == 0x00)
                return new RespApdu((byte[])_activeCard.Clone(), 0x9000);
            return new RespApdu(new byte[0], 0x6D00);
        }
    }
}
