/*
 * Polls a Matrix USB dongle and turns its presence into login and logout events. OnGUIActivated
 * starts a two-second timer; each tick, like Check, locates the dongle through
 * MatrixCommunication. While the dongle stays plugged in, its content is read once and UserLogin
 * is raised. When it disappears, the cached content is dropped and UserLogout is raised. The
 * remembered port and number are reused on each poll and replaced only when the quick re-check at
 * that location fails.
 */
using log4net;
using System;
using System.Threading;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Dongle.MatrixDongle
{
    public class MatrixDongle : AbstractDongle
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(MatrixDongle));

        /// <summary>
        /// Makes the first timer tick raise a logout before the first probe, so listeners start
        /// from a logged-out state; Check clears it without doing so.
        /// </summary>
        private bool _first = true;
        /// <summary>
        /// Skips a tick while an earlier one is still working, because System.Threading.Timer
        /// callbacks can run on several pool threads at once.
        /// </summary>
        private bool _threadRunning;
        private Timer _timer;        
        private MatrixContent data;
        /// <summary>
        /// True once content has been read for the current connection; it keeps
        /// ProcessDongleAvailable from reading again and raising login on every tick.
        /// </summary>
        private bool isDongleValid;
        private short knownDongleNr;
        private short knownMatrixPort;

        public override string DongleDescriptionString
        {
            get
            {
                return "MatrixDongle";
            }
        }

        public override byte[] UserId
        {
            get
            {
                return this.data.GetUserIdAsBytes();
            }
        }

        protected override AbstractDongleData GetDongleData()
        {
            return this.data;
        }

        protected override bool ValidatePinCode(byte[] pincode)
        {
            if (this.data == null)
            {
                return false;
            }

            return this.data.VerifyPincode(pincode);
        }

        protected override void OnInit(IInitCallback callback)
        {
            callback.SetText(GlobalizationManager.Instance.GetString(this.GetType(), "initDongle"));
        }

        public void OnTimerTick(object obj)
        {
            if (!this._threadRunning)
            {
                this._threadRunning = true;

                if (this._first)
                {                    
                    this.ProcessDongleDisconnected();                    
                    this._first = false;
                }

                bool connected = this.CheckDongle();
                if (connected)
                {
                    this.ProcessDongleAvailable();
                }
                else
                {
                    this.ProcessDongleDisconnected(); 
                }

                this._threadRunning = false;
            }
        }

        public override void Check()
        {
            this._first = false;
            if (this.CheckDongle())
            {
                this.ProcessDongleAvailable();
                return;
            }

            this.ProcessDongleDisconnected();
        }

        /// <summary>
        /// Content is read only on a change from invalid to valid. If CreateContent throws, the
        /// error is logged, isDongleValid stays false and the next poll tries again.
        /// </summary>
        private void ProcessDongleAvailable()
        {
            if (!isDongleValid)
            {
                try
                {
                    this.data = MatrixContent.CreateContent(knownMatrixPort, knownDongleNr);                
                    this.isDongleValid = true;
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }

                if (this.isDongleValid)
                {
                    this.OnUserLogin();
                }
            }
        }

        /// <summary>
        /// The UserManager flag is true only while UserLogout handlers run. The method runs on
        /// every poll that finds no dongle, so UserLogout repeats every period while the dongle is
        /// absent.
        /// </summary>
        private void ProcessDongleDisconnected()
        {
            if (EvmeVioApplication.Instance != null)
            {
                EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress = true;
            }
            
            this.data = null;
            this.isDongleValid = false;            
            
            this.OnUserLogout();

            if (EvmeVioApplication.Instance != null)
            {
                EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress = false;
            }
        }

        /// <summary>
        /// First re-checks the remembered port and number, which are 0 and 0 before any search. If
        /// that fails, it runs the full search, whose out parameters overwrite the remembered
        /// location even when nothing is found. Exceptions from the search count as not connected.
        /// </summary>
        private bool CheckDongle()
        {
            bool success = false;

            // The dongle's not known: Search in Medo Format.
            if (!MatrixCommunication.IsDongleAvailable(this.knownMatrixPort, this.knownDongleNr))
            {
                // Medo-Format failed: Search in Matrix-Format
                try
                {
                    success = MatrixCommunication.IsDongleAvailable(false, out this.knownMatrixPort, out this.knownDongleNr);
                }
                catch (Exception)
                {
                    success = false;
                }
            }
            else
            {
                success = true;
            }

            return success;
        }

        protected override void OnDispose()
        {
            // ReSharper disable once UseNullPropagation
            if (this._timer != null)
            {
                this._timer.Change(-1, -1);
            }
        }

        public override void OnGUIActivated()
        {
            if (!this._threadRunning)
            {
                // First tick after 2000 ms, then every 2000 ms.
                this._timer = new Timer(this.OnTimerTick, null, 2000, 2000);
            }
        }
    }
}
