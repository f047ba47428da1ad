using System;

namespace EvmeVio.Application.Database.Attributes
{
    /// <summary>
    /// Describes how a property is stored: column name, NOT NULL flag, field type and optional
    /// length.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DataField : Attribute
    {
        private readonly String _fieldName;
        private readonly int _length;
        private readonly Boolean _notNull;
        /// <summary>
        /// The Byte default is always overwritten, as both constructors set the type.
        /// </summary>
        private readonly DataFieldTypes _dataFieldType = DataFieldTypes.Byte;

        public DataField(String name, Boolean notNull, DataFieldTypes dataFieldType, int length)
        {
            _fieldName = name;
            _dataFieldType = dataFieldType;
            _notNull = notNull;
            _length = length;
        }

        /// <summary>
        /// Length 0 means no length is given for the column.
        /// </summary>
        public DataField(String name, Boolean notNull, DataFieldTypes dataFieldType)
        {
            _fieldName = name;
            _dataFieldType = dataFieldType;
            _notNull = notNull;
            _length = 0;
        }

        #region Properties

        public String Name
        {
            get { return _fieldName; }
        }

        public Boolean NotNull
        {
            get { return _notNull; }
        }

        public DataFieldTypes FieldType
        {
            get { return _dataFieldType; }
        }

        public int Length
        {
            get { return _length; }
        }

        #endregion
    }
}
