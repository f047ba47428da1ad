/*
 * Keeps a license activation record for one machine that can be stored as XML: the license and
 * database ids, plus hardware details read from ActivationService.CurrentHardware. The online
 * activation code is decrypted with the embedded RSA public key into two ';'-separated fields, a
 * hardware key and an expiry. Whenever a code is present, Valid, ValidHardware,
 * VerboseValidHardware, EntryForThisMachine, ValidUntil and the HardwareKey getter decrypt it
 * again on every read. Activate keeps a code and token only if the code's hardware key matches
 * this machine, and otherwise clears both. ToDTO builds the outgoing form, with the identifying
 * ids encrypted under the public key.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace EvmeVio.Application.Activation
{
    [XmlRoot("Activation")]
    public class Activation
    {
        /// <summary>
        /// Built once per process and shared by ToXml and FromXml.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof (Activation));

        public Activation() { }

        /// <summary>
        /// Sets only the three ids, without reading local hardware, so CpuId, GpuId, BiosId and the
        /// disk and MAC lists stay null.
        /// </summary>
        public Activation(string hardwareKey, string licenseId,
                          string databaseId, string token)
        {
            LicenseId = licenseId;
            DatabaseId = databaseId;
            HardwareKey = hardwareKey;
        }

        /// <summary>
        /// The database id comes before the license id here, the reverse of the field order used
        /// elsewhere.
        /// </summary>
        public Activation(string databaseId, string licenseId)
        {
            LicenseId = licenseId;
            DatabaseId = databaseId;
            ConfigureWithLocalHardwareSignature();
        }

        private void ConfigureWithLocalHardwareSignature()
        {
            SystemSignature hw = ActivationService.CurrentHardware;
            HardwareKey = hw.HardwareKey;
            
            // Sorting makes the chosen id independent of enumeration order; for example, ids "B"
            // and "A" give "A". The sort changes the list held by the signature in place.
            hw.CPUIds.Sort();

            // With no CPUs or GPUs reported, the field becomes an empty string instead of null.
            if(hw.CPUIds.Count > 0)
                CpuId = hw.CPUIds[0];
            else
                CpuId = "";

            if (hw.GPUIds.Count > 0)
                GpuId = hw.GPUIds[0];
            else
                GpuId = "";

            BiosId = hw.MainBoardId;
            DiskIds = hw.DiskIds;
            MACAddresses = hw.MACAddresses;
            // Virtual is marked XmlIgnore, so it survives ToDTO but not a ToXml/FromXml round
            // trip.
            Virtual = hw.Virtual;
            
        }


        public string ToXml()
        {
            using (StringWriter sw = new StringWriter ())
            {
                sw.NewLine = Environment.NewLine;

                // Properties are written through their getters, so HardwareKey is written as the
                // key decrypted from the code whenever a code is present.
                Serializer.Serialize(sw, this);

                return sw.ToString();
            }
        }

        /// <summary>
        /// Returns null for null or empty input and for any read or deserialization failure. DTDs
        /// are prohibited and there is no resolver, so external entities are not loaded.
        /// </summary>
        public static Activation FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            try
            {
                using (StringReader sr = new StringReader(xml))
                using (XmlReader reader = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    return (Activation)Serializer.Deserialize(reader);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The secret must decrypt to exactly two fields; for example, "KEY;&lt;expiry&gt;" splits
        /// into two parts, while a value without ';' gives one part and is rejected.
        /// </summary>
        public void Activate(int status, string token, string secret, string error)
        {
            var decrypted = Decrypt( secret );
            var values = decrypted.Split(';');
            if (values.Length != 2)
            {
                Invalidate();
                return;
            }
            HardwareKey = values[0];
            // HardwareKey is read back through its getter, which uses OnlineActivationCode if one
            // is already set instead of the value assigned just above.
            if (ActivationService.CurrentHardware.HardwareKey != HardwareKey)
            {
                Invalidate();
                return;
            }
            // The code and token are stored only after the key matches. Refreshing the signature
            // afterwards also sets the backing hardware key to the local key.
            OnlineActivationCode = secret;
            Token = token;
            ConfigureWithLocalHardwareSignature();
        }

        internal void Invalidate()
        {
            // With an empty code, Valid and ValidHardware return false and HardwareKey falls back
            // to the stored backing field.
            OnlineActivationCode = "";
            Token = "";
        }

        public ActivationDTO ToDTO()
        {
            var dto = new ActivationDTO();

            // Only these three ids are encrypted; the hardware details below are copied as plain
            // values.
            dto.HardwareKey = Cryptography.EncryptWithPublic(HardwareKey);
            dto.DatabaseId = Cryptography.EncryptWithPublic(DatabaseId);
            dto.LicenseId = Cryptography.EncryptWithPublic(LicenseId);

            dto.CpuId = CpuId;
            dto.BiosId = BiosId;
            dto.GpuId = GpuId;
            dto.DiskIds = DiskIds;
            dto.MacAddresses = MACAddresses;
            dto.Virtual = Virtual;

            return dto;
        }


        /// <summary>
        /// True only if all of these hold: a code is present, it splits into two fields, the expiry
        /// parses and is not earlier than local now, and the key matches this machine. Any parse
        /// failure gives false.
        /// </summary>
        [XmlIgnore]
        public bool Valid
        {
            get
            {
                if (string.IsNullOrEmpty(OnlineActivationCode))
                    return false;

                var enc = Decrypt( OnlineActivationCode );

                var values = enc.Split(';');

                if (values.Length != 2) return false;

                try
                {
                    var expire = DateTime.Parse(values[1]);
                    if (expire < DateTime.Now) return false;

                } catch { return false; }

                return values[0] == ActivationService.CurrentHardware.HardwareKey;
            }

        }

        /// <summary>
        /// Unlike Valid, this does not check the expiry date, so an expired code can still give
        /// true. The expiry field must still parse, because DateTime.Parse throws here instead of
        /// returning false.
        /// </summary>
        public bool ValidHardware
        {
            get
            {
                if (string.IsNullOrEmpty(OnlineActivationCode))
                    return false;

                var enc = Decrypt(OnlineActivationCode);

                var values = enc.Split(';');

                if (values.Length != 2) return false;

                var expire = DateTime.Parse(values[1]);

                return values[0] == ActivationService.CurrentHardware.HardwareKey;
            }

        }

        /// <summary>
        /// Checks in order: a code is present, it has two fields, it has not expired, and the
        /// hardware key matches. The first check that fails decides the message.
        /// </summary>
        public string VerboseValidHardware
        {
            get
            {
                if (string.IsNullOrEmpty(OnlineActivationCode))
                    return "No activation code.";

                var enc = Decrypt(OnlineActivationCode);

                var values = enc.Split(';');

                if (values.Length != 2) return "Invalid token.";

                var expire = DateTime.Parse(values[1]);
                if (expire < DateTime.Now) return "Validation outdated.";
                if (values[0] == ActivationService.CurrentHardware.HardwareKey)
                    return "Valid hardware.";
                
                return "Invalid hardware.";
            }

        }

        /// <summary>
        /// When a code is present, the key decrypted from it decides the result; otherwise the
        /// stored key is compared. An empty stored key gives false.
        /// </summary>
        public bool EntryForThisMachine
        {
            get
            {
                if (!string.IsNullOrEmpty(OnlineActivationCode))
                {
                    var enc = Decrypt(OnlineActivationCode);

                    var values = enc.Split(';');
                    if (values.Length != 2)
                        return false;

                    DateTime.Parse(values[1]);

                    return values[0] == ActivationService.CurrentHardware.HardwareKey;
                }
                if (string.IsNullOrEmpty(HardwareKey))
                    return false;

                return HardwareKey == ActivationService.CurrentHardware.HardwareKey;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when there is no code or it does not have two fields.
        /// </summary>
        [XmlIgnore]
        public DateTime ValidUntil
        {
            get
            {
                if (string.IsNullOrEmpty(OnlineActivationCode))
                    return DateTime.MinValue;

                var enc = Decrypt(OnlineActivationCode);

                var values = enc.Split(';');
                if (values.Length != 2)
                    return DateTime.MinValue;

                return DateTime.Parse(values[1]);
            }
        }

        public string Token { get; set; }
        public string OnlineActivationCode { get; set; }

        /// <summary>
        /// A decrypted code takes precedence over the stored key. A malformed code returns the
        /// literal text "Invalid Secret!". The setter writes only the backing field, so a value set
        /// while a code is present is not seen until the code is cleared.
        /// </summary>
        public string HardwareKey
        {
            get
            {
                if (string.IsNullOrEmpty(OnlineActivationCode))
                    return _hardwareKey;

                var enc = Decrypt(OnlineActivationCode);

                var values = enc.Split(';');
                if (values.Length != 2)
                    return "Invalid Secret!";

                return values[0];
            }
            set { _hardwareKey = value; }
        }
        public string LicenseId { get; set; }
        public string DatabaseId { get; set; }
        
        public string CpuId { get; set; }
        public string GpuId { get; set; }
        public string BiosId { get; set; }
        
        /// <summary>
        /// Written as a MacAddresses element with one MacAddress child per entry; DiskIds below
        /// follows the same pattern.
        /// </summary>
        [XmlArray("MacAddresses")]
        [XmlArrayItem("MacAddress")]
        public List<string> MACAddresses { get; set; }
        [XmlIgnore]
        public bool Virtual { get; set; }

        [XmlArray("DiskIds")]
        [XmlArrayItem("DiskId")]
        public List<string> DiskIds { get; set; }

        private string _hardwareKey;
        /// <summary>
        /// Decrypts with the public key from ActivationConfig.
        /// </summary>
        static string Decrypt( string onlineActivationCode )
        {
            return Cryptography.RsaDecryptWithPublic(onlineActivationCode, ActivationConfig.PublicK);
        }
    }

}
