/*
 * Creates repositories by reflection. The requested type, usually an interface, is mapped to the
 * first concrete, non-generic loadable type assignable to it. That type is then built with
 * Activator.CreateInstance, with the unit of work as the only constructor argument. Successful
 * mappings and the list of loadable IRepository types are cached in instance fields, so later
 * lookups skip scanning the AppDomain. An unresolved type, or one not derived from
 * AbstractRepository, leads to InvalidRepositoryTypeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.evmevio.applicationframework.Extensions;
using com.evmevio.applicationframework.Processing;

namespace com.evmevio.applicationframework.Persistence.RepositoryFactories
{
    public sealed class ActivatorRepositoryFactory : AbstractRepositoryFactory
    {
        /// <summary>
        /// Maps each requested repository type to its resolved implementation type.
        /// </summary>
        private readonly IDictionary<Type, Type> _mapping = new Dictionary<Type, Type>();

        public ActivatorRepositoryFactory()
        {
            Logger = log4net.LogManager.GetLogger(GetType());
        }

        private log4net.ILog Logger { get; }

        protected override TRepository CreateRepository<TRepository>(IUnitOfWork unitOfWork)
        {
            Logger.Debug($"Creating repository [{typeof(TRepository).FullName}]");
            var interfaceType = typeof(TRepository);
            var type = GetRepositoryImplementationType(interfaceType);
            return (TRepository) CreateRepositoryByType(type, unitOfWork);
        }

        private IRepository CreateRepositoryByType(Type repositoryType, IUnitOfWork unitOfWork)
        {
            if (unitOfWork == null)
            {
                throw new UnitOfWorkNullException();
            }

            if (repositoryType == null)
            {
                throw new InvalidRepositoryTypeException();
            }

            if (!typeof(AbstractRepository).IsAssignableFrom(repositoryType))
            {
                throw new InvalidRepositoryTypeException();
            }

            if (typeof(AbstractRepository).IsAssignableFrom(repositoryType))
            {
                // The implementation needs a public constructor that accepts the unit of work as
                // its only argument; otherwise Activator throws MissingMethodException.
                return (AbstractRepository) Activator.CreateInstance(repositoryType, unitOfWork);
            }

            Logger.Warn("Activator repository requires repositoryType as AbstractRepository<TSession>");
            throw new Exception("Repository Type must inherit from AbstractRepository<TSession>");
        }

        private Type GetRepositoryImplementationType(Type repositoryType)
        {
            if (repositoryType == null)
            {
                throw new InvalidRepositoryTypeException();
            }

            if (_mapping.ContainsKey(repositoryType))
            {
                return _mapping[repositoryType];
            }

            Logger.Debug(
                $"Repository type [{repositoryType.FullName}] still unknown. Try to resolve implementation...");

            // The type list is built on the first lookup by this factory and reused afterwards.
            // When several concrete types match, the first in assembly and type enumeration order
            // wins.
            var resolvedType = (_loadableTypes ?? (_loadableTypes =
                                    AppDomain.CurrentDomain.GetLoadableTypes<IRepository>().ToList()))
                .FirstOrDefault(t => !t.IsAbstract && !t.IsInterface && !t.IsGenericType
                                     && repositoryType.IsAssignableFrom(t));

            // Failed lookups are not stored, so an unknown type searches the cached list again on
            // each request. The null it returns is turned into InvalidRepositoryTypeException by
            // CreateRepositoryByType.
            if (resolvedType != null)
            {
                _mapping.Add(repositoryType, resolvedType);
            }

            Logger.Info($"Resolved type for [{repositoryType.FullName}]: {resolvedType?.FullName}");

            return resolvedType;
        }

        private IList<Type> _loadableTypes;
    }
}
