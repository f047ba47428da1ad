namespace EvmeVio.Application.DocumentManagement
{
    /// <summary>
    /// This enumeration describes the variants for printing and archiving documents.
    /// </summary>
    public enum DocumentPrintType
    {
        /// <summary>
        /// Print and archive complete document.
        /// </summary>
        Complete,
        /// <summary>
        /// Print and archive only the information for the practitioner.
        /// </summary>
        JustMe,
        /// <summary>
        /// Print and archive only the information for the customer.
        /// </summary>
        OnlyCustomer,
    }
}
