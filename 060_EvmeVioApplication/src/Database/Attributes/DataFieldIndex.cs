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
        private readonly Boolean _unique;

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

        #region Properties

        public string KeyName
        {
            get { return _keyName; }
        }

        public Boolean Unique
        {
            get { return _unique; }
        }

        #endregion
    }
}
