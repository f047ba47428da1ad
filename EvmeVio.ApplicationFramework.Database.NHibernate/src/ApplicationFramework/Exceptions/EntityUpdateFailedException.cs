using System;

namespace EvmeVio.ApplicationFramework.Exceptions
{
    /// <summary>
    /// Thrown when a record to update is not stored.
    /// </summary>
    public class EntityUpdateFailedException : Exception
    {
        public EntityUpdateFailedException(string message)
            : base(message)
        {
        }
    }
}
