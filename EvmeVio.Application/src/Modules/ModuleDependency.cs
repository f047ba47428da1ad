/*
 * A dependency on another module, named by an ID and a numeric version. Both are read-only, and
 * the parameterless constructor leaves ID null and Version 0.
 */
using System;

namespace EvmeVio.Application.Modules
{
    public class ModuleDependency
    {
        public ModuleDependency()
        {
        }

        public ModuleDependency(string id, double version)
        {
            this.ID = id;
            this.Version = version;
        }

        public string ID { get; }
        public double Version { get; }
    }
}
