/*
 * Data-layer exception for the MySQL connector. It passes a numeric error code and its parameters
 * to DataLayerException and reports its codes under the "datalayer.mysql" group.
 */
using System;

namespace EvmeVio.Application.Database.MySqlConnection
{
    public class MySqlConnectorException : DataLayerException
    {
        #region Constructors ...

        /// <summary>
        /// MySQLConfiguration, for example, throws this with code 220101 when no connectionString
        /// is configured.
        /// </summary>
        public MySqlConnectorException(int errorcode, params object[] parameter)
            : base(errorcode, parameter)
        {
        }

        public MySqlConnectorException(int errorcode, Exception innerException, params object[] parameter)
            : base(errorcode, innerException, parameter)
        {
        }

        #endregion

        public override string ErrorGroupName
        {
            get
            {
                return "datalayer.mysql";
            }
        }
    }
}
