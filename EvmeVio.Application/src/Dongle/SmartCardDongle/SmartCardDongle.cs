using System;
using EvmeVio.Application.Globalization;
using Subsembly.SmartCard;
using Subsembly.SmartCard.MCard;
using log4net;

namespace EvmeVio.Application.Dongle.SmartCardDongle
{
    /// <summary>
    /// Dongle backed by a PC/SC card reader; login and logout follow card insert and remove events.
    /// </summary>
    public class SmartCardDongle : AbstractDongle
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(SmartCardDongle));


        private SmartCardContent content;
        private CardTerminalSlot currentSlot;
        private int foundTerminalsOnStartup = 0;
        // isInitializing = TRUE während der Initialisierung, der Login beim Insert Event wird dann zurückgestellt.
        // isInitializing = FALSE wenn die Insert Events ganz normal funktionieren sollen.
        private bool isInitializing = false;
        /// <summary>
        /// Set when a card is found during startup; the deferred login then runs in OnGUIActivated.
        /// </summary>
        private bool sendInitilizeUserLogin = false;
        private System.Threading.Timer _timer;
        private bool _threadRunning;
        private bool _cardInserted;


        /// <summary>
        /// Gets the dongle description string.
        /// </summary>
        /// <value>The dongle description string.</value>
        public override string DongleDescriptionString
        {
            get { return currentSlot == null ? "none" : currentSlot.CardTerminalName; }
        }

        /// <summary>
        /// Gets the dongle data.
        /// </summary>
        protected override AbstractDongleData GetDongleData()
        {
            return content;
        }

        /// <summary>
        /// Validates the pin code.
        /// </summary>
        /// <param name="pincode">The pincode.</param>
        protected override bool ValidatePinCode(byte[] pincode)
        {
            // Returns false on any failure; exceptions, including a rejected PIN, are logged, not
            // thrown.
            bool successfullyCheckedPincode = false;
            CardHandle cardHandle = null;
            try
            {
                CardActivationResult activationResult;
                // Choose a card or acquire one on which we want to dump
                cardHandle = currentSlot.AcquireCard(CardTypes.IsoSmartCard, out activationResult);

                // A non-zero result goes to ProcessCardResult, which throws; the catch below logs
                // it and the method returns false.
                if (activationResult == 0)
                {
                    // Test if connection is established, because AcquireCard is not throwing an Exception by itself
                    if (currentSlot.CardTerminal is MCardCardTerminal)
                    {
                        // Validate with Pincode 
                        (currentSlot.CardTerminal as MCardCardTerminal).MCard.VerifyPIN(0, pincode);
                        // Only reached if VerifyPIN did not throw, so no exception means the PIN
                        // was accepted.
                        successfullyCheckedPincode = true;
                    }
                }
                else
                {
                    ProcessCardResult(activationResult);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                if (cardHandle != null)
                {
                    // The card is released even when verification throws.
                    cardHandle.Disconnect();
                }
            }

            return successfullyCheckedPincode;
        }

        /// <summary>
        /// Called when [init].
        /// </summary>
        /// <param name="callback">The callback.</param>
        protected override void OnInit(IInitCallback callback)
        {
            // Insert events raised by Startup below only queue the login while this flag is set.
            isInitializing = true;

            CardTerminalRegistry cardTermRegistry = new CardTerminalRegistry(false);
            cardTermRegistry.AutoRegisterPcSc();
            foreach (CardTerminalConfig cardTermConfig in cardTermRegistry)
            {
                // Use the MCardCardTerminal instead of the other typs
                cardTermConfig.ClassName = "Subsembly.SmartCard.MCard.MCardCardTerminal";
                cardTermConfig.AssemblyName = null;
            }
            // Save the registry so that the Card Terminal Manager may find out which readers are attached.
            cardTermRegistry.SaveRegistry();


            callback.SetText(GlobalizationManager.Instance.GetString(GetType(), "initDongle"));
            // Register the event for Terminal Manager
            CardTerminalManager.Singleton.CardInsertedEvent += Singleton_CardInsertedEvent;
            CardTerminalManager.Singleton.CardRemovedEvent += Singleton_CardRemovedEvent;

            // Startup the Manager
            foundTerminalsOnStartup = CardTerminalManager.Singleton.Startup(true, false);

            // Without a reader the dongle cannot work, so initialisation aborts with an exception.
            if (foundTerminalsOnStartup < 1)
            {
                callback.SetText(
                    GlobalizationManager.Instance.GetString(
                        GetType(),"noCardReaderFoundFinish"));
                throw new UsermanagerException(600501);
            }

            // nur eine Card Slot gefunden, das ist unsere SmartCard, nehme immer den ersten Slot
            CardTerminalSlot foundSlot = CardTerminalManager.Singleton.GetSlots()[0];
            callback.SetText(
                GlobalizationManager.Instance.GetString(
                    GetType(), "cardReaderFound", foundSlot.CardTerminalName));

            // jetzt sind wir fertig und die Events dürfen ganz normal laufen
            isInitializing = false;
        }

        /// <summary>
        /// Called when [dispose].
        /// </summary>
        protected override void OnDispose()
        {
            if (CardTerminalManager.Singleton.StartedUp)
            {
                CardTerminalManager.Singleton.Shutdown();
            }
        }

        /// <summary>
        /// Singletons the  card removed event.
        /// </summary>
        /// <param name="aSender">A sender.</param>
        /// <param name="aEventArgs">A event args.</param>
        private void Singleton_CardRemovedEvent(object aSender, CardTerminalEventArgs aEventArgs)
        {
            // Content loeschen
            content.Dispose();

            // A card pulled during startup cancels the queued login.
            if (isInitializing)
            {
                sendInitilizeUserLogin = false;
            }
            _cardInserted = false;

            if (EvmeVioApplication.Instance != null)
            {
                // The flag is set around the logout so other code can tell a card removal from a
                // normal logout.
                EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress = true;
            }
            OnUserLogout();
            if (EvmeVioApplication.Instance != null)
            {
                EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress = false;
            }
        }

        /// <summary>
        /// Singletons the  card inserted event.
        /// </summary>
        /// <param name="aSender">A sender.</param>
        /// <param name="aEventArgs">A event args.</param>
        private void Singleton_CardInsertedEvent(object aSender, CardTerminalEventArgs aEventArgs)
        {
            // Pruefen ob es sich prinzipiell um den richtigen Kartentyp handelt
            currentSlot = aEventArgs.Slot;

            try
            {
                CardActivationResult activationResult;
                // The card handle is disconnected only on success; on failure ProcessCardResult
                // throws and the catch logs it.
                CardHandle cardHandle = currentSlot.AcquireCard(CardTypes.IsoSmartCard, out activationResult);
                if (activationResult == CardActivationResult.Success)
                {
                    var readData = cardHandle.ReadBinary(0, 0x00);
                    // Inhalt der Karte einlesen und speichern
                    content = SmartCardContent.Create(readData.GenerateBytes());
                    cardHandle.Disconnect();
                    _cardInserted = true;
                    // Wenn das Programm direkt mit gesteckter Karte gestartet wird muss der ganze Programmablauf beachtet werden und darf nicht einfach hier drin aufgerufen werden.
                    if (!isInitializing)
                    {

                        OnUserLogin();
                    }
                    else
                    {
                        sendInitilizeUserLogin = true;
                    }
                }
                else
                {
                    ProcessCardResult(activationResult);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Processes the card result.
        /// </summary>
        /// <param name="result">The result.</param>
        private void ProcessCardResult(CardActivationResult result)
        {
            throw new UsermanagerException(600502, result.ToString());
        }

        //UserLogout ist wichtig bei einem schnellen Dongle tausch, weil z.B. beim rausziehen nicht alle events des MCT rückmeldung über den logout gegeben haben
        public override void OnGUIActivated()
        {
            base.OnGUIActivated();

            if (sendInitilizeUserLogin)
            {
                sendInitilizeUserLogin = false;

                // Runs on its own thread because RunUserLoginThread sleeps between logout and
                // login.
                System.Threading.Thread thread = new System.Threading.Thread(RunUserLoginThread);
                thread.Start();
            }
        }

        /// <summary>
        /// Timers the run.
        /// </summary>
        /// <param name="state">The state.</param>
        private void TimerRun(object state)
        {
            // Skips the run while an earlier one is still busy; the flag check and set are not
            // atomic.
            if (!_threadRunning)
            {
                _threadRunning = true;
                if (_cardInserted)
                {
                    this.OnUserLogin();
                }
                else
                {
                    this.OnUserLogout();
                }
                _threadRunning = false;
            }
        }

        /// <summary>
        /// Runs the user login thread.
        /// </summary>
        private void RunUserLoginThread()
        {
            try
            {
                // Logout first clears any earlier session before the deferred login.
                OnUserLogout();

                System.Threading.Thread.Sleep(500);

                OnUserLogin();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
    }
}
