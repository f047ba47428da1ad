using System;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Database
{
    /// <summary>
    /// Base of every stored data object. The Table class reads the public fields carrying a
    /// DataField attribute (these included) and fills DBId, Version, Created, LastChange,
    /// CreatedBy, ChangedBy and LocationId on insert and update; State and LastSync belong to the
    /// synchronisation.
    /// </summary>
    [Serializable]
    public abstract class AbstractDataObject
    {
        /// <summary>
        /// Primary key, given by the database on insert; -1 while the object is not stored.
        /// </summary>
        [DataField("id", true, DataFieldTypes.Integer)]
        [DataFieldIdentity]
        public int DBId = -1;

        [DataField("Version", false, DataFieldTypes.Integer)]
        public int Version;

        [DataField("Created", false, DataFieldTypes.Date)]
        public DateTime Created = DateTime.Now;

        [DataField("LastChange", false, DataFieldTypes.Date)]
        public DateTime LastChange = DateTime.Now;

        [DataField("CreatedBy", false, DataFieldTypes.VarChar, 255)]
        public string CreatedBy;

        [DataField("ChangedBy", false, DataFieldTypes.VarChar, 255)]
        public string ChangedBy;

        /// <summary>
        /// Location of the licence that wrote the row; the table filters on it when filtering by
        /// location is on.
        /// </summary>
        [DataField("locationId", false, DataFieldTypes.VarChar, 36)]
        public string LocationId;

        /// <summary>
        /// State of the row as the synchronisation keeps it (for example deleted on the server).
        /// </summary>
        [DataField("State", false, DataFieldTypes.Integer)]
        public int State;

        /// <summary>
        /// When the row was last synchronised; MinValue while it never was.
        /// </summary>
        [DataField("LastSync", false, DataFieldTypes.Date)]
        public DateTime LastSync = DateTime.MinValue;
    }
}
