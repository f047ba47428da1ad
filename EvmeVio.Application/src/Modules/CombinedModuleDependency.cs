/*
 * Groups several dependencies under AND or OR so one entry can stand for a combination. It uses
 * the parameterless base constructor, so its own ID stays null and its Version stays 0.
 */
namespace EvmeVio.Application.Modules
{
    public class CombinedModuleDependency:ModuleDependency
    {
        public enum CombineTypes
        {
            AND,
            OR
        }

        public CombinedModuleDependency(CombineTypes type, params ModuleDependency[] deps)
        {
            this.ModuleDependencies = deps;
            this.CombineType = type;
        }

        public CombineTypes CombineType { get; private set; }

        public ModuleDependency[] ModuleDependencies { get; private set; }
    }
}
