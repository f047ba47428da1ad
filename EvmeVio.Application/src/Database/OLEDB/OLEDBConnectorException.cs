/*
 * Data-layer exception for OLE DB access. It carries an error code and parameters to
 * DataLayerException and reports them under the "datalayer.oledb" group.
 */
using System;

namespace EvmeVio.Application.Database.OLEDB
{
    public class OLEDBConnectorException : DataLayerException
    {
        #region Constructors ...

        /// <summary>
        /// With no access modifier, these constructors are private, so instances can only be
        /// created inside this class.
        /// </summary>
        OLEDBConnectorException(int errorCode, params object[] parameter)
            : base(errorCode, parameter)
        {
        }

        OLEDBConnectorException(int errorCode, Exception innerException, params object[] parameter)
            : base(errorCode, innerException, parameter)
        {
        }

        #endregion
       
        public override string ErrorGroupName
        {
            get
            {
                return "datalayer.oledb";
            }
        }

    }
}
