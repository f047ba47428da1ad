namespace EvmeVio.Application.Configuration
{
    /// <summary>
    /// Different sources where tutorials can be loaded from.-
    /// </summary>
    public enum TutorialSources
    {
        /// <summary>
        /// Where tutorial media is loaded from.
        /// </summary>
        LocalFile,
        LocalServer,
        Webserver
    }
}
