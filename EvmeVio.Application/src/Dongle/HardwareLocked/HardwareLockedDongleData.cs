/*
 * Supplies license data for the hardware-locked mode from ActivationService. The user id is the
 * uppercase hex MD5 of the activated single-user id, and the password hash is built from the first
 * 8 characters of that hex id. Validity mirrors the activation state, and the creation date is
 * always the current time.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Linq;
using EvmeVio.Application.Activation;


namespace EvmeVio.Application.Dongle.HardwareLocked
{ 
	public class HardwareLockedDongleData : AbstractDongleData
	{
        private string _userId;

        public HardwareLockedDongleData()
		{
            _userId = this.CreateUserId();
        }

        private string CreateUserId()
        {
            byte[] aserbytes = Encoding.ASCII.GetBytes(ActivationService.Instance.ActivatedSingleUserId);

            // An empty activated id leaves the user id null; GetUserId hashes again on its next
            // call in that case.
            if (aserbytes == null || aserbytes.Length == 0)
            {
                return null;
            }

            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash.
            byte[] hash = md5Hash.ComputeHash(aserbytes);

            return string.Join(string.Empty, hash.Select(x => x.ToString("X2")).ToArray());
        }

        internal override string GetUserId()
        {
            if (_userId == null)
            {
                _userId = this.CreateUserId();
            }

            return this._userId;
        }

        internal override bool ValidateData()
        {            
            return (ActivationService.Instance.ActivationIsValid);            
        }

        internal override byte[] GetUserPassword()
        {
            // The hex id is 32 characters long, one pair per MD5 byte, so Substring(0, 8) takes
            // the first four hash bytes in hex form.
            return Tools.Cryptography.MD5Encryptor.EncryptPassword(_userId.Substring(0, 8));
        }

        internal override DateTime GetDongleCreationDate()
        {
            return DateTime.Now;
        }

        internal override bool Is2BytePinCard()
        {
            return false;
        }
    }
}
