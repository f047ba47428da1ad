// Stand-in for Nancy (not served): registrations the bootstrapper hands to its container.
using System;

namespace Nancy.Bootstrapper
{
    public class TypeRegistration
    {
        /// <summary>
        /// Takes no lifetime, unlike Nancy's, which defaults to singleton.
        /// </summary>
        public TypeRegistration(Type registrationType, Type implementationType)
        {
            RegistrationType = registrationType;
            ImplementationType = implementationType;
        }

        public Type RegistrationType { get; }

        public Type ImplementationType { get; }
    }

    public class ModuleRegistration
    {
        public ModuleRegistration(Type moduleType)
        {
            ModuleType = moduleType;
        }

        public Type ModuleType { get; }
    }
}
