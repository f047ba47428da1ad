using System;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using BravoMex.SCard;
using log4net;

namespace EvmeVio.Application.Dongle.SCardDongle
{
    /// <summary>
    /// Dongle backed by an SCard device that reports card events as window messages to the main
    /// form.
    /// </summary>
    public class SCardDongle : AbstractDongle
    {
        /// <summary>
        /// The number of this element.
        /// </summary>
        public const int MessageId = 2000;

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof (SCardDongle));


        private SCardConnection connection;
        private SCardContent content;
        private string deviceName = "";

        /// <summary>
        /// The master key
        /// </summary>
        private byte[] master = new byte[16];

        private IntPtr windowHandle = IntPtr.Zero;


        /// <summary>
        /// Gets the dongle description string.
        /// </summary>
        /// <value>The dongle description string.</value>
        public override string DongleDescriptionString
        {
            // Throws when no card is registered, as content is then null.
            get { return deviceName + ", Typ: " + content.CardType; }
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
            // The PIN goes to the device as a hex string.
            string pincodeString = DongleUtils.BytesToHexString(pincode);
            bool ret;
            try
            {
                SCardCommunication.VerifyPincode(connection, pincodeString);
                ret = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                ret = false;

                // After a failed verify the remaining tries are read only to be logged.
                string triesLeft = SCardCommunication.GetPinCodeTriesLeft(connection);
                logger.Warn("Wrong pincode!!! Tries left: " + triesLeft);
            }

            return ret;
        }

        /// <summary>
        /// Called when [init].
        /// </summary>
        /// <param name="callback">The callback.</param>
        protected override void OnInit(IInitCallback callback)
        {
            callback.SetText(GlobalizationManager.Instance.GetString(GetType(), "initDongle"));

            connection = new SCardConnection();

            // check if scard device is plugged in
            if (!CheckCardDevice(callback))
            {
                throw new UsermanagerException(600401);
            }

            // register to the message loop
            callback.AddMessageProcessor(ProcessEvents);
            // Messages can only be received once the main form's handle exists.
            windowHandle = callback.MainForm.Handle;

            // wait for scard service to start
            WaitForSCardServer();

            // register the evmevio window for spontaneous messages from scard device
            // (i.e. a card is inserted or removed from the device)
            RegisterWindowHandle();
        }

        /// <summary>
        /// Checks the card device.
        /// </summary>
        /// <param name="callback">The callback.</param>
        private bool CheckCardDevice(IInitCallback callback)
        {
            try
            {
                return SCardCommunication.CheckCardDevice(callback, connection, out deviceName);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Waits for s card server.
        /// </summary>
        private void WaitForSCardServer()
        {
            // Spins until the SCard service reports a status; there is no time limit.
            while (connection.CurrentCardStatus == SCardStatus.UNKNOWN)
            {
            }
        }

        /// <summary>
        /// Processes the events.
        /// </summary>
        /// <param name="message">The message.</param>
        private void ProcessEvents(ref Message message)
        {
            if (message.Msg != MessageId)
            {
                return;
            }

            // Startup and shutdown finished both trigger a fresh read and login; removal and
            // startup started trigger logout.
            switch (connection.GetMessage(message.WParam.ToInt32()))
            {
                case SCardMessages.CardRemoved:
                    UnregisterCard();
                    break;
                case SCardMessages.StartupFinished:
                    RegisterNewCard();
                    break;
                case SCardMessages.ShutdownFinished:
                    RegisterNewCard();
                    break;
                case SCardMessages.StartupStarted:
                    UnregisterCard();
                    break;
            }
        }

        /// <summary>
        /// Registers the window handle.
        /// </summary>
        private void RegisterWindowHandle()
        {
            connection.ActivateWndMsg(windowHandle, MessageId);
            if (logger.IsInfoEnabled)
            {
                logger.Info("WindowMessaging to " + windowHandle + " activated");
            }
        }

        /// <summary>
        /// Called when [dispose].
        /// </summary>
        protected override void OnDispose()
        {
            UnRegisterWindowHandle();
        }

        /// <summary>
        /// Uns the register window handle.
        /// </summary>
        private void UnRegisterWindowHandle()
        {
            connection.DeactivateWndMsg(windowHandle);
            if (logger.IsInfoEnabled)
            {
                logger.Info("WindowMessaging to " + windowHandle + " deactivated");
            }
        }

        private void UnregisterCard()
        {
            // Content is cleared first so nothing reads stale card data while logout runs.
            content = null;
            if (EvmeVioApplication.Instance != null)
            {
                EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress = true;
            }
            OnUserLogout();
            if (EvmeVioApplication.Instance != null)
            {
                EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress = false;
            }
        }

        private void RegisterNewCard()
        {
            // Reads the whole card before login so the login can see the new content.
            content = SCardContent.Create(connection);
            OnUserLogin();
        }
    }
}
