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

        /// <summary>
        /// Form with the type first: name, type and length; the column may hold NULL.
        /// </summary>
        public DataField(String name, DataFieldTypes dataFieldType, int length)
            : this(name, false, dataFieldType, length)
        {
        }

        public DataField(String name, DataFieldTypes dataFieldType)
            : this(name, false, dataFieldType, 0)
        {
        }

        public DataField(String name, DataFieldTypes dataFieldType, Boolean notNull)
            : this(name, notNull, dataFieldType, 0)
        {
        }

        public DataField(String name, DataFieldTypes dataFieldType, int length, Boolean notNull)
            : this(name, notNull, dataFieldType, length)
        {
        }

        /// <summary>
        /// The two trailing flags are given by the data objects but not used for the column; the
        /// index comes from DataFieldIndex.
        /// </summary>
        public DataField(String name, DataFieldTypes dataFieldType, int length, Boolean notNull, Boolean autoIncrement, Boolean unique)
            : this(name, notNull, dataFieldType, length)
        {
        }

        /// <summary>
        /// Length given as object so that null means "no length"; the default value is not used
        /// for the column.
        /// </summary>
        public DataField(String name, Boolean notNull, DataFieldTypes dataFieldType, object length, object defaultValue)
            : this(name, notNull, dataFieldType, length == null ? 0 : Convert.ToInt32(length))
        {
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
