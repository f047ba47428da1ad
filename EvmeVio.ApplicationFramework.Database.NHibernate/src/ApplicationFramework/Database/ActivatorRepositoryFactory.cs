using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Extensions;

namespace EvmeVio.ApplicationFramework.Database
{
    /// <summary>
    /// Builds the first concrete, non-generic repository among the loaded types that implements the
    /// requested type, passing the unit of work to its constructor. Each unit of work keeps the
    /// repositories built for it, so asking twice gives the same one.
    /// </summary>
    public class ActivatorRepositoryFactory : IRepositoryFactory
    {
        private const string RepositoryCacheKey = "RepositoryCache";

        private readonly Dictionary<Type, Type> _implementations = new Dictionary<Type, Type>();

        public TRepository Create<TRepository>(IUnitOfWork unitOfWork) where TRepository : IRepository
        {
            if (unitOfWork == null)
                throw new ArgumentNullException(nameof(unitOfWork));

            if (!unitOfWork.Context.ContainsKey(RepositoryCacheKey))
                unitOfWork.Context.Add(RepositoryCacheKey, new Dictionary<Type, IRepository>());

            var cache = (Dictionary<Type, IRepository>)unitOfWork.Context[RepositoryCacheKey];
            if (!cache.TryGetValue(typeof(TRepository), out var repository))
            {
                repository = (IRepository)Activator.CreateInstance(GetImplementation(typeof(TRepository)), unitOfWork);
                cache.Add(typeof(TRepository), repository);
            }

            return (TRepository)repository;
        }

        private Type GetImplementation(Type repositoryType)
        {
            lock (_implementations)
            {
                if (_implementations.TryGetValue(repositoryType, out var implementation))
                    return implementation;

                implementation = AppDomain.CurrentDomain.GetLoadableTypes<AbstractRepository>()
                    .FirstOrDefault(t => !t.IsAbstract && !t.IsInterface && !t.IsGenericType && repositoryType.IsAssignableFrom(t));

                if (implementation == null)
                    throw new InvalidOperationException($"No repository implements [{repositoryType.FullName}]");

                _implementations.Add(repositoryType, implementation);
                return implementation;
            }
        }
    }
}
