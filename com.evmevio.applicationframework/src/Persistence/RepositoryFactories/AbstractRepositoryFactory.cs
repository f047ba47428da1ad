/*
 * Caches one repository per requested repository type inside each unit of work, keeping the cache
 * in the unit of work's Context dictionary under the key "RepositoryCache". Create rejects a null
 * unit of work and makes sure the cache entry exists. It then returns the cached repository or
 * asks the subclass's CreateRepository for a new one and adds it. As a result, repositories are
 * shared within a unit of work but never across units. RepositoryCache keys its entries by the
 * full name of the repository type and empties them on Dispose.
 */
using System.Collections.Generic;
using com.evmevio.applicationframework.Processing;

namespace com.evmevio.applicationframework.Persistence.RepositoryFactories
{
    public abstract class AbstractRepositoryFactory : IRepositoryFactory
    {
        /// <summary>
        /// Example: two calls to Create&lt;R&gt;(uow) return the same instance, while
        /// Create&lt;R&gt;(other) builds a new one, because each unit of work holds its own cache.
        /// </summary>
        public TRepository Create<TRepository>(IUnitOfWork unitOfWork) where TRepository : IRepository
        {
            if (unitOfWork == null)
            {
                throw new UnitOfWorkNullException();
            }

            CreateRepositoryCacheIfNotExists<TRepository>(unitOfWork);
            var repositoryCache = GetContextFromUnitOfWork(unitOfWork);
            return GetRepositoryFromCacheOrCreate<TRepository>(unitOfWork, repositoryCache);
        }

        private TRepository GetRepositoryFromCacheOrCreate<TRepository>(IUnitOfWork unitOfWork,
            RepositoryCache repositoryCache) where TRepository : IRepository
        {
            // The lock covers only the cache read; creating and adding a new repository below
            // happen outside it.
            lock (_lock)
            {
                var cachedRepository = repositoryCache.Get<TRepository>();
                if (cachedRepository != null)
                {
                    return cachedRepository;
                }
            }

            var newRepository = CreateRepository<TRepository>(unitOfWork);
            // Add replaces any entry already stored under the same type name.
            repositoryCache.Add(newRepository);
            return newRepository;
        }

        protected abstract TRepository CreateRepository<TRepository>(IUnitOfWork unitOfWork);

        private static string RepositoryCacheKey {
            get;
        } = "RepositoryCache";

        private static RepositoryCache GetContextFromUnitOfWork(IUnitOfWork unitOfWork)
        {
            // The cast expects the value stored under this key to be a RepositoryCache; any other
            // type there throws InvalidCastException.
            return (RepositoryCache) unitOfWork.Context[RepositoryCacheKey];
        }

        private static void CreateRepositoryCacheIfNotExists<TRepository>(IUnitOfWork unitOfWork)
            where TRepository : IRepository
        {
            if (!unitOfWork.Context.ContainsKey(RepositoryCacheKey))
            {
                unitOfWork.Context.Add(RepositoryCacheKey, new RepositoryCache());
            }
        }

        /// <summary>
        /// One lock per factory instance, shared by every unit of work that this factory serves.
        /// </summary>
        private readonly object _lock = new object();
    }

    internal class RepositoryCache : System.IDisposable
    {
        internal RepositoryCache()
        {
            Logger = log4net.LogManager.GetLogger(GetType());
            Repositories = new Dictionary<string, IRepository>();
        }

        protected Dictionary<string, IRepository> Repositories {
            get;
        }

        protected log4net.ILog Logger {
            get;
        }

        /// <summary>
        /// A miss returns default(TRepository), which is null for reference types;
        /// GetRepositoryFromCacheOrCreate treats that as "create one".
        /// </summary>
        internal TRepository Get<TRepository>() where TRepository : IRepository
        {
            var typeName = typeof(TRepository).FullName;
            var repository = Repositories.ContainsKey(typeName) ? Repositories[typeName] : null;
            if (repository != null)
            {
                return (TRepository) repository;
            }

            Logger.Debug($"Repository [{typeName}] not found in cache. Returning NULL");
            return default(TRepository);
        }

        /// <summary>
        /// Only empties the map; the cached repositories themselves are not disposed here.
        /// </summary>
        public void Dispose()
        {
            Repositories.Clear();
        }

        /// <summary>
        /// The key is the generic argument's full name, not the instance's runtime type, so a
        /// repository requested through an interface is stored under the interface's name.
        /// </summary>
        internal void Add<TRepository>(TRepository repository) where TRepository : IRepository
        {
            var typeName = typeof(TRepository).FullName;
            if (!Repositories.ContainsKey(typeName))
            {
                Repositories.Add(typeName, repository);
                Logger.Debug($"Repository [{typeName}] added to cache.");
            }
            else
            {
                Repositories[typeName] = repository;
                Logger.Debug($"Repository [{typeName}] changed in cache.");
            }
        }
    }
}
