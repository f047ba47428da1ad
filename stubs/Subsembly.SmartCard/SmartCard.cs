// Stand-in for the Subsembly.SmartCard card reader library (not served, a device): no reader is
// attached, so the registry finds no terminals, the manager starts with none and no card is
// ever inserted.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Subsembly.SmartCard
{
    public enum CardActivationResult
    {
        Success = 0,
        NoCard,
        UnresponsiveCard,
        UnsupportedCard,
        InUse,
        Unknown
    }

    public enum CardTypes
    {
        IsoSmartCard
    }

    public class CardTerminalConfig
    {
        public string ClassName { get; set; }
        public string AssemblyName { get; set; }
    }

    /// <summary>
    /// The configured card terminals; AutoRegisterPcSc adds none because no reader is attached.
    /// </summary>
    public class CardTerminalRegistry : IEnumerable<CardTerminalConfig>
    {
        private readonly List<CardTerminalConfig> _configs = new List<CardTerminalConfig>();

        public CardTerminalRegistry(bool load)
        {
        }

        public void AutoRegisterPcSc()
        {
        }

        public void SaveRegistry()
        {
        }

        public IEnumerator<CardTerminalConfig> GetEnumerator()
        {
            return _configs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class CardTerminal
    {
    }

    /// <summary>
    /// The bytes a card answered a command with.
    /// </summary>
    public class CardResponseAPDU
    {
        private readonly byte[] _data;

        public CardResponseAPDU(byte[] data)
        {
            _data = data ?? new byte[0];
        }

        public byte[] GenerateBytes()
        {
            return (byte[])_data.Clone();
        }
    }

    public class CardHandle
    {
        public CardResponseAPDU ReadBinary(int offset, int length)
        {
            throw new InvalidOperationException("No card is inserted");
        }

        public void Disconnect()
        {
        }
    }

    public class CardTerminalSlot
    {
        public string CardTerminalName { get; set; }
        public CardTerminal CardTerminal { get; set; }

        public CardHandle AcquireCard(CardTypes cardTypes, out CardActivationResult result)
        {
            result = CardActivationResult.NoCard;
            return null;
        }
    }

    public class CardTerminalEventArgs : EventArgs
    {
        public CardTerminalEventArgs(CardTerminalSlot slot)
        {
            Slot = slot;
        }

        public CardTerminalSlot Slot { get; }
    }

    public delegate void CardTerminalEventHandler(object aSender, CardTerminalEventArgs aEventArgs);

    public class CardTerminalManager
    {
        public static CardTerminalManager Singleton { get; } = new CardTerminalManager();

        public event CardTerminalEventHandler CardInsertedEvent;
        public event CardTerminalEventHandler CardRemovedEvent;

        public bool StartedUp { get; private set; }

        /// <summary>
        /// Returns the number of terminals found: always 0 here.
        /// </summary>
        public int Startup(bool autoRegister, bool raiseEventsForPresentCards)
        {
            StartedUp = true;
            return 0;
        }

        public void Shutdown()
        {
            StartedUp = false;
        }

        public CardTerminalSlot[] GetSlots()
        {
            return new CardTerminalSlot[0];
        }
    }
}

namespace Subsembly.SmartCard.MCard
{
    public class MCardApi
    {
        /// <summary>
        /// Throws as there is no card to check the PIN against.
        /// </summary>
        public void VerifyPIN(int pinReference, byte[] pin)
        {
            throw new InvalidOperationException("No card is inserted");
        }
    }

    public class MCardCardTerminal : CardTerminal
    {
        public MCardApi MCard { get; } = new MCardApi();
    }
}
