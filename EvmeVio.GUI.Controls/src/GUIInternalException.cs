/*
 * Application exception for GUI errors. Both constructors pass the error code, optional inner
 * exception and message parameters to EvmeVioException, and the error group is reported as "gui".
 */
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls
{
    public class GUIInternalException : EvmeVioException
    {
        public GUIInternalException(int errorcode, params object[] parameter) : base(errorcode,parameter)
        {}

        public GUIInternalException(int errorcode, System.Exception innerException, params object[] parameter)
            : base(errorcode, innerException, parameter)
        { }

        public override string ErrorGroupName 
        {
            get { return "gui"; }
        }
    }
}
