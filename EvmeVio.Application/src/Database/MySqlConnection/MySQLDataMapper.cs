/*
 * Maps each DataFieldTypes value to a MySQL column type name, filled once when the object is
 * built; the internal constructor limits creation to this assembly. Boolean maps to BOOL and Byte
 * to an unsigned TINYINT.
 */
using System.Collections.Generic;
namespace EvmeVio.Application.Database.MySqlConnection
{
    public class MySQLDataMapper : IDataTypeMapper
    {
        private readonly Dictionary<DataFieldTypes, string> _dataTypeMap;
        internal MySQLDataMapper()
        {
            _dataTypeMap = new Dictionary<DataFieldTypes, string>();
            _dataTypeMap.Add(DataFieldTypes.Byte, "TINYINT UNSIGNED");
            _dataTypeMap.Add(DataFieldTypes.Date, "DATETIME");
            _dataTypeMap.Add(DataFieldTypes.Double, "DOUBLE");
            _dataTypeMap.Add(DataFieldTypes.Integer, "INT");
            _dataTypeMap.Add(DataFieldTypes.Text, "LONGTEXT");
            _dataTypeMap.Add(DataFieldTypes.VarChar, "VARCHAR");
            _dataTypeMap.Add(DataFieldTypes.Boolean, "BOOL");
            _dataTypeMap.Add(DataFieldTypes.Short, "SMALLINT");
            _dataTypeMap.Add(DataFieldTypes.Blob, "LONGBLOB");
        }

        public string GetDbType(DataFieldTypes type)
        {
            if (_dataTypeMap.ContainsKey(type))
            {
                return _dataTypeMap[type];
            }

            // Types not in the table give an empty string rather than throwing.
            return "";
        }
    }
}
