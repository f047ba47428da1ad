/*
 * Maps one dated numeric diary value of a customer to the CustomerDiaryEntry table, together with
 * an ApiId and an integer type. The customerId column carries an index.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.CustomerRelationManagement
{
    [DataTable("CustomerDiaryEntry")]
    public class MCDiaryEntry : AbstractDataObject
    {
        [DataField("customerId",true,DataFieldTypes.VarChar,40)]
        [DataFieldIndex(false)]
        public string CustomerId;

        [DataField("apiId", true, DataFieldTypes.VarChar, 40)]
        public string ApiId;

        [DataField("entryDate", true, DataFieldTypes.Date)]
        public DateTime Date;

        [DataField("entryValue", true, DataFieldTypes.Double)]
        public double Value;

        [DataField("entryType", true, DataFieldTypes.Integer)]
        public int Type;

    }
}
