/*
 * Exception for the SQLite data layer. The error code and message parameters, with or without an
 * inner exception, go unchanged to DataLayerException. ErrorGroupName places every such error in
 * the datalayer.sqlite group, which tells it apart from the datalayer.mssql group.
 */
using System;

namespace EvmeVio.Application.Database.SQLite
{

    //###################################################################################################################################################
    // General exceptions
    //###################################################################################################################################################

    public class SQLiteConnectorException : DataLayerException
    {
        public SQLiteConnectorException(Int32 errorcode, params object[] parameter) : base(errorcode, parameter)
        {
        }

        public SQLiteConnectorException(Int32 errorcode, Exception innerException, params object[] parameter) : base(errorcode, innerException, parameter)
        {
        }

        #region Properties

        public override String ErrorGroupName
        {
            get { return "datalayer.sqlite"; }
        }

        #endregion
    }
}
