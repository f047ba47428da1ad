/*
 * Logging sink with one method for text and one for exceptions.
 */
using System;

namespace EvmeVio.Service.Api
{
    public interface ILogger
    {
        void Log(string text);
        void Error(Exception error);
    }
}
