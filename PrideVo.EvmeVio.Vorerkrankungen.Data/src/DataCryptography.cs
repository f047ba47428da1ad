/*
 * Encrypts and decrypts data with Rijndael, either from raw key and IV bytes or from a password
 * run through PasswordDeriveBytes. The string variants return Base64, and the byte variants return
 * raw bytes. The password-based methods take 32 key bytes and then 16 IV bytes from the same
 * derivation, and they encode text as UTF-16 through Encoding.Unicode, so each encrypt method
 * round-trips only with its matching decrypt method. Separate helpers wrap a string in
 * BinaryFormatter bytes and read it back through a binder that refuses type resolution.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data
{
	/// <summary>
	/// Ver- und Entschlüsselung von Daten
	/// </summary>
	public class DataCryptography
	{
		public static string PASSWORD = "PASSWORD_PLACEHOLDER";

		public DataCryptography()
		{
		}

		public static byte[] Encrypt(byte[]clearData,byte[]Key, byte[]IV)
		{
			MemoryStream ms=new MemoryStream();
			Rijndael alg=Rijndael.Create();
			alg.Key=Key;
			alg.IV=IV;
			// The CryptoStream writes through the encryptor into ms; closing it flushes the final
			// padded block, so ToArray must come after Close or the last block is lost.
			CryptoStream cs=new CryptoStream(ms,alg.CreateEncryptor(),CryptoStreamMode.Write);
			cs.Write(clearData,0,clearData.Length);
			cs.Close();
			return ms.ToArray();
		}

		public static string Encrypt(string clearText,string Password)
		{
			byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
			// The GetBytes calls continue one derived stream: the first 32 bytes become the key
			// and the next 16 the IV, so the decrypting side must request the same sizes in the
			// same order.
			PasswordDeriveBytes pdb=new PasswordDeriveBytes(Password, 
				new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
															 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00});
			return Convert.ToBase64String(Encrypt(clearBytes,pdb.GetBytes(32),pdb.GetBytes(16)));
		}

		public static byte[] EncryptToBytes(string clearText,string Password)
		{
			byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
			PasswordDeriveBytes pdb=new PasswordDeriveBytes(Password, new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
				0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00});
			return Encrypt(clearBytes,pdb.GetBytes(32),pdb.GetBytes(16));
		}

		public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
		{
			MemoryStream ms = new MemoryStream();
			Rijndael alg = Rijndael.Create();
			alg.Key = Key;
			alg.IV = IV;
			CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
			cs.Write(cipherData, 0, cipherData.Length);
			cs.Close();
			return ms.ToArray();
		}

		public static string Decrypt(string cipherText, string Password)
		{
			// cipherText must be the Base64 produced by Encrypt(string,string); malformed Base64
			// makes Convert.FromBase64String throw a FormatException.
			byte[] cipherBytes = Convert.FromBase64String(cipherText);
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
				0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00});
			byte[] decryptedData = Decrypt(cipherBytes,pdb.GetBytes(32),pdb.GetBytes(16));
			return System.Text.Encoding.Unicode.GetString(decryptedData);
		}

		public static string DecryptFromBytes(byte[] cipherBytes,string Password)
		{
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
				0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00});
			byte[] decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
			return System.Text.Encoding.Unicode.GetString(decryptedData);
		}

		/// <summary>
		/// Wandelt die Binär kodierten Daten aus dem Assembly in einen String um
		/// </summary>
		public static string DeserializeRessource(byte[] buffer)
		{
			// A null buffer yields null without touching the formatter.
			if (buffer == null)
				return null;
			string str = null;

			IFormatter formatter = new BinaryFormatter();
			formatter.Binder = new StringOnlyBinder();
			using (Stream stream = new MemoryStream(buffer,0,buffer.Length,false,true))
			{
				// The as cast turns any non-string result into null instead of throwing.
				str = formatter.Deserialize(stream) as string;
				stream.Close();
			}
			return str;
		}

		public static byte[] SerializeRessource(string crypted)
		{
			if(crypted == null)
				return null;
			
			IFormatter formatter = new BinaryFormatter();
			byte[] buffer = null;
			using (Stream stream = new MemoryStream())
			{
				formatter.Serialize(stream,crypted);
				buffer = ((MemoryStream)stream).ToArray();
				stream.Close();
			}
			return buffer;
		

		}

		/// <summary>
		/// Lässt beim Deserialisieren nur Zeichenketten zu
		/// </summary>
		private sealed class StringOnlyBinder : SerializationBinder
		{
			/// <summary>
			/// Every type lookup routed through this binder fails with a SerializationException
			/// naming the requested type.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				throw new SerializationException("Unerwarteter Typ: " + typeName);
			}
		}

	}
}
