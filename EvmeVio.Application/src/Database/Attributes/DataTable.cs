/*
 * Attribute that carries only a table name, read back through Name; AttributeUsage allows it on
 * any target.
 */
using System;

namespace EvmeVio.Application.Database.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class DataTable : Attribute
    {
        private readonly String _tableName;

        public DataTable(String name)
        {
            _tableName = name;
        }

        #region Properties

        public String Name
        {
            get { return _tableName; }
        }

        #endregion
    }
}
