using System;

namespace EvmeVio.Application.Dongle
{
    /// <summary>
    /// Content read from a dongle, card or activation: user id (MD5 of the licence user id as a
    /// hex string), password bytes, creation date and whether the content is one of ours. Without
    /// readable content every answer is "not valid".
    /// </summary>
    public abstract class AbstractDongleData
    {
        /// <summary>
        /// Marker our cards carry (bytes 32 to 36). The maker's marker is not part of this build, so
        /// no card is taken as one of ours.
        /// </summary>
        protected const string EvmeVioDescriptor = null;

        /// <summary>
        /// Drops the content when the carrier is removed; the base holds nothing.
        /// </summary>
        public virtual void Dispose()
        {
        }

        internal virtual string GetUserId()
        {
            return null;
        }

        internal virtual bool ValidateData()
        {
            return false;
        }

        internal virtual byte[] GetUserPassword()
        {
            return null;
        }

        internal virtual bool Is2BytePinCard()
        {
            return false;
        }

        internal virtual DateTime GetDongleCreationDate()
        {
            return DateTime.MinValue;
        }
    }

    /// <summary>
    /// Base of the dongle readers. A dongle is valid while its data can be read and is one of
    /// ours; the user id handed to the licence is the MD5 of the licence user id, taken from the
    /// hex string the data holds. A password is turned into the dongle's pin code and checked by
    /// the reader.
    /// </summary>
    public abstract class AbstractDongle : IDongle
    {
        public abstract string DongleDescriptionString { get; }

        protected abstract AbstractDongleData GetDongleData();

        protected abstract bool ValidatePinCode(byte[] pincode);

        protected abstract void OnInit(IInitCallback callback);

        protected abstract void OnDispose();

        public event EventHandler UserLogout;

        public event EventHandler UserLogin;

        public virtual bool IsValid
        {
            get
            {
                AbstractDongleData data = GetDongleData();
                return data != null && data.ValidateData();
            }
        }

        public virtual byte[] UserId
        {
            get
            {
                AbstractDongleData data = GetDongleData();
                string id = data?.GetUserId();
                if (string.IsNullOrEmpty(id))
                    return null;

                id = id.Trim();
                if (id.Length % 2 != 0)
                    return null;

                var bytes = new byte[id.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    if (!byte.TryParse(id.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i]))
                        return null;
                }
                return bytes;
            }
        }

        public bool CheckPassword(string entered)
        {
            AbstractDongleData data = GetDongleData();
            if (data == null)
                return false;

            byte[] pin = DongleUtils.CreatePinCode(entered, data.GetDongleCreationDate(), data.Is2BytePinCard());
            return pin != null && ValidatePinCode(pin);
        }

        public void Init(IInitCallback callback)
        {
            OnInit(callback);
        }

        public virtual void OnGUIActivated()
        {
            if (IsValid)
                OnUserLogin();
            else
                OnUserLogout();
        }

        public virtual void Check()
        {
        }

        protected void OnUserLogin()
        {
            UserLogin?.Invoke(this, EventArgs.Empty);
        }

        protected void OnUserLogout()
        {
            UserLogout?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            OnDispose();
        }
    }
}
