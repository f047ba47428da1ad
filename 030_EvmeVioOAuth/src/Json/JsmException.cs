using System;

namespace EvmeVio.OAuth.Json
{
    public class JsmException : Exception
    {
        public JsmException(JsmError jsmErrorPart) : base($"{jsmErrorPart}")
        {
        }
    }
}
