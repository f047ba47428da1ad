/*
 * Wraps one CRMLocationDbObject row as an editable location: each property reads from or writes
 * straight into that row, and the wrapper keeps no other state. The two list properties store
 * their entries as one comma-joined string, and Address builds a one-line postal address from the
 * street, zip and city. Database access comes in pairs: overloads that take a session run inside
 * the caller's session, while parameterless overloads open their own session, log any exception,
 * always close the session, and return an empty or null result on failure. SaveToDb chooses
 * between insert and update by whether the row already has a database id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class CRMLocation
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CRMLocation));

        /// <summary>
        /// The row that every property reads and writes. Changes stay in memory until SaveToDb is
        /// called.
        /// </summary>
        private readonly CRMLocationDbObject _object;

        public string Id
        {
            get
            {
                return _object.Id;
            }
            set
            {
                _object.Id = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _object.DisplayName;
            }
            set
            {
                _object.DisplayName = value;
            }
        }

        public string ApplicationId
        {
            get
            {
                return _object.ApplicationId;
            }
            set
            {
                _object.ApplicationId = value;
            }
        }

        public string SyncToken
        {
            get
            {
                return _object.SyncToken;
            }
            set
            {
                _object.SyncToken = value;
            }
        }

        public string Description
        {
            get
            {
                return _object.Description;
            }
            set
            {
                _object.Description = value;
            }
        }

        public string Street
        {
            get
            {
                return _object.Street;
            }
            set
            {
                _object.Street = value;
            }
        }

        public string Zip
        {
            get
            {
                return _object.Zip;
            }
            set
            {
                _object.Zip = value;
            }
        }

        public string City
        {
            get
            {
                return _object.City;
            }
            set
            {
                _object.City = value;
            }
        }

        public string Internet
        {
            get
            {
                return _object.Internet;
            }
            set
            {
                _object.Internet = value;
            }
        }

        public string PersonEmail
        {
            get
            {
                return _object.PersonEmail;
            }
            set
            {
                _object.PersonEmail = value;
            }
        }

        public string PersonPhone
        {
            get
            {
                return _object.PersonPhone;
            }
            set
            {
                _object.PersonPhone = value;
            }
        }

        public string PersonName
        {
            get
            {
                return _object.PersonName;
            }
            set
            {
                _object.PersonName = value;
            }
        }

        public string DefaultProfile
        {
            get
            {
                return _object.DefaultProfile;
            }
            set
            {
                _object.DefaultProfile = value;
            }
        }

        public string Color
        {
            get
            {
                return _object.Color;
            }
            set
            {
                _object.Color = value;
            }
        }

        public string Mapping
        {
            get
            {
                return _object.Mapping;
            }
            set
            {
                _object.Mapping = value;
            }
        }

        public string PNumber
        {
            get
            {
                return _object.PNumber;
            }
            set
            {
                _object.PNumber = value;
            }
        }

        public string[] Positionen
        {
            get
            {
                // The stored text is split on commas and each entry is trimmed, so "A, B" is read
                // as ["A","B"]. A null column gives an empty array, never null.
                string[] entries = _object.Positionen?.Split("," .ToCharArray()).Select((string t) => t.Trim()).ToArray();
                if (entries == null)
                {
                    return new string[0];
                }
                return entries;
            }
            set
            {
                // A null value is stored as an empty string. Entries are joined without spaces, so
                // ["A","B"] is stored as "A,B".
                _object.Positionen = string.Join(",", value ?? new string[0]);
            }
        }

        public string[] Taetigkeiten
        {
            get
            {
                string[] entries = _object.Taetigkeiten?.Split("," .ToCharArray()).Select((string t) => t.Trim()).ToArray();
                if (entries == null)
                {
                    return new string[0];
                }
                return entries;
            }
            set
            {
                _object.Taetigkeiten = string.Join(",", value ?? new string[0]);
            }
        }

        /// <summary>
        /// Builds "Street, Zip City" and leaves out empty parts. Each written part is followed by a
        /// separator, and the final two characters are removed at the end. For example, Street
        /// "Main 1", Zip "12345" and City "Town" give "Main 1, 12345 Town, ", which becomes "Main
        /// 1, 12345 Town".
        /// </summary>
        public string Address
        {
            get
            {
                string text;
                using (StringWriter stringWriter = new StringWriter())
                {
                    if (Street != string.Empty)
                    {
                        stringWriter.Write(Street);
                        stringWriter.Write(", ");
                    }
                    if (Zip != string.Empty)
                    {
                        stringWriter.Write(Zip);
                        stringWriter.Write(" ");
                    }
                    if (City != string.Empty)
                    {
                        stringWriter.Write(City);
                    }
                    // One ", " follows the zip/city group whenever either part is present. This
                    // makes sure the two-character trim below removes a separator and not address
                    // text.
                    if (Zip != string.Empty || City != string.Empty)
                    {
                        stringWriter.Write(", ");
                    }
                    text = stringWriter.ToString();
                }
                // An empty result means no part was written, so there is nothing to trim, and
                // Substring on it would throw.
                if (!(text == string.Empty))
                {
                    return text.Substring(0, text.Length - 2);
                }
                return text;
            }
        }

        public CRMLocation()
        {
            // A new location gets a fresh id straight away, so it can be referred to before it is
            // first saved.
            _object = new CRMLocationDbObject
            {
                Id = ApplicationHelperTools.CreateId()
            };
        }

        /// <summary>
        /// Wraps the given row without copying it, so setters change that same object.
        /// </summary>
        public CRMLocation(CRMLocationDbObject dbObject)
        {
            _object = dbObject;
        }

        public void SaveToDb(int session)
        {
            // A positive DBId means the row already exists in the database and is updated.
            // Otherwise it is inserted.
            if (_object.DBId > 0)
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, _object);
            }
            else
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, _object);
            }
        }

        internal static CRMLocation[] GetLocations(int session)
        {
            // Loads every location row with no filter and wraps each one.
            List<CRMLocation> list = new List<CRMLocation>(EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CRMLocationDbObject), null, null, false).Cast<CRMLocationDbObject>().Select((CRMLocationDbObject obj) => new CRMLocation(obj)));
            // Ordinal comparison sorts by character code, so uppercase names come before lowercase
            // ones. For example, "Zeta" is placed before "alpha".
            list.Sort((CRMLocation a, CRMLocation b) => string.CompareOrdinal(a.DisplayName, b.DisplayName));
            return list.ToArray();
        }

        internal static CRMLocation[] GetLocations()
        {
            // -1 means no session was opened. If OpenSession throws, the finally block then has
            // nothing to close.
            int session = -1;
            CRMLocation[] result = null;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = GetLocations(session);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
            // A failure is only logged, so callers get an empty array instead of an exception.
            return result ?? new CRMLocation[0];
        }

        internal static CRMLocation GetLocation(int session, string id)
        {
            // Id is stored in the InternalId column. Single quotes are doubled to keep the SQL
            // literal intact, so O'Hare becomes 'O''Hare', and a null id searches for the empty
            // string. Returns the first match, or null if there is none.
            return (from obj in EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CRMLocationDbObject), "InternalId='" + (id ?? string.Empty).Replace("'", "''") + "'", null, false).Cast<CRMLocationDbObject>()
                    select new CRMLocation(obj)).FirstOrDefault();
        }

        public void Delete(int session)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session, _object);
        }

        /// <summary>
        /// Opens its own session for the delete. An exception is only logged, so the caller cannot
        /// tell whether the row was removed.
        /// </summary>
        public void Delete()
        {
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                Delete(session);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
        }

        /// <summary>
        /// Returns null both when no row matches and when the lookup failed, because the failure is
        /// logged and not rethrown.
        /// </summary>
        internal static CRMLocation GetLocation(string id)
        {
            int session = -1;
            CRMLocation result = null;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                result = GetLocation(session, id);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                if (session != -1)
                {
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
                }
            }
            return result;
        }

        /// <summary>
        /// DisplayName is the text shown wherever a location is turned into a string.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
