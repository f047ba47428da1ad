/*
 * Looks up modules by id among all, active or lockable modules. GetModuleVersion returns the
 * version as a double.
 */
namespace EvmeVio.Application.Modules
{
    public interface IModuleAccess
    {
        IModule GetModule(string Id);
        IModule[] GetActiveModules();
        IModule GetActiveModule(string Id);
        bool IsModuleActive(string Id);
        bool IsModuleInUse(string id);
        double GetModuleVersion(string Id);
        ILockableModule[] GetLockableModules();
        ILockableModule GetLockableModule(string id); 
    }
}
