/*
 * Maps each DataFieldTypes value to a SQL Server column type name. The table is filled once in the
 * constructor and only read afterwards. Byte and Boolean both map to tinyint, which matches how
 * MSSQLDataConnector stores booleans as 1 or 0.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Database.MicrosoftSQL
{

    public class MSSQLDataMapper : IDataTypeMapper
    {
        private readonly Dictionary<DataFieldTypes, String> dataTypeMap;

        public MSSQLDataMapper()
        {
            dataTypeMap = new Dictionary<DataFieldTypes, String>();
            dataTypeMap.Add(DataFieldTypes.Byte, "tinyint");
            dataTypeMap.Add(DataFieldTypes.Date, "datetime");
            dataTypeMap.Add(DataFieldTypes.Double, "float");
            dataTypeMap.Add(DataFieldTypes.Integer, "int");
            dataTypeMap.Add(DataFieldTypes.Text, "text");
            dataTypeMap.Add(DataFieldTypes.VarChar, "varchar");
            dataTypeMap.Add(DataFieldTypes.Boolean, "tinyint");
            dataTypeMap.Add(DataFieldTypes.Short, "smallint");
            dataTypeMap.Add(DataFieldTypes.Blob, "image");
        }


        public String GetDbType(DataFieldTypes type)
        {
            if (dataTypeMap.ContainsKey(type))
            {
                return dataTypeMap[type];
            }
            // A type missing from the table yields an empty string instead of an exception.
            return "";
        }
    }
}
