using System;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application
{
    /// <summary>
    /// Base of the application's coded exceptions. The message is looked up by error code in the
    /// system dictionary of the exception's error group ("datalayer", "usermanager", ...) and
    /// filled with the parameters. Raised as it is, it belongs to the "miscellaneous" group.
    /// </summary>
    public class EvmeVioException : Exception
    {
        public EvmeVioException(int errorcode, params object[] parameter)
        {
            ErrorCode = errorcode;
            Parameter = parameter;
        }

        public EvmeVioException(int errorcode, Exception innerException, params object[] parameter)
            : base(null, innerException)
        {
            ErrorCode = errorcode;
            Parameter = parameter;
        }

        public int ErrorCode { get; }

        public object[] Parameter { get; }

        public virtual string ErrorGroupName { get { return "miscellaneous"; } }

        public override string Message
        {
            get
            {
                string text;
                try
                {
                    text = GlobalizationManager.Instance.GetString(ErrorGroupName, DictionaryType.System, ErrorCode.ToString(), Parameter);
                }
                catch (Exception)
                {
                    text = null;
                }

                if (string.IsNullOrEmpty(text) || text.StartsWith("TL:"))
                {
                    text = ErrorGroupName + " error " + ErrorCode;
                    if (Parameter != null && Parameter.Length > 0)
                        text += ": " + string.Join(", ", Parameter);
                }
                return text;
            }
        }
    }
}
