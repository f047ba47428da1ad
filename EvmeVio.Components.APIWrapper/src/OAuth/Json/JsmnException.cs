using System;

namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    internal class JsmnException : Exception
    {
        /// <summary>
        /// The message is the member name, such as "JSMN_ERROR_PART".
        /// </summary>
        public JsmnException(JsmnError jsmErrorPart) : base($"{jsmErrorPart}")
        {
        }
    }
}
