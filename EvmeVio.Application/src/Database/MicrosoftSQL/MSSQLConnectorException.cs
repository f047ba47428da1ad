/*
 * Exception thrown by MSSQLDataConnector. The numeric code and optional message parameters, with
 * or without an inner exception, go unchanged to DataLayerException. ErrorGroupName reports
 * datalayer.mssql, so these codes are read within that group and not the SQLite one.
 */
using System;

namespace EvmeVio.Application.Database.MicrosoftSQL
{
    //###################################################################################################################################################
    // General exceptions
    //###################################################################################################################################################

    public class MSSQLConnectorException : DataLayerException
    {
        public MSSQLConnectorException(Int32 errorcode, params object[] parameter) : base(errorcode, parameter)
        {
        }

        public MSSQLConnectorException(Int32 errorcode, Exception innerException, params object[] parameter) : base(errorcode, innerException, parameter)
        {
        }

        #region Properties

        public override String ErrorGroupName
        {
            get { return "datalayer.mssql"; }
        }

        #endregion
    }
}
