/*
 * Reads a license XML document into a LicenseData record and a list of license users, then looks
 * those users up by an MD5 hash of their Id. ReadData picks one of two layouts: a personalTrainer
 * node means a single holder who becomes the only user, and otherwise studio data with a
 * personen/person list is read. Each read replaces the shared _users list, so ReadData has to run
 * before GetUser or GetLicenseUsers can return anyone. In hardware-locked mode GetUser skips the
 * hash and matches the Id reported by the application's user manager.
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Cryptography;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace EvmeVio.Application.Dongle
{
    public abstract class AbstractWorkstationLicense : AbstractLicense
    {
        public override bool PasswordRequired => false;

        /// <summary>
        /// ToArray returns a new array, so callers can't add users to or remove them from the
        /// internal list; before any ReadData call it is empty.
        /// </summary>
        public override User[] GetLicenseUsers()
        {
            return _users.ToArray();
        }

        private string _hardwareLockedUserID;
        /// <summary>
        /// Resolved lazily from the user manager and cached in _hardwareLockedUserID. A null result
        /// is not cached, so the lookup runs again on the next access.
        /// </summary>
        private string HardwareLockedUserID
        {
            get
            {
                if (_hardwareLockedUserID == null)
                {
                    _hardwareLockedUserID = EvmeVioApplication.Instance.UserManager.GetSingleUserLicenseTeamMember()?.TeamMemberId;
                }
                return _hardwareLockedUserID;
            }
        }

        /// <summary>
        /// Resolution order: in hardware-locked mode the stored user with the hardware-locked Id
        /// comes first, then the user manager's hardware-lock user. Only if neither exists are all
        /// users compared by hash. An unknown hash logs warning 700103 and throws
        /// UsermanagerException 600109.
        /// </summary>
        public override User GetUser(byte[] md5Id)
        {
            if (IsHardwareLocked)
            {
                // This compares the plain Id, so md5Id plays no part while a match exists here.
                var user = _users.FirstOrDefault(u => u.Id == HardwareLockedUserID);
                if (user == null)
                {
                    // If the user manager also returns null, control falls through to the hash
                    // search below.
                    var hardwareLockUser = EvmeVioApplication.Instance.UserManager.GetHardwareLockUser();
                    if(hardwareLockUser != null)
                    {
                        // Adding the user to _users also makes it visible through GetLicenseUsers
                        // until the next ReadData call replaces the list.
                        _users.Add(hardwareLockUser);
                        return hardwareLockUser;
                    }
                }
                else
                {
                    return user;
                }
            }

            foreach (var user in _users)
            {
                // Where with an index compares each byte of the user's hashed Id with md5Id at the
                // same position. The user matches when no position differs.
                if (!MD5Encryptor.EncryptPassword(user.Id).Where((t, i) => t != md5Id[i]).Any())
                {
                    return user;
                }
            }

            //If user does not exist, return an error
            EvmeVioApplication.Warn(700103, "usermanager");
            throw new UsermanagerException(600109);
        }
        /// <summary>
        /// Layout detection relies only on the presence of /lizenz/personalTrainer and ignores its
        /// content.
        /// </summary>
        protected override LicenseData ReadData(XmlDocument doc)
        {
            if (doc.SelectSingleNode("/lizenz/personalTrainer") != null)
            {
                return ReadPersonalData(doc);
            }
            else
            {
                return ReadDefaultData(doc);
            }
        }

        /// <summary>
        /// Starts empty and is replaced, not merged, by each ReadPersonalData or ReadDefaultData
        /// call.
        /// </summary>
        private List<User> _users = new List<User>();

        /// <summary>
        /// Missing nodes fall back to defaults: an empty string for text, "0000" for the contract
        /// number, 5 customers per month and -1 per year. int.Parse throws FormatException when a
        /// present limit attribute is not an integer.
        /// </summary>
        protected LicenseData ReadPersonalData(XmlDocument doc)
        {
            var data = new LicenseData()
            {
                IsOpenLicense = false,

                Created = doc.SelectSingleNode("/lizenz/@erstellt") == null ? "" : doc.SelectSingleNode("/lizenz/@erstellt").Value,
                ValidTo = doc.SelectSingleNode("/lizenz/@gueltigBis") == null ? "" : doc.SelectSingleNode("/lizenz/@gueltigBis").Value,
                ContractNo = doc.SelectSingleNode("/lizenz/@PNr") == null ? "0000" : doc.SelectSingleNode("/lizenz/@PNr").Value,
                MaxCustomersPerMonth = doc.SelectSingleNode("/lizenz/@maxKundenProMonat") == null ? 5 : int.Parse(doc.SelectSingleNode("/lizenz/@maxKundenProMonat").Value),
                MaxCustomersPerYear = doc.SelectSingleNode("/lizenz/@maxKundenProJahr") == null ? -1 : int.Parse(doc.SelectSingleNode("/lizenz/@maxKundenProJahr").Value),

                Serial = doc.SelectSingleNode("/lizenz/serial/text()") == null ? "" : doc.SelectSingleNode("/lizenz/serial/text()").Value,
                CheckSum = doc.SelectSingleNode("/lizenz/checksum/text()") == null ? "" : doc.SelectSingleNode("/lizenz/checksum/text()").Value,
                ApiCode = doc.SelectSingleNode("/lizenz/api/text()") == null ? "" : doc.SelectSingleNode("lizenz/api/text()").Value,

                Id = doc.SelectSingleNode("/lizenz/personalTrainer/@id") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/@id").Value,
                Name = doc.SelectSingleNode("/lizenz/personalTrainer/name/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/name/text()").Value,
                Street = doc.SelectSingleNode("/lizenz/personalTrainer/anschrift/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/anschrift/text()").Value,
                PLZ = doc.SelectSingleNode("/lizenz/personalTrainer/plz/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/plz/text()").Value,
                City = doc.SelectSingleNode("/lizenz/personalTrainer/ort/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/ort/text()").Value,
                Phone = doc.SelectSingleNode("/lizenz/personalTrainer/telefon/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/telefon/text()").Value,
                Fax = doc.SelectSingleNode("/lizenz/personalTrainer/fax/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/fax/text()").Value,
                Cellphone = doc.SelectSingleNode("/lizenz/personalTrainer/mobil/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/mobil/text()").Value,
                Business = doc.SelectSingleNode("/lizenz/personalTrainer/firma/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/firma/text()").Value,
                Email = doc.SelectSingleNode("/lizenz/personalTrainer/email/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/email/text()").Value,
                Internet = doc.SelectSingleNode("/lizenz/personalTrainer/internet/text()") == null ? "" : doc.SelectSingleNode("/lizenz/personalTrainer/internet/text()").Value,

                ImageHash = doc.SelectSingleNode("/lizenz/image/text()") == null ? "" : doc.SelectSingleNode("/lizenz/image/text()").Value,
                ImageFileName = doc.SelectSingleNode("/lizenz/image/@filename") == null ? "" : doc.SelectSingleNode("/lizenz/image/@filename").Value
            };

            // The new list discards users from any earlier read, leaving the license holder as the
            // only user, with status "AD" and the holder's Id, name and email.
            _users = new List<User>();
            _users.Add(new User(data.Id, data.Name, "AD", false, data.Email));

            return data;
        }

        /// <summary>
        /// Produces an open or closed studio license, with a default of 25 customers per month
        /// instead of 5. The user list comes from /lizenz/personen/person instead of the license
        /// holder.
        /// </summary>
        protected LicenseData ReadDefaultData(XmlDocument doc)
        {
            var data = new LicenseData()
            {
                IsOpenLicense = true,

                Created = doc.SelectSingleNode("/lizenz/@erstellt") == null ? "" : doc.SelectSingleNode("/lizenz/@erstellt").Value,
                ContractNo = doc.SelectSingleNode("/lizenz/@PNr") == null ? "0000" : doc.SelectSingleNode("/lizenz/@PNr").Value,
                MaxCustomersPerMonth = doc.SelectSingleNode("/lizenz/@maxKundenProMonat") == null ? 25 : int.Parse(doc.SelectSingleNode("/lizenz/@maxKundenProMonat").Value),
                MaxCustomersPerYear = doc.SelectSingleNode("/lizenz/@maxKundenProJahr") == null ? -1 : int.Parse(doc.SelectSingleNode("/lizenz/@maxKundenProJahr").Value),
                ApiCode = doc.SelectSingleNode("/lizenz/api/text()") == null ? "" : doc.SelectSingleNode("lizenz/api/text()").Value
            };

            // This overrides the true set in the initializer. The license is open only if
            // offeneLizenz is present and parses as true, and bool.Parse throws on any value other
            // than true or false, ignoring case.
            data.IsOpenLicense =
                doc.SelectSingleNode("/lizenz/@offeneLizenz") != null && bool.Parse(doc.SelectSingleNode("/lizenz/@offeneLizenz").Value);
            data.ValidTo = doc.SelectSingleNode("/lizenz/@gueltigBis") == null ? "" : doc.SelectSingleNode("/lizenz/@gueltigBis").Value;
            data.PNr = doc.SelectSingleNode("/lizenz/PNr") == null ? "" : doc.SelectSingleNode("/lizenz/PNr").Value;

            data.Serial = doc.SelectSingleNode("/lizenz/serial/text()") == null ? "" : doc.SelectSingleNode("/lizenz/serial/text()").Value;
            data.CheckSum = doc.SelectSingleNode("/lizenz/checksum/text()") == null ? "" : doc.SelectSingleNode("/lizenz/checksum/text()").Value;

            data.Id = doc.SelectSingleNode("/lizenz/studio/@id") == null ? "" : doc.SelectSingleNode("/lizenz/studio/@id").Value;
            data.Name = doc.SelectSingleNode("/lizenz/studio/name/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/name/text()").Value;
            data.Street = doc.SelectSingleNode("/lizenz/studio/anschrift/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/anschrift/text()").Value;
            data.PLZ = doc.SelectSingleNode("/lizenz/studio/plz/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/plz/text()").Value;
            data.City = doc.SelectSingleNode("/lizenz/studio/ort/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/ort/text()").Value;
            data.Phone = doc.SelectSingleNode("/lizenz/studio/telefon/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/telefon/text()").Value;
            data.Fax = doc.SelectSingleNode("/lizenz/studio/fax/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/fax/text()").Value;
            data.Cellphone = doc.SelectSingleNode("/lizenz/studio/mobil/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/mobil/text()").Value;
            data.Business = doc.SelectSingleNode("/lizenz/studio/firma/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/firma/text()").Value;
            data.Email = doc.SelectSingleNode("/lizenz/studio/email/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/email/text()").Value;
            data.Internet = doc.SelectSingleNode("/lizenz/studio/internet/text()") == null ? "" : doc.SelectSingleNode("/lizenz/studio/internet/text()").Value;

            data.ImageHash = doc.SelectSingleNode("/lizenz/image/text()") == null ? "" : doc.SelectSingleNode("/lizenz/image/text()").Value;
            data.ImageFileName = doc.SelectSingleNode("/lizenz/image/@filename") == null ? "" : doc.SelectSingleNode("/lizenz/image/@filename").Value;

            // With no person nodes the list stays empty, so every later GetUser call outside
            // hardware-locked mode ends in the exception.
            _users = new List<User>();
            // The @id, name text and @status of each person must exist, because a missing one
            // makes SelectSingleNode return null and .Value throw NullReferenceException. Email is
            // optional and defaults to an empty string.
            foreach (var item in doc.SelectNodes("/lizenz/personen/person").Cast<XmlNode>().Select(node => new User(node.SelectSingleNode("@id").Value, node.SelectSingleNode("name/text()").Value, node.SelectSingleNode("@status").Value, false, node.SelectSingleNode("email/text()") != null ? node.SelectSingleNode("email/text()").Value : string.Empty)))
            {
                _users.Add(item);
            }

            return data;
        }
    }
}
