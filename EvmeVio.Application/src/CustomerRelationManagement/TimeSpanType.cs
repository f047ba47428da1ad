using System;

namespace EvmeVio.Application.CustomerRelationManagement
{
    /// <summary>
    /// This enumeration describes the different kinds of TimeSpanType.
    /// </summary>
    public enum TimeSpanType
    {
        /// <summary>
        /// The TimeSpan should be returned in months.
        /// </summary>
        Months,
        
        /// <summary>
        /// The TimeSpan should be returned in weeks.
        /// </summary>
        Weeks
    }
}
