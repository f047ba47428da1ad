/*
 * Keeps custom recurrence templates in an in-memory cache, shared through a lazily created
 * singleton, and stores them in the database under a content key. The key comes from
 * CacheEntry.GetHashkey, which hashes only the fields copied into BareboneIterationTemplate, so
 * templates with equal field values share one key and one row. A lookup goes through
 * GetCustomIterationTemplate, then AddCacheEntry on a miss or an expired entry. A save goes
 * through SaveCustomIterationTemplate, then UpsertCustomIterationTemplate. Entries expire after
 * one day, and an appointment that still points at an older id is moved to the key the first time
 * that key is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Calendar.Services
{
    public class IterationTemplateCacheService
    {
        private static IterationTemplateCacheService _instance;
        /// <summary>
        /// Maps either a content key or an older template id to an entry, so both ids can point at
        /// the same template. The dictionary is created on first access through CacheData.
        /// </summary>
        private Dictionary<string, CacheEntry> _cacheData;

        private static IDataLayer Datalayer
        {
            get { return EvmeVioApplication.Instance.Datalayer; }
        }

        private ILog Logger
        {
            get { return LogManager.GetLogger(typeof(IterationTemplateCacheService)); }
        }

        private Dictionary<string, CacheEntry> CacheData
        {
            get {  
                if(_cacheData == null)
                    _cacheData = new Dictionary<string, CacheEntry>();
                return _cacheData;
            }
        }

        public static IterationTemplateCacheService Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new IterationTemplateCacheService();
                return _instance;
            }
        }

        public CustomIterationTemplate GetCustomIterationTemplate(string customIterationTemplateId, 
            Appointment appointment, int sessionId)
        {
            if (string.IsNullOrEmpty(customIterationTemplateId))
                return null;

            // A valid entry may hold null Data. In that case the cached miss is returned without a
            // database read until the entry expires.
            if (CacheData.ContainsKey(customIterationTemplateId) && CacheData[customIterationTemplateId].Valid)
                return CacheData[customIterationTemplateId].Data;

            return AddCacheEntry(customIterationTemplateId, appointment, sessionId);
        }


        private CustomIterationTemplate AddCacheEntry(string customIterationTemplateId, Appointment appointment, int sessionId)
        {
            if (string.IsNullOrEmpty(customIterationTemplateId))
            {
                Logger.Error("Tried to load CustomIterationTemplate with ID NULL!");
                return null;
            }

            var customIterationTemplateFromDb = LoadCustomIterationTemplate(customIterationTemplateId, sessionId);
            CacheEntry cacheEntry;
            if(customIterationTemplateFromDb == null)
            {
                Logger.Error("CustomIterationTemplate " + customIterationTemplateId + " not found!");
                // Caches the miss under the requested id as a null entry and replaces any older
                // entry for that id. Repeated lookups of a missing id then skip the database for a
                // day.
                var entry = CacheEntry.GetNullEntry(customIterationTemplateId);
                if(CacheData.ContainsKey(entry.Hashkey))
                    CacheData.Remove(entry.Hashkey);
                CacheData.Add(customIterationTemplateId, entry);
                return customIterationTemplateFromDb;
            }

            cacheEntry = new CacheEntry(customIterationTemplateFromDb);
            // Example: a template stored under an older id T1 whose content hashes to key K is
            // cached under both T1 and K, so later lookups by either id hit the cache.
            if (cacheEntry.Hashkey != customIterationTemplateId && !CacheData.ContainsKey(customIterationTemplateId))
            {
                Logger.Error("Adding CacheEntry for old Id: " + customIterationTemplateId);
                CacheData.Add(customIterationTemplateId, cacheEntry);
            }

            // The appointment is read whenever K is not yet cached, so it must be non-null on this
            // path.
            if (!CacheData.ContainsKey(cacheEntry.Hashkey))
            {
                Logger.Error("Adding CacheEntry for key: " + cacheEntry.Hashkey);
                CacheData.Add(cacheEntry.Hashkey, cacheEntry);
                // Rewrites the appointment to point at the hash key and saves it, after storing the
                // template under that key. This happens only the first time this key enters the cache.
                if (appointment.CustomIterationTemplateId != cacheEntry.Hashkey)
                {
                    UpsertCustomIterationTemplate(customIterationTemplateFromDb, sessionId);
                    appointment.CustomIterationTemplateId = cacheEntry.Hashkey;
                    appointment.UpdateDb(sessionId, true);
                }
                return customIterationTemplateFromDb;
            }

            // K is already cached but has expired, so the entry is replaced by a fresh one built
            // from the database copy, which starts a new one-day lifetime.
            if (!CacheData[cacheEntry.Hashkey].Valid)
            {
                Logger.Error("Removing outdated CacheEntry: " + cacheEntry.Hashkey);
                CacheData.Remove(cacheEntry.Hashkey);
                Logger.Error("Renewing CacheEntry: " + cacheEntry.Hashkey);
                CacheData.Add(cacheEntry.Hashkey, cacheEntry);
                return customIterationTemplateFromDb;
            }

            // K is cached and valid: the database copy is returned and the cached entry is left as
            // it is.
            return customIterationTemplateFromDb;
        }

        public string SaveCustomIterationTemplate(CustomIterationTemplate customIterationTemplate, Appointment appointment, int sessionId)
        {
            appointment.CustomIterationTemplateId = CacheEntry.GetHashkey(customIterationTemplate);
            CacheData.ContainsKey(appointment.CustomIterationTemplateId);
            var newCacheEntry = UpsertCustomIterationTemplate(customIterationTemplate, sessionId);
            if (!CacheData.ContainsKey(newCacheEntry.Hashkey))
                CacheData.Add(newCacheEntry.Hashkey, newCacheEntry);
            // Uses the key returned by the upsert. When a row for this content already exists,
            // that key comes from the stored row, so the appointment points at the row that is
            // actually in the database.
            appointment.CustomIterationTemplateId = newCacheEntry.Hashkey;
            // This only flags the appointment for rewriting; nothing in this method saves it.
            appointment.AppointmentDataObjectShouldBeRewritten = true;
            return newCacheEntry.Hashkey;
        }

        private CacheEntry UpsertCustomIterationTemplate(CustomIterationTemplate customIterationTemplate, int sessionId)
        {
            var cacheEntry = new CacheEntry(customIterationTemplate);
            var hashkey = cacheEntry.Hashkey;

            // The key ignores IterationTemplateId. A template that already carries a different id
            // is cloned, and the clone gets the key as its id, which leaves the caller's object
            // unchanged. A template without an id is given the key directly.
            if (!string.IsNullOrEmpty(customIterationTemplate.IterationTemplateId) && customIterationTemplate.IterationTemplateId != hashkey)
            {
                customIterationTemplate = customIterationTemplate.Clone();
                cacheEntry = new CacheEntry(customIterationTemplate);
                hashkey = cacheEntry.Hashkey;
                customIterationTemplate.IterationTemplateId = hashkey;
            }
            else if (string.IsNullOrEmpty(customIterationTemplate.IterationTemplateId))
                customIterationTemplate.IterationTemplateId = hashkey;

            // Rows are addressed by key. If a row exists it is returned and nothing is written, so
            // saving the same field values twice creates only one row.
            var dbResult = LoadCustomIterationTemplate(customIterationTemplate.IterationTemplateId, sessionId);
            if (dbResult != null)
                return new CacheEntry(dbResult);

            customIterationTemplate.UpdateDb(sessionId);
            return cacheEntry;
        }

        public static CustomIterationTemplate LoadCustomIterationTemplate(string iterationTemplateId, int sessionId)
        {
            // Single quotes in the id are doubled to keep it inside the quoted literal, e.g. a'b
            // becomes 'a''b'. A null id is queried as an empty string.
            var where = "IterationTemplateId = '" + (iterationTemplateId ?? string.Empty).Replace("'", "''") + "'";
            var result = Datalayer.SelectDataObjects(sessionId, typeof (CustomIterationTemplate), where, null, false).Cast<CustomIterationTemplate>();
            if (result.Count() > 1)
                return RepairMultipleDbEntries(result, sessionId);
            return result.FirstOrDefault();
        }

        private static CustomIterationTemplate RepairMultipleDbEntries(IEnumerable<CustomIterationTemplate> foundTemplates, int sessionId)
        {
            CustomIterationTemplate result = null;
            // Keeps the first row in result order, deletes every other row and returns the kept
            // one.
            foreach (var customIterationTemplate in foundTemplates)
            {
                if (result == null)
                    result = customIterationTemplate;
                else
                    EvmeVioApplication.Instance.Datalayer.DeleteDataObject(sessionId, customIterationTemplate);
            }
            return result;
        }
    }

    /// <summary>
    /// Pairs a template with its content key and its creation time. An entry is valid for less than
    /// one day, e.g. one created at 09:00 expires at 09:00 the next day.
    /// </summary>
    class CacheEntry
    {
        public CustomIterationTemplate Data;
        private DateTime Timestamp;
        public string Hashkey;

        public CacheEntry(CustomIterationTemplate iterationTemplate)
        {
            Hashkey = GetHashkey(iterationTemplate);
            Timestamp = DateTime.Now;
            Data = iterationTemplate;
        }

        private CacheEntry() {}

        public static string GetHashkey(CustomIterationTemplate iterationTemplate)
        {
            // Hashes the joined field values and returns null when hashing fails.
            return HashGenerator.GenerateKey(new BareboneIterationTemplate(iterationTemplate).ToString());
        }

        public bool Valid
        {
            get
            {
                return DateTime.Now.Subtract(Timestamp).TotalDays < 1;
            }
        }

        public bool IsMatchFor(CustomIterationTemplate template)
        {
            string hashkey = GetHashkey(template);
            // A null key never matches. This form also requires the entry to be unexpired, which
            // the string form below does not.
            return hashkey != null 
                && Hashkey == hashkey 
                && Valid;
        }

        public bool IsMatchFor(string hashkey)
        {
            return hashkey != null && Hashkey == hashkey;
        }

        internal static CacheEntry GetNullEntry(string hashkey)
        {
            // Marks an id that has no database row: Data stays null, and the entry expires like
            // any other.
            return new CacheEntry { Data = null, Timestamp = DateTime.Now, Hashkey = hashkey};
        }
    }

    [Serializable()]
    class BareboneIterationTemplate
    {
        public string DaysValues;
        public int IterationTypeValue;
        public int Interruption;
        public int IterationSequenceValue;
        public int WorkDaysValue;
        public int Month;
        public DateTime EndDate;
        public bool UseSequence;

        /// <summary>
        /// Copies only the eight fields below, so ids and all other template data never reach the
        /// key.
        /// </summary>
        public BareboneIterationTemplate(CustomIterationTemplate iterationTemplate)
        {
            DaysValues = iterationTemplate.DaysValues;
            IterationTypeValue = iterationTemplate.IterationTypeValue;
            Interruption = iterationTemplate.Interruption;
            IterationSequenceValue = iterationTemplate.IterationSequenceValue;
            WorkDaysValue = iterationTemplate.WorkDaysValue;
            Month = iterationTemplate.Month;
            EndDate = iterationTemplate.EndDate;
            UseSequence = iterationTemplate.UseSequence;
        }

        public override string ToString()
        {
            // The fields are joined with a separator, so that e.g. 1 and 12 and 11 and 2 give
            // different keys. EndDate uses the current culture's format, so the key depends on
            // that culture.
            return DaysValues + "|" + IterationTypeValue + "|" + Interruption + "|" + IterationSequenceValue + "|" + WorkDaysValue + "|" + Month + "|" + EndDate + "|" + UseSequence;
        }
    }
}
