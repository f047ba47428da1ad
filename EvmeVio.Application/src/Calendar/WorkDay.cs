using System;

namespace EvmeVio.Application.Calendar
{
    /// <summary>
    /// WorkDay enum, The value is just used on the client side. 
    /// the count begins with 1 instead of 0, because the database needs a minimum value of 1 and saves a 0 if
    /// 0 is the minimum value
    /// </summary>
    [Flags]
    public enum WorkDay
    {
        /// <summary>
        /// None day
        /// </summary>
        None = 0,
        /// <summary>
        /// Su day
        /// </summary>
        Sunday = 1,
        /// <summary>
        /// Mo day
        /// </summary>
        Monday = 2,
        /// <summary>
        /// tu day
        /// </summary>
        Tuesday = 4,
        /// <summary>
        /// we day
        /// </summary>
        Wednesday = 8,
        /// <summary>
        /// Th day
        /// </summary>
        Thursday = 16,
        /// <summary>
        /// Fr day
        /// </summary>
        Friday = 32,
        /// <summary>
        /// Sa day
        /// </summary>
        Saturday = 64
    }
}
