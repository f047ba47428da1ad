// Plain stand-in for the GAT card reader library (GAT.Comms), a device library that is not
// served. It lets the code run without a reader: OpenDevice finds a reader only when the
// environment variable GAT_STANDIN_CARD names a file; that file plays the reader's field: its
// text is the unique number of the card lying on the reader, an empty or missing file means no
// card. With auto-scan on, the reader looks every AutoScanInterval ms and reports a card once when
// it comes (or changes) and the loss when it goes. LEDs, beeper and outputs have nothing to drive.
using System;
using System.IO;
using System.Threading;
using GAT.CardReadersHelper;

namespace GAT.CardReadersHelper
{
    public static class CardReadersHelper
    {
        public enum DeviceScanModes
        {
            ScanRFOnPositiveSenseOnce
        }

        public class CardDetectedEventArgs : EventArgs
        {
            public CardDetectedEventArgs(string cardUniqueNumber)
            {
                CardUniqueNumber = cardUniqueNumber;
            }

            public string CardUniqueNumber { get; }
        }

        public delegate void CardDetectedHandler(CardDetectedEventArgs eventArgs);

        public delegate void CardLostHandler();
    }
}

namespace GAT.CardReaders
{
    public interface ICardReader : IDisposable
    {
        bool AutoScanEnabled { get; set; }
        int AutoScanInterval { get; set; }
        CardReadersHelper.CardReadersHelper.DeviceScanModes AutoScanMode { get; set; }

        event CardReadersHelper.CardReadersHelper.CardDetectedHandler CardDetected;
        event CardReadersHelper.CardReadersHelper.CardLostHandler CardLost;

        void OpenDevice(bool exclusive);
        void CloseDevice();

        void SetOutputs(bool output1, int duration1, bool output2, int duration2, bool output3, int duration3);
        void SetBeepOn();
        void SetBeepOff();
        void SetRedLEDOn();
        void SetRedLEDOff();
        void SetGreenLEDOn();
        void SetGreenLEDOff();
    }

    /// <summary>
    /// The reader side shared by every model (see the top of this file).
    /// </summary>
    public abstract class CardReaderBase : ICardReader
    {
        private readonly object _lock = new object();
        private Timer _scanTimer;
        private string _cardOnReader;
        private string _fieldFile;

        public bool AutoScanEnabled { get; set; }
        public int AutoScanInterval { get; set; } = 500;
        public CardReadersHelper.CardReadersHelper.DeviceScanModes AutoScanMode { get; set; }

        public event CardReadersHelper.CardReadersHelper.CardDetectedHandler CardDetected;
        public event CardReadersHelper.CardReadersHelper.CardLostHandler CardLost;

        public void OpenDevice(bool exclusive)
        {
            _fieldFile = Environment.GetEnvironmentVariable("GAT_STANDIN_CARD");
            if (string.IsNullOrEmpty(_fieldFile))
                throw new IOException("No GAT card reader found");
            if (AutoScanEnabled)
                _scanTimer = new Timer(Scan, null, 0, AutoScanInterval);
        }

        public void CloseDevice()
        {
            _scanTimer?.Dispose();
            _scanTimer = null;
        }

        private void Scan(object state)
        {
            if (!Monitor.TryEnter(_lock)) return;
            try
            {
                string card = null;
                try
                {
                    if (File.Exists(_fieldFile))
                        card = File.ReadAllText(_fieldFile).Trim();
                }
                catch (IOException)
                {
                    return;
                }
                if (string.IsNullOrEmpty(card)) card = null;
                if (card == _cardOnReader) return;
                var previous = _cardOnReader;
                _cardOnReader = card;
                if (previous != null)
                    CardLost?.Invoke();
                if (card != null)
                    CardDetected?.Invoke(new CardReadersHelper.CardReadersHelper.CardDetectedEventArgs(card));
            }
            finally
            {
                Monitor.Exit(_lock);
            }
        }

        public void SetOutputs(bool output1, int duration1, bool output2, int duration2, bool output3, int duration3)
        {
        }

        public void SetBeepOn()
        {
        }

        public void SetBeepOff()
        {
        }

        public void SetRedLEDOn()
        {
        }

        public void SetRedLEDOff()
        {
        }

        public void SetGreenLEDOn()
        {
        }

        public void SetGreenLEDOff()
        {
        }

        public void Dispose()
        {
            CloseDevice();
        }
    }

    public class GATWriter5200 : Comms.LEGIC.PrimeDevice
    {
        public GATWriter5200(int comPort, int baudRate)
        {
        }
    }

    public class GATWriter5250 : Comms.LEGIC.PrimeDevice
    {
    }

    public class GATWriter5300 : Comms.LEGIC.AdvantDevice
    {
    }

    public class GATWriter6000ISO : Comms.Mifare.ISOReader
    {
    }

    public class GATWriter6000F : Comms.Mifare.MifareReader
    {
    }
}

namespace GAT.Comms.LEGIC
{
    public abstract class PrimeDevice : CardReaders.CardReaderBase
    {
        public string MasterKey { get; set; }
    }

    public abstract class AdvantDevice : CardReaders.CardReaderBase
    {
        public string MasterKey { get; set; }
    }
}

namespace GAT.Comms.Mifare
{
    public abstract class MifareDevice : CardReaders.CardReaderBase
    {
        public string MasterKey { get; set; }
    }

    public abstract class MifareReader : MifareDevice
    {
        public int LockerSegmentSector { get; set; }
    }

    public abstract class ISOReader : CardReaders.CardReaderBase
    {
        public string MasterKey { get; set; }
        public int LockerSegmentBlock { get; set; }
    }
}
