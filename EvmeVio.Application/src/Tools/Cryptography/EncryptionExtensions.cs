namespace EvmeVio.Application.Tools.Cryptography
{
    /// <summary>
    /// String forms of <see cref="Encryption"/>: the value is encrypted or decrypted with the
    /// given password.
    /// </summary>
    public static class EncryptionExtensions
    {
        public static string EncryptString(this string clearText, string password)
        {
            return Encryption.EncryptString(clearText, password);
        }

        public static string DecryptString(this string cipherText, string password)
        {
            return Encryption.DecryptString(cipherText, password);
        }
    }
}
