namespace EvmeVio.Application.CustomerRelationManagement
{
    /// <summary>
    /// This enumeration describes the state of a customers CRM program execution.
    /// </summary>
    public enum CRMProgramStatus
    {
        /// <summary>
        /// Execution states of a customer's CRM program, from init through waiting and stepping to
        /// End or BailOut.
        /// </summary>
        init,
        WaitingForTrigger,
        NextCommand,
        End,
        BailOut,
    }
}
