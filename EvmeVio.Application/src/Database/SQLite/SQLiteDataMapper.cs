/*
 * Maps each DataFieldTypes value to an SQLite column type name. The dictionary is filled once in
 * the internal constructor and never changed afterwards, so lookups only read it.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.Database.SQLite
{
  public class SQLiteDataMapper : IDataTypeMapper
  {
    #region Private Variables
    private readonly Dictionary<DataFieldTypes, String> _dataTypeMap;
    #endregion;

    #region Life Cycle
    internal SQLiteDataMapper()
    {
      _dataTypeMap = new Dictionary<DataFieldTypes, string>();
      _dataTypeMap.Add(DataFieldTypes.Byte, "byte");
      _dataTypeMap.Add(DataFieldTypes.Date, "timestamp");
      _dataTypeMap.Add(DataFieldTypes.Double, "double");
      _dataTypeMap.Add(DataFieldTypes.Integer, "integer");
      _dataTypeMap.Add(DataFieldTypes.Text, "text");
      _dataTypeMap.Add(DataFieldTypes.VarChar, "varchar");
      _dataTypeMap.Add(DataFieldTypes.Boolean, "boolean");
      _dataTypeMap.Add(DataFieldTypes.Short, "short");
      _dataTypeMap.Add(DataFieldTypes.Blob, "blob");
    }
    #endregion;


    /// <summary>
    /// Types missing from the map give an empty string instead of throwing. All nine values added
    /// in the constructor are found.
    /// </summary>
    public string GetDbType(DataFieldTypes type)
    {
      if (_dataTypeMap.ContainsKey(type))
      {
        return _dataTypeMap[type];
      }
      else
      {
        return "";
      }
    }
  }
}
