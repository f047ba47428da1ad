/*
 * Static helpers for dongle checks: deriving PIN bytes from a password and a card date, hex
 * formatting, byte comparison and reading zero-terminated strings. It also keeps a per-year count
 * of created users in the DatabaseProperties row "SecureString", stored as "year:count/year:count"
 * and encrypted with the database's DatabaseId. GetUsersCreated opens and closes its own session,
 * while AddUsersCreated works inside the session the caller passes. Both log and swallow
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.Tools.Cryptography;

namespace EvmeVio.Application.Dongle
{
    internal static class DongleUtils
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns null for a null password or one shorter than 5 characters, and any characters
        /// past the fifth are ignored. Each character is cast to a byte and its decimal text is
        /// concatenated, so "abcde" gives 979899100101. At most 15 digits result, so long.Parse
        /// can't overflow.
        /// </summary>
        internal static byte[] CreatePinCode(string password, DateTime cardCreationDate, bool is2BytePin)
        {
            if (password == null)
            {
                return null;
            }
            if (password.Length < 5)
            {
                return null;
            }
            password = password.Substring(0, 5);
            var pwd = password.ToCharArray();
            var asciiPwd = "";
            foreach (var c in pwd)
            {
                //Convert given password to ascii form
                asciiPwd += ((byte)c).ToString();
            }
            //Convert ascii string into long value
            var pin = long.Parse(asciiPwd);

            //Add card creation date, year:month:day
            pin += cardCreationDate.Year + cardCreationDate.Month + cardCreationDate.Day;

            byte[] tmpbytes = null;
            // The value is cut to 16 bits and split high byte first. For example, 43973 gives 171
            // (43973/256) and 197 (43973%256).
            if (is2BytePin)
            {
                //Reduce size of long value to 2 Bytes 
                pin %= 65536;
                tmpbytes = new byte[2];

                //convert long value to byte array
                tmpbytes[0] = (byte)(pin / 256);
                tmpbytes[1] = (byte)(pin % 256);
            }
            else
            {
                //Reduce size of long value to 3 Bytes 
                pin %= 16777216; //=pow(2,24);

                //Generate 3 bytes
                tmpbytes = new byte[3];

                //convert long value to byte array
                tmpbytes[0] = (byte)(pin / 65536);
                tmpbytes[1] = (byte)((pin / 256) % 256);
                tmpbytes[2] = (byte)(pin % 256);
            }

            //return result
            return tmpbytes;
        }

        /// <summary>
        /// Produces two lowercase hex digits per byte with no separators, and a null array throws.
        /// </summary>
        internal static string BytesToHexString(byte[] dataBytes)
        {
            var dataBuilder = new StringBuilder();

            using (var writer = new StringWriter(dataBuilder))
            {
                foreach (var t in dataBytes)
                {
                    // "{0,2:x}" right-aligns each byte to width 2 with a space, so byte 10 is
                    // written as " a".
                    writer.Write("{0,2:x}", t);
                }
            }

            // This turns that padding space into a leading zero, so " a" becomes "0a". Hex digits
            // never contain spaces, so no other characters change.
            dataBuilder.Replace(' ', '0');
            return dataBuilder.ToString();
        }

        /// <summary>
        /// Compares length first and then each byte. A null argument throws instead of returning
        /// false.
        /// </summary>
        internal static bool CompareByteArrays(byte[] sourceArray, byte[] compareArray)
        {
            if (sourceArray.Length != compareArray.Length)
            {
                return false;
            }

            for (var i = 0; i < sourceArray.Length; i++)
            {
                if (sourceArray[i] != compareArray[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Decodes bytes up to, but not including, the first zero byte, or the whole array if none
        /// is zero, using the system default encoding. A null array returns null, and a leading
        /// zero byte returns an empty string.
        /// </summary>
        internal static string BytesToString(byte[] bytes)
        {
            string key = null;
            if (bytes != null)
            {
                int count = 0;
                for (count = 0; count < bytes.Length && (bytes[count] != 0); count++)
                {
                }

                byte[] keyString = new byte[count];
                for (int i = 0; i < count; i++)
                {
                    keyString[i] = bytes[i];
                }
                key = Encoding.Default.GetString(keyString);
            }
            return key;
        }

        /// <summary>
        /// Returns the stored count for year, or 0 when the year has no entry or any step fails. On
        /// failure databaseId is set to "", and a missing DatabaseId row also ends there, because
        /// indexing [0] throws.
        /// </summary>
        internal static int GetUsersCreated(int year, out string databaseId)
        {
            var session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                databaseId = (EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(DatabaseProperties), "PropertyKey='DatabaseId'", null)[0] as DatabaseProperties).Value;

                var obj = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(DatabaseProperties), "PropertyKey='SecureString'", null, false);
                var secureData = new DatabaseProperties()
                {
                    Key = "SecureString",
                    Value = string.Empty,
                };

                if (obj != null && obj.Length > 0)
                {
                    secureData = obj[0] as DatabaseProperties;
                }
                // A null stored value is treated as an empty list. Otherwise the value is
                // decrypted with databaseId before parsing, so a wrong key or corrupt text lands
                // in the catch block.
                var result = new List<KeyValuePair<int, int>>(ParseSecureData(secureData.Value == null ? string.Empty : secureData.Value.DecryptString(databaseId)));

                // Returns the first entry for the year. For a decrypted "A:3/B:7", asking for year
                // B returns 7.
                foreach (var item in result.Where(item => item.Key == year))
                {
                    return item.Value;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                databaseId = "";
                return 0;
            }
            finally
            {
                // This runs even after the early return inside the loop, so the session opened
                // here is always closed.
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
            return 0;
        }

        /// <summary>
        /// Increments the count for year in the caller's session, appending year:1 if the year is
        /// absent. "A:3" becomes "A:4" for year A, or "A:3/B:1" for a new year B. On any exception
        /// the error is only logged and the stored count stays unchanged.
        /// </summary>
        internal static void AddUsersCreated(int session, int year)
        {
            try
            {
                var databaseId = (EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(DatabaseProperties), "PropertyKey='DatabaseId'", null)[0] as DatabaseProperties).Value;
                var obj = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(DatabaseProperties), "PropertyKey='SecureString'", null, false);
                var secureData = new DatabaseProperties()
                {
                    Key = "SecureString",
                    Value = string.Empty,
                };

                if (obj != null && obj.Length > 0)
                {
                    secureData = obj[0] as DatabaseProperties;
                }

                var value = secureData.Value == null ? string.Empty : secureData.Value.DecryptString(databaseId);
                var result = new List<KeyValuePair<int, int>>(ParseSecureData(value));

                var found = false;
                for (var i = 0; i < result.Count; i++)
                {
                    var item = result[i];
                    if (item.Key == year)
                    {
                        // KeyValuePair is immutable, so the entry is replaced at the same index to
                        // keep the list order.
                        result.RemoveAt(i);
                        result.Insert(i, new KeyValuePair<int, int>(item.Key, item.Value + 1));
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    result.Add(new KeyValuePair<int, int>(year, 1));
                }

                value = CreateSecureString(result);
                secureData.Value = value.EncryptString(databaseId);

                // A row read from the database has a positive DBId and is updated. The default
                // object built above has no DBId set and is inserted as a new row.
                if (secureData.DBId > 0)
                {
                    EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, false, secureData);
                }
                else
                {
                    EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, secureData);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// An empty string gives no entries. Otherwise the text is split on '/' into pairs and each
        /// pair on ':' into year and count, and int.Parse throws on malformed text, which both
        /// callers catch.
        /// </summary>
        private static IEnumerable<KeyValuePair<int, int>> ParseSecureData(string secureString)
        {
            if (secureString == string.Empty)
            {
                return new List<KeyValuePair<int, int>>();
            }
            return (from token in secureString.Split('/')
                    select token.Split(':')
                into items
                    select new KeyValuePair<int, int>(int.Parse(items[0]), int.Parse(items[1]))).ToArray();
        }

        /// <summary>
        /// Writes each pair as key:value and puts '/' before every entry except the one equal to
        /// the last entry. Null or empty data gives an empty string, which ParseSecureData reads
        /// back as no entries.
        /// </summary>
        private static string CreateSecureString(IList<KeyValuePair<int, int>> data)
        {
            var result = new StringBuilder();
            if (data != null)
            {
                foreach (var item in data)
                {
                    result.Append(item.Key);
                    result.Append(":");
                    result.Append(item.Value);
                    if (!item.Equals(data.Last()))
                    {
                        result.Append("/");
                    }
                }
            }
            return result.ToString();
        }
    }
}
