namespace EvmeVio.Application.Modules
{
    /// <summary>
    /// Resources are stored per module under a resource name.
    /// </summary>
    public interface IModuleRessourceAccess
    {
        // Test if Resource is available
        bool IsRessourceAvailable(string ModuleName, string RessourceName);

        // Load Ressource
        object LoadRessource(string ModuleName, string RessourceName);

        // Store Ressource
        bool SaveRessource(string ModuleId, string RessourceName, object Ressource);
    }
}
