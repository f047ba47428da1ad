/*
 * Contract for logging one API call's date, duration, URI, status and description, plus a
 * LogEntryAdded event.
 */
using System;

namespace EvmeVio.Components.APIWrapper
{
    public interface IApiLogger
    {
        event EventHandler LogEntryAdded;

        void Log(DateTime date, int durationInMilliseconds, string uri, int status, string description);
    }
}
