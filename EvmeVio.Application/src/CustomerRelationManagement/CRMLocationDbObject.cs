/*
 * Maps location fields to columns of the CRMLocation table, one DataField attribute per column
 * with its column name, type and, for VarChar, its length. Most text fields start as empty
 * strings, so a new row does not write nulls for them. Property names and column names differ in
 * two places, noted below.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.CustomerRelationManagement
{
    [DataTable("CRMLocation")]
    public class CRMLocationDbObject : AbstractDataObject
    {
        [DataField("DefaultProfile", false, DataFieldTypes.VarChar, 36)]
        public string DefaultProfile;

        [DataField("DisplayName", true, DataFieldTypes.VarChar, 255)]
        public string DisplayName;

        /// <summary>
        /// The location's own string id is kept in the column InternalId, and the lookup by id
        /// filters on that column name.
        /// </summary>
        [DataField("InternalId", true, DataFieldTypes.VarChar, 36)]
        public string Id;

        [DataField("Mapping", false, DataFieldTypes.VarChar, 50)]
        public string Mapping;

        /// <summary>
        /// PNumber is the only column in this type with an index.
        /// </summary>
        [DataFieldIndex(false)]
        [DataField("PNumber", false, DataFieldTypes.VarChar, 8)]
        public string PNumber;

        [DataField("City", false, DataFieldTypes.VarChar, 50)]
        public string City = string.Empty;

        /// <summary>
        /// New locations default to this colour value.
        /// </summary>
        [DataField("Color", false, DataFieldTypes.VarChar, 10)]
        public string Color = "#ffffffff";

        [DataField("Description", false, DataFieldTypes.Text)]
        public string Description = string.Empty;

        [DataField("Internet", false, DataFieldTypes.VarChar, 50)]
        public string Internet = string.Empty;

        /// <summary>
        /// PersonEmail is stored in the column named Email, limited to 35 characters.
        /// </summary>
        [DataField("Email", false, DataFieldTypes.VarChar, 35)]
        public string PersonEmail = string.Empty;

        [DataField("PersonName", true, DataFieldTypes.VarChar, 50)]
        public string PersonName = string.Empty;

        [DataField("PersonPhone", true, DataFieldTypes.VarChar, 20)]
        public string PersonPhone = string.Empty;

        /// <summary>
        /// Holds a comma-joined list that CRMLocation splits into an array when read.
        /// </summary>
        [DataField("Positionen", false, DataFieldTypes.Text)]
        public string Positionen = string.Empty;

        [DataField("Taetigkeiten", false, DataFieldTypes.Text)]
        public string Taetigkeiten = string.Empty;

        [DataField("Street", false, DataFieldTypes.VarChar, 50)]
        public string Street = string.Empty;

        [DataField("Zip", false, DataFieldTypes.VarChar, 10)]
        public string Zip = string.Empty;

        [DataField("ApplicationId", false, DataFieldTypes.VarChar, 36)]
        public string ApplicationId = string.Empty;

        [DataField("SyncToken", false, DataFieldTypes.Text)]
        public string SyncToken = string.Empty;
    }
}
