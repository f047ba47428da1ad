using System;

namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    internal class JsmException : Exception
    {
        /// <summary>
        /// The message is the member name, such as "JSM_ERROR_PART".
        /// </summary>
        public JsmException(JsmError jsmErrorPart) : base($"{jsmErrorPart}")
        {
        }
    }
}
