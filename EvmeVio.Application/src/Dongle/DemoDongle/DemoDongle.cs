/*
 * Implements IDongle as a fixed demo license. It reports itself valid, accepts any password and
 * takes its user id from a hash of one constant phrase. It raises UserLogin once when the GUI
 * activates, with no hardware polling, no logout and nothing to dispose.
 */
using System;


namespace EvmeVio.Application.Dongle.DemoDongle
{
    public class DemoDongle : IDongle
    {
        #region IDongle Members

        public bool IsValid
        {
            get
            {
                return true;
            }
        }

        public byte[] UserId
        {
            get
            {
                // Each read hashes the same constant text again, so the value never depends on the
                // machine or the user.
                return Tools.Cryptography.MD5Encryptor.EncryptPassword("DEMOVERSION USER");
            }
        }

        public bool CheckPassword(string entered)
        {
            return true;
        }

        public void Init(IInitCallback callback)
        {
        }

        public event EventHandler UserLogout;

        public event EventHandler UserLogin;

        public string DongleDescriptionString
        {
            get
            {
                return "DEMOVERSION";
            }
        }

        public void OnGUIActivated()
        {
            // UserLogin is raised synchronously on the caller's thread; if no handler is attached
            // yet, the login is simply not reported.
            if (this.UserLogin != null)
            {
                this.UserLogin.Invoke(this, new EventArgs());
            }
        }

        public void Check()
        {
            return;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
