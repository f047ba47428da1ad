namespace EvmeVio.Application.SyncServices
{
    /// <summary>
    /// Unknwown sits between the numbered services, so inserting members would shift
    /// LanvaRioV3Pro.
    /// </summary>
    public enum OnlineServices
    {
        Common,
        LanvaRioV3,
        Unknwown,
        LanvaRioV3Pro,
        OnlineBooking,
        CoachPortal,
        MedoAdvisor,
        LanvaRio,
        Activation
    }

    public enum OnlineServiceActions
    {
        AddService,
        RemoveService,
        Activate = AddService
    }
}
