using System;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Database
{
    /// <summary>
    /// Key/value pairs stored in the database itself (database id and version, index level,
    /// maintenance time stamp, sync settings and the like).
    /// </summary>
    [Serializable]
    [DataTable("DatabaseProperties")]
    public class DatabaseProperties : AbstractDataObject
    {
        [DataField("PropertyKey", true, DataFieldTypes.VarChar, 255)]
        public string Key;

        [DataField("PropertyValue", false, DataFieldTypes.Text)]
        public string Value;
    }

    /// <summary>
    /// Binds a licence (hashed serial) to the volume of the workstation that uses the database.
    /// </summary>
    [Serializable]
    [DataTable("DatabaseIdentifikation")]
    public class DatabaseIdentifikation : AbstractDataObject
    {
        [DataField("ClientId", true, DataFieldTypes.VarChar, 64)]
        public string ClientId;

        [DataField("SystemId", true, DataFieldTypes.VarChar, 64)]
        public string SystemId;
    }
}
