/*
 * Maps a remark row of the Remarks table: the ids of the check, the customer and the remark
 * itself, an integer remark type, and the text kept in the RemarkText column.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DataObjects
{
    [DataTable("Remarks")]
    class RemarkDatabaseObject : AbstractDataObject
    {
        public RemarkDatabaseObject()
        {
        }
        [DataField("CheckId", true, DataFieldTypes.VarChar, 36)]
        public string CheckId;
        [DataField("CustomerId", true, DataFieldTypes.VarChar, 36)]
        public string CustomerId;
        [DataField("InternalId", true, DataFieldTypes.VarChar, 36)]
        public string InternalId;
        [DataField("RemarkType", false, DataFieldTypes.Integer)]
        public int RemarkType;
        /// <summary>
        /// The RemarkText column maps to Text, which starts as an empty string.
        /// </summary>
        [DataField("RemarkText", true, DataFieldTypes.Text)]
        public string Text = "";
    }
}
