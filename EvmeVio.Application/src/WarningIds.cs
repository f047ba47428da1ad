namespace EvmeVio.Application
{
    /// <summary>
    /// Numbers of warnings; a warning's text is looked up as "group.number" in the system
    /// "warnings" dictionary (see <see cref="EvmeVioApplication.Warn(int, string, object[])"/>).
    /// </summary>
    public enum WarningIds
    {
        /// <summary>datalayer: a data folder cannot be written.</summary>
        DataFolderPermissionDenied = 200002,
        /// <summary>actionmanager: a timer trigger is registered twice.</summary>
        DuplicateTimerTrigger = 400203,
        /// <summary>usermanager: the licence holds no user for the dongle's id.</summary>
        NoProfileForUser = 700103
    }
}
