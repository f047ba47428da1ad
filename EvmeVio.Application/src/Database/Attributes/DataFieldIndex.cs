using System;

namespace EvmeVio.Application.Database.Attributes
{
    /// <summary>
    /// Requests an index on a field, optionally unique and with an explicit key name.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DataFieldIndex : Attribute
    {
        private readonly string _keyName;
        private Boolean _unique;

        public DataFieldIndex(string keyName, Boolean unique)
        {
            _keyName = keyName;
            _unique = unique;
        }

        /// <summary>
        /// Leaves KeyName null, so a name has to come from elsewhere.
        /// </summary>
        public DataFieldIndex(Boolean unique)
        {
            _unique = unique;
        }

        /// <summary>
        /// Index with a generated name; Unique is set as a named argument.
        /// </summary>
        public DataFieldIndex()
        {
        }

        /// <summary>
        /// Named index; IsUnique is set as a named argument.
        /// </summary>
        public DataFieldIndex(string keyName)
        {
            _keyName = keyName;
        }

        #region Properties

        public string KeyName
        {
            get { return _keyName; }
        }

        public Boolean Unique
        {
            get { return _unique; }
            set { _unique = value; }
        }

        public Boolean IsUnique
        {
            get { return _unique; }
            set { _unique = value; }
        }

        #endregion
    }
}
