/*
 * Implements IDongle from a key file named mcdongle.key in the root of the drive the application
 * runs from. Init decrypts the first 64 bytes of that file with DES and checks that the first 16
 * bytes equal the MD5 of the drive's volume serial number. It then takes the user id, password
 * hash and serial from the next three 16-byte blocks. CheckPassword compares the MD5 of the
 * entered text with the stored hash, and the object raises UserLogin once when the GUI activates.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using EvmeVio.Application.Tools.Cryptography;

namespace EvmeVio.Application.Dongle.MemoryStickDongle
{
    public class MemoryStickDongle : IDongle
    {
        /// <summary>
        /// Key file bytes 0-15, compared against the hashed volume serial.
        /// </summary>
        private byte[] _checkSum;
        /// <summary>
        /// Key file bytes 32-47; null until Init succeeds, so CheckPassword depends on Init having
        /// run first.
        /// </summary>
        private byte[] _password;
        /// <summary>
        /// Key file bytes 48-63.
        /// </summary>
        private byte[] _serial;
        /// <summary>
        /// IV and KEY together form the DES decryptor for the key file; DES takes an 8-byte key and
        /// an 8-byte IV.
        /// </summary>
        private readonly byte[] IV = new byte[] { 128, 254, 22, 11, 1, 66, 76, 187 };
        // Placeholder: replace with the real key.
        private readonly byte[] KEY = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
        private byte[] _userId;

        #region IUserManager Members

        public bool IsValid
        {
            get
            {
                return true;
            }
        }

        public byte[] UserId
        {
            get { return _userId; }
        }

        #region GetVolumeInformation
        /// <summary>
        /// Win32 call used here only to read the volume serial number of the drive root.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation", CharSet = CharSet.Auto)]
        private static extern bool GetVolumeInformation(
           string Volume,
           StringBuilder VolumeName,
           UInt32 VolumeNameSize,
           out UInt32 SerialNumber,
           out UInt32 SerialNumberLength,
           out UInt32 flags,
           StringBuilder fs,
           UInt32 fs_size
           );
        #endregion

        /// <summary>
        /// Hashes the entered text with MD5Encryptor and compares it byte by byte with bytes 32-47
        /// of the key file; a length mismatch fails at once.
        /// </summary>
        public bool CheckPassword(string entered)
        {
            byte[] enteredBytes = MD5Encryptor.EncryptPassword(entered);
            if (enteredBytes.Length != this._password.Length)
            {
                return false;
            }

            for (int i = 0; i < enteredBytes.Length; i++)
            {
                if (enteredBytes[i] != this._password[i])
                {
                    return false;
                }
            }

            return true;
        }

        public void Init(IInitCallback callback)
        {
            // The root comes from the expanded application path: an application under D:\Tools
            // gives D:\, so the key file must sit on the same drive as the program.
            string root = Path.GetPathRoot(ApplicationHelperTools.ProcessPath("$APPLICATION_PATH"));
            string file = Path.Combine(root, "mcdongle.key");
            if (!File.Exists(file))
            {
                throw new UsermanagerException(600301, file);
            }

            using (FileStream keyStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // DecodeLicFile runs outside the try, so its errors propagate unwrapped. Inside
                // the try, even the 600303 from ValidateChecksum is rewrapped as 600302 carrying
                // its message.
                byte[] keyFile = this.DecodeLicFile(keyStream);
                try
                {
                    this.ValidateChecksum(keyFile, root);

                    this._userId = new byte[16];
                    for (int i = 0; i < this._userId.Length; i++)
                    {
                        this._userId[i] = keyFile[16 + i];
                    }

                    this._password = new byte[16];
                    for (int i = 0; i < this._password.Length; i++)
                    {
                        this._password[i] = keyFile[32 + i];
                    }

                    this._serial = new byte[16];                    
                    for (int i = 0; i < this._serial.Length; i++)
                    {
                        this._serial[i] = keyFile[48 + i];
                    }
                }
                catch (Exception exe)
                {
                    throw new UsermanagerException(600302, exe.Message);
                }
            }
        }

        #endregion

        /// <summary>
        /// Copies bytes 0-15 as the checksum and compares them with MD5Encryptor applied to the
        /// volume serial written in decimal, so serial 305419896 is hashed as the text "305419896".
        /// A mismatch, or a failing GetVolumeInformation call, throws 600303.
        /// </summary>
        private void ValidateChecksum(byte[] keyFile, string root)
        {
            this._checkSum = new byte[16];
            for (int i = 0; i < this._checkSum.Length; i++)
            {
                this._checkSum[i] = keyFile[i];
            }

            uint VolumeSerialNumber;
            uint MaximumComponentLength;
            uint FileSystemFlags;

            // Maximaly 256 Zeichen koennen (theoretisch) als Volume Name und FileSystemname
            // uebergeben werden, daher dieses Stringbuilderobject.
            StringBuilder VolumeName = new StringBuilder(256);
            StringBuilder FileSystemName = new StringBuilder(256);

            // Root: Laufwerk auf dem Filesystem. Zum Beispiel "C:\", "D:\"	
            if (GetVolumeInformation(root,
                VolumeName,
                (uint)VolumeName.Capacity - 1,
                out VolumeSerialNumber,
                out MaximumComponentLength,
                out FileSystemFlags,
                FileSystemName,
                (uint)FileSystemName.Capacity - 1))
            {
                byte[] md5Serial = MD5Encryptor.EncryptPassword(VolumeSerialNumber.ToString());
                for (int i = 0; i < md5Serial.Length; i++)
                {
                    if (md5Serial[i] != this._checkSum[i])
                    {
                        // Memory-Stick an den PC angeschlossen, seine Seriennummer ist aber zum
                        // Keyfile zumindest auf diesem Rechner nicht kompatibel.
                        throw new UsermanagerException(600303);
                    }
                }
            }
            else
            {
                throw new UsermanagerException(600303);
            }
        }

        /// <summary>
        /// Returns a 64-byte buffer filled by one Read on a DES-decrypting stream, which Init
        /// slices into four 16-byte blocks; because the method is virtual, a subclass can supply
        /// another decoding.
        /// </summary>
        protected virtual byte[] DecodeLicFile(Stream s)
        {
            ICryptoTransform transform = new DESCryptoServiceProvider().CreateDecryptor(this.KEY, this.IV);
            CryptoStream cs = new CryptoStream(s, transform, CryptoStreamMode.Read);
            byte[] b = new byte[64];
            cs.Read(b, 0, 64);
            return b;
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        #region IDongle Members

        public event EventHandler UserLogout;

        public event EventHandler UserLogin;

        public string DongleDescriptionString
        {
            get
            {
                return "Memory Stick";
            }
        }

        /// <summary>
        /// Raises UserLogin synchronously if a handler is attached; this class never raises
        /// UserLogout.
        /// </summary>
        public void OnGUIActivated()
        {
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
    }
}
