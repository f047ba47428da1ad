/*
 * Defines the card reader contract: start, stop, beep and LED control, plus detect and lost events
 * that carry the card's unique number.
 */
using System;

namespace EvmeVio.Application.Interfaces.GATReader
{
    public delegate void CardDetectedEventHandler(object sender, CardEventArgs args);   
    public delegate void CardLostEventHandler(object sender, CardEventArgs args);

    public class CardEventArgs : EventArgs
    {
        /// <summary>
        /// Internal, so only this assembly creates these arguments.
        /// </summary>
        internal CardEventArgs(string cardNo)
        {
            UniqueCardNumber = cardNo;
        }

        public string UniqueCardNumber { get; }
    }

    public enum LedType
    {
        Red,
        Green
    }

    public interface ICardReaderDevice : IDisposable
    {
        void Start();
        void Stop();

        event CardDetectedEventHandler CardDetected;
        event CardLostEventHandler CardLost;
        void Beep();
        void SetLed(LedType led, bool on);
    }
}
