/*
 * Reads an encrypted license, from a file path or a byte array, decrypts it with DES into UTF-16
 * text and loads that text as XML. The properties then query the document with XPath. The licensee
 * node is personalTrainer or studio under the root element; the serial, validity dates and logo
 * data come from fixed paths. Missing nodes mostly give null, "undefined" or DateTime.MinValue
 * instead of errors. Filename is set only by the path constructor.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace EvmeVio.Service.Api.LicenseService
{
    public class LicenseFileParser
    {
        /// <summary>
        /// DES takes an 8-byte key and an 8-byte IV; both constructors decrypt with this same pair.
        /// </summary>
        private readonly byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private readonly byte[] KEY = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private readonly XmlDocument _document;
        public LicenseFileParser(string licfile)
        {
            _document = ParseFile(licfile);
            Filename = licfile;
        }
        /// <summary>
        /// Leaves Filename null, so code that writes back through Filename needs the path
        /// constructor.
        /// </summary>
        public LicenseFileParser(byte[] licenseFile)
        {
           _document = ParseTest(licenseFile);
        }

        /// <summary>
        /// Prefers the personalTrainer node and falls back to studio; null when neither is present.
        /// </summary>
        public string LicenseId => (_document.SelectSingleNode("/lizenz/personalTrainer") ?? _document.SelectSingleNode("/lizenz/studio"))?.Attributes?["id"].Value;

        public string LicenseName
        {
            get
            {
                var node = _document.SelectSingleNode("/lizenz/personalTrainer") ?? _document.SelectSingleNode("/lizenz/studio");
                if (node == null)
                    return null;
                // Separates no licensee node (null) from a licensee without a name child
                // ("undefined").
                return node.SelectSingleNode("name/text()")?.Value ?? "undefined";
            }
        }

        public string LicenseCompany
        {
            get
            {
                var node = _document.SelectSingleNode("/lizenz/personalTrainer") ?? _document.SelectSingleNode("/lizenz/studio");
                if (node == null)
                    return null;
                return node.SelectSingleNode("firma/text()")?.Value ?? "undefined";
            }
        }

        /// <summary>
        /// The serial is stored as comma-separated decimal bytes: "12,0,255" becomes {12, 0, 255},
        /// and a non-numeric part or one above 255 makes byte.Parse throw. Null when the node is
        /// absent.
        /// </summary>
        public Byte[] Serial => _document.SelectSingleNode("/lizenz/serial")?.InnerText.Split(',').Select(byte.Parse).ToArray();

        public DateTime ValidFrom
        {
            get
            {
                var node = _document.SelectSingleNode("/lizenz/@erstellt");
                // DateTime.Parse uses the current culture; an absent attribute gives
                // DateTime.MinValue.
                return node == null ? DateTime.MinValue : DateTime.Parse(node.Value);
            }
        }

        public DateTime ValidTo
        {
            get
            {
                var node = _document.SelectSingleNode("/lizenz/@gueltigBis");
                return node == null ? DateTime.MinValue : DateTime.Parse(node.Value);
            }
        }

        public string LogoName => _document.SelectSingleNode("/lizenz/image/@filename")?.Value;
        /// <summary>
        /// Expected logo checksum, which LicenseUpdater compares with a lowercase hex SHA-256 of
        /// the local image.
        /// </summary>
        public string LogoCheckSum => _document.SelectSingleNode("/lizenz/image/text()")?.Value;


        private XmlDocument ParseTest(byte[] licenseFile)
        {
           string content;
           using (var msDecrypt = new MemoryStream(licenseFile))
           {
               var desalg = new DESCryptoServiceProvider();
               var decryptor = desalg.CreateDecryptor(KEY, IV);
               using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
               { 
                 // Encoding.Unicode is UTF-16 little-endian; decrypted text in any other encoding
                 // will not load as XML.
                 using (var reader = new StreamReader(csDecrypt, Encoding.Unicode))
                 {
                     content = reader.ReadToEnd();
                 }
               }
           }
           // With XmlResolver null, external DTDs and entities are not fetched while loading.
           var document = new XmlDocument { XmlResolver = null };
           document.LoadXml(content);
           return document;
        }

        private XmlDocument ParseFile(string licfile)
        {
            string content;
            // The stream is closed before the XML is parsed, so the file can be overwritten
            // afterwards.
            using (var fileStream = new FileStream(licfile, FileMode.Open, FileAccess.Read))
            {
                var desalg = new DESCryptoServiceProvider();
                var decryptor = desalg.CreateDecryptor(KEY, IV);
                using (var csDecrypt = new CryptoStream(fileStream, decryptor, CryptoStreamMode.Read))
                {
                    using (var reader = new StreamReader(csDecrypt, Encoding.Unicode))
                    {
                        content = reader.ReadToEnd();
                    }
                }
            }
            var document = new XmlDocument { XmlResolver = null };
            document.LoadXml(content);
            return document;
        }

        public string Filename { get; private set; }
    }
}
