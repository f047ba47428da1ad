/*
 * Holds the decrypted machine text taken from the key file. The user id is the uppercase hex MD5
 * of that text, and the password hash is built from the first 8 characters of the id. The data
 * counts as valid only while the text equals the key Utilities computes for the current machine.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Linq;

namespace EvmeVio.Application.Dongle.SystemBound
{ 
	public class SystemBoundDongleData : AbstractDongleData
	{
        private string _decrypted;
        private string _userId;

        public SystemBoundDongleData(string decrypted)
		{
            this._decrypted = decrypted;
            this._userId = this.CreateUserId();
        }

        private string CreateUserId()
        {
            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash.
            byte[] hash = md5Hash.ComputeHash(Encoding.ASCII.GetBytes(this._decrypted));

            // "X2" writes each of the 16 hash bytes as two uppercase hex digits, giving a
            // 32-character id.
            return string.Join(string.Empty, hash.Select(x => x.ToString("X2")).ToArray());
        }

        internal override string GetUserId()
        {
            return this._userId;
        }

        internal override bool ValidateData()
        {
            return (Utilities.GenerateSoftwareHardwareKey() == this._decrypted);
        }

        internal override byte[] GetUserPassword()
        {
            return Tools.Cryptography.MD5Encryptor.EncryptPassword(this._userId.Substring(0, 8));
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
