namespace EvmeVio.ApplicationFramework.Configuration
{
    /// <summary>
    /// Settings by section and key; a missing section or key reads as null.
    /// </summary>
    public interface IApplicationSettings
    {
        string this[string section, string key] { get; set; }
    }
}
