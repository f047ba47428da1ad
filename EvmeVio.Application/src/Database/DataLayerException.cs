/*
 * Exception for data layer failures: passes the numeric error code, optional inner exception and
 * message parameters on to EvmeVioException and reports "datalayer" as its group name.
 */
using System;

namespace EvmeVio.Application.Database
{
    public class DataLayerException : EvmeVioException
    {
        public DataLayerException(int errorcode, params object[] parameter) : base(errorcode, parameter)
        {
        }

        public DataLayerException(int errorcode, Exception innerException, params object[] parameter)
            : base(errorcode, innerException, parameter)
        {
        }

        public override string ErrorGroupName
        {
            get { return "datalayer"; }
        }
    }
}
