/*
 * Signals that no license data could be obtained or that the stored license is past its expiry
 * date.
 */
using System;

namespace EvmeVio.Components.Licensing
{
    internal class InvalidLicenseException : Exception
    {
        public InvalidLicenseException(string message) : base(message)
        {
        }

        public InvalidLicenseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
