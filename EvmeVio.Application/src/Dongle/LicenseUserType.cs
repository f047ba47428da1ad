namespace EvmeVio.Application.Dongle
{
    /// <summary>
    /// How a licence binds its users: one named user, several named (personalized) users, or an
    /// open licence that names none (unpersonalized).
    /// </summary>
    public enum LicenseUserType
    {
        Single = 0,
        Personalized = 1,
        Unpersonalized = 2
    }
}
