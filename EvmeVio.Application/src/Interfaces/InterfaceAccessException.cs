/*
 * Exception for interface errors that passes an error code, an optional inner exception and format
 * parameters to EvmeVioException, and reports its group as "interfaces".
 */
using System;

namespace EvmeVio.Application.Interfaces
{
    public class InterfaceAccessException : EvmeVioException
    {
        public InterfaceAccessException(int errorcode, params object[] parameter) : base(errorcode, parameter)
        {
        }

        public InterfaceAccessException(int errorcode, Exception innerException, params object[] parameter) : base(errorcode, innerException, parameter)
        {
        }

        public override string ErrorGroupName
        {
            get { return "interfaces"; }
        }
    }
}
