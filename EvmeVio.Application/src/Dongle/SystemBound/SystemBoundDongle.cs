/*
 * Provides an AbstractDongle bound to one machine through an RSA-encrypted key file. OnInit reads
 * key.txt from the common user path, decrypts it with a private key stored as the embedded
 * resource keys.txt, and wraps the resulting text in SystemBoundDongleData. That data later
 * compares the text with this machine's hardware key. After GUI activation, a timer raises one
 * logout and then a login on every tick.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EvmeVio.Application.Dongle.SystemBound
{
    public class SystemBoundDongle : AbstractDongle
    {
        private SystemBoundDongleData _data;
        private System.Threading.Timer _timer;
        private bool _isThrown;

        public override string DongleDescriptionString
        {
            get
            {
                return "System Bound Software Dongle";
            }
        }

        protected override AbstractDongleData GetDongleData()
        {
            return this._data;
        }

        protected override bool ValidatePinCode(byte[] pincode)
        {
            return true;
        }

        #region Initialize
        protected override void OnInit(IInitCallback callback)
        {
            string keyFile = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", "key.txt"));
            // A missing key file shows its path in a message box and fails with 600302; any read
            // or decryption failure below is wrapped in the same code.
            if (!File.Exists(keyFile))
            {
                MessageBox.Show("Missing Key-File: " + keyFile);
                throw new UsermanagerException(600302);
            }

            try
            {
                string key;
                using (StreamReader reader = new StreamReader(keyFile))
                {
                    key = reader.ReadToEnd();
                }

                string priv;
                using (StreamReader srdr = new StreamReader(GetType().Assembly.GetManifestResourceStream(GetType(), "keys.txt")))
                {
                    priv = srdr.ReadToEnd();
                }

                string decrypted = Utilities.AsymmetricEncryption.DecryptText(key, Utilities.Configuration.KeySize, priv);
                this._data = new SystemBoundDongleData(decrypted);
            }
            catch (Exception exe)
            {
                throw new UsermanagerException(600302, exe);
            }
        }
        #endregion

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
            // First tick after 1000 ms, then every 2500 ms. Unlike the hardware-locked variant,
            // the tick does not stop the timer, so UserLogin repeats every period.
            this._timer = new System.Threading.Timer(this.OnTimerTick, null, 1000, 2500);
            base.OnGUIActivated();
        }

        public void OnTimerTick(object obj)
        {
            if (!this._isThrown)
            {
                this.OnUserLogout();
                this._isThrown = true;
            }

            this.OnUserLogin();
        }
    }
}
