/*
 * Exception for module manager failures that passes an error code, an optional inner exception and
 * message parameters to EvmeVioException, and reports its group as ModuleManager.WARN_GROUP.
 */
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Modules {
    public class ModuleManagerException : EvmeVioException {
        public ModuleManagerException (int errorcode, params object[] parameter)
            : base (errorcode, parameter) {}

        public ModuleManagerException (int errorcode, System.Exception innerException, params object[] parameter)
            : base (errorcode, innerException, parameter) {}

        public override string ErrorGroupName {
            get { return ModuleManager.WARN_GROUP; }
        }
    }
}
