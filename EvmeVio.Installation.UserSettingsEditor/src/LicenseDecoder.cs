using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace EvmeVio.Installation.UserSettingsEditor
{
	/// <summary>
	/// Reads a licence file (license.lic) for the wizard pages: the file is read as the licence
	/// service reads it (DES over the Unicode text of a &lt;lizenz&gt; document); the key is blanked
	/// here as it is there, so no licence file is accepted. A file that cannot be read gives null,
	/// which the pages treat as an invalid licence.
	/// </summary>
	internal static class LicenseDecoder
	{
		private static readonly byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		private static readonly byte[] KEY = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

		/// <summary>
		/// Returns the licence values the pages read (type, dongle, imageFilename, serial, name,
		/// firma, anschrift, plz, ort), or null when the file is not a valid licence.
		/// </summary>
		internal static Dictionary<string, string> ReadLicense(string filename)
		{
			try
			{
				XmlDocument doc = Decode(filename);
				XmlNode contact = doc.SelectSingleNode("/lizenz/personalTrainer") ?? doc.SelectSingleNode("/lizenz/studio");
				if (contact == null)
				{
					return null;
				}

				Dictionary<string, string> values = new Dictionary<string, string>();
				// A personal trainer licence is a single workstation licence, a studio licence a
				// network licence.
				values["type"] = contact.Name == "personalTrainer" ? "single" : "network";
				values["dongle"] = Value(doc, "/lizenz/@dongle");
				values["imageFilename"] = Value(doc, "/lizenz/image/@filename");
				values["serial"] = Value(doc, "/lizenz/serial/text()");
				foreach (string key in new[] { "name", "firma", "anschrift", "plz", "ort" })
				{
					values[key] = Value(contact, key + "/text()");
				}
				return values;
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static string Value(XmlNode node, string xpath)
		{
			XmlNode found = node.SelectSingleNode(xpath);
			return found == null ? string.Empty : found.Value;
		}

		private static XmlDocument Decode(string filename)
		{
			string content;
			using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
			using (CryptoStream cryptoStream = new CryptoStream(fileStream, new DESCryptoServiceProvider().CreateDecryptor(KEY, IV), CryptoStreamMode.Read))
			using (StreamReader reader = new StreamReader(cryptoStream, Encoding.Unicode))
			{
				content = reader.ReadToEnd();
			}
			XmlDocument doc = new XmlDocument { XmlResolver = null };
			doc.LoadXml(content);
			return doc;
		}
	}
}
