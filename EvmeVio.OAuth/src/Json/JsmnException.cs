using System;

namespace EvmeVio.OAuth.Json
{
    /// <summary>
    /// The message is the name of the JsmnError value.
    /// </summary>
    public class JsmnException : Exception
    {
        public JsmnException(JsmnError jsmErrorPart) : base($"{jsmErrorPart}")
        {
        }
    }
}
