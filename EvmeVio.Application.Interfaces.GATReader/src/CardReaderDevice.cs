/*
 * Wraps a GAT card reader so that callers see each card once. The reader's detect and lost
 * callbacks are filtered through one stored card id under a lock, then raised again as
 * CardDetected and CardLost with that id. Instances come only from CreateReader, which builds and
 * configures the concrete reader for the chosen device type. The caller then subscribes to the
 * events and calls Start to open the device. Stop closes and disposes the reader and clears the
 * field, while LED and beep calls go straight to the reader.
 */
using System;
using System.Threading;
using GAT.CardReaders;
using GAT.CardReadersHelper;
using GAT.Comms.LEGIC;
using GAT.Comms.Mifare;

namespace EvmeVio.Application.Interfaces.GATReader
{
    public class CardReaderDevice : ICardReaderDevice
    {
        private ICardReader _cardReader;
        /// <summary>
        /// Id of the card currently reported as present, or null when there is none; both callbacks
        /// compare against it to suppress duplicates.
        /// </summary>
        private string _currentCardId;
        private readonly object _lock = new object();

        /// <summary>
        /// Turns on automatic scanning and subscribes both callbacks before anything opens the
        /// device, so the first card seen after Start already goes through the filters below.
        /// </summary>
        private CardReaderDevice(ICardReader reader)
        {
            _cardReader = reader;
            _cardReader.AutoScanEnabled = true;
            _cardReader.AutoScanInterval = 500;
            _cardReader.AutoScanMode = CardReadersHelper.DeviceScanModes.ScanRFOnPositiveSenseOnce;

            _cardReader.CardDetected += CardReaderCardDetected;
            _cardReader.CardLost += CardReaderCardLost;
        }

        /// <summary>
        /// Blocks the calling thread for 250 ms between switching the beeper on and off.
        /// </summary>
        public virtual void Beep()
        {
            _cardReader.SetBeepOn();
            Thread.Sleep(250);
            _cardReader.SetBeepOff();
        }

        private void CardReaderCardLost()
        {
            // Event handlers run while this lock is held, so a handler that blocks, for example by
            // beeping, delays the next detect or lost callback.
            lock (_lock)
            {
                // A lost callback with no tracked card raises nothing.
                if (_currentCardId == null) return;
                OnCardLost(new CardEventArgs(_currentCardId));
                // Cleared only after raising, so a later detection of the same card is reported
                // again.
                _currentCardId = null;
            }
        }

        protected virtual void OnCardLost(CardEventArgs cardEventArgs)
        {
            CardLost?.Invoke(this, cardEventArgs);
        }

        private void CardReaderCardDetected(CardReadersHelper.CardDetectedEventArgs eventArgs)
        {
            lock (_lock)
            {
                // Repeated detections of the tracked card are dropped; a different id replaces it
                // and is reported without a lost event for the previous card.
                if (_currentCardId == eventArgs.CardUniqueNumber) return;
                _currentCardId = eventArgs.CardUniqueNumber;
                OnCardDetected(new CardEventArgs(_currentCardId));
            }
        }

        protected virtual void OnCardDetected(CardEventArgs cardEventArgs)
        {
            CardDetected?.Invoke(this, cardEventArgs);
        }

        public static ICardReaderDevice CreateReader(GatDeviceTypes gatDeviceType, string authcode)
        {
            // Any failure while building or configuring the reader is wrapped in
            // CardReaderDeviceException, with the original as inner exception.
            try
            {
                return new CardReaderDevice(CreateAndInitializeGatReader(gatDeviceType, authcode));
            }
            catch (Exception ex)
            {
                throw new CardReaderDeviceException("Cannot create CardReaderDevice!", ex);
            }
        }

        private static ICardReader CreateAndInitializeGatReader(GatDeviceTypes gatDeviceType, string authcode)
        {
            ICardReader cardReader;
            // The default branch covers GAT_Writer_6000F and any other value. The two 6000 models
            // set the master key only for a non-empty authcode; the 5200, 5250 and 5300 set it
            // with whatever was passed.
            switch (gatDeviceType)
            {
                case GatDeviceTypes.GAT_Writer_5200:
                    cardReader = new GATWriter5200(1, 34800);
                    ((PrimeDevice)cardReader).MasterKey = authcode;
                    break;
                case GatDeviceTypes.GAT_Writer_5250:
                    cardReader = new GATWriter5250();
                    ((PrimeDevice)cardReader).MasterKey = authcode;
                    break;
                case GatDeviceTypes.GAT_Writer_5300:
                    cardReader = new GATWriter5300();
                    ((AdvantDevice)cardReader).MasterKey = authcode;
                    break;
                case GatDeviceTypes.GAT_Writer_6000_ISO:
                    cardReader = new GATWriter6000ISO();
                    if (!string.IsNullOrEmpty(authcode))
                        ((ISOReader)cardReader).MasterKey = authcode;

                    ((ISOReader)cardReader).LockerSegmentBlock = 0;
                    break;
                default:
                    cardReader = new GATWriter6000F();
                    if (!string.IsNullOrEmpty(authcode))
                        ((MifareDevice)cardReader).MasterKey = authcode;
                    
                    ((MifareReader)cardReader).LockerSegmentSector = 0;
                    break;
            }

            cardReader.SetOutputs(false, 0, false, 0, false, 1);

            return cardReader;
        }

        public void Start()
        {
            try
            {
                _cardReader.OpenDevice(false);
            }
            catch (Exception ex)
            {
                throw new CardReaderDeviceException("Cannot open card reader device", ex);
            }
        }

        public void Stop()
        {
            if (_cardReader == null) return;
            try
            {
                _cardReader.CloseDevice();
                _cardReader.Dispose();
            }
            catch (Exception ex)
            {
                throw new CardReaderDeviceException("Cannot close card reader device", ex);
            }
            finally
            {
                // Runs even if closing or disposing throws, so a second Stop returns at once
                // instead of retrying.
                _cardReader = null;
            }
        }

        public event CardDetectedEventHandler CardDetected;
        public event CardLostEventHandler CardLost;

        public void SetLed(LedType led, bool on)
        {
            switch (led)
            {
                case LedType.Red:
                    if (on)
                        _cardReader.SetRedLEDOn();
                    else 
                        _cardReader.SetRedLEDOff();
                    break;
                case LedType.Green:
                    if (on)
                        _cardReader.SetGreenLEDOn();
                    else
                        _cardReader.SetGreenLEDOff();
                    break;
            }
        }

        public void Dispose()
        {
            // Unlike Stop, this leaves the field set.
            _cardReader?.Dispose();
        }
    }
}
