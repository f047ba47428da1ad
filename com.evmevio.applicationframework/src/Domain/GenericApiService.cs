/*
 * Exposes a DTO-facing CRUD and query API by mapping between DTOs and entities with the injected
 * mapper and delegating storage work to the entity service. Queries arrive as dynamic key/value
 * objects; their keys are turned into a method name such as GetByNameAndCity and a signature, and
 * reflection looks for a matching public method on the runtime subclass. When no suitable method
 * exists, the overridable fallbacks answer instead. Results read through GetAll, GetById and
 * GetByQuery pass through the ProcessResultItem hook, which subclasses can override to enrich each
 * DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.evmevio.applicationframework.Mapping;
using com.evmevio.applicationframework.Processing;
using log4net;

namespace com.evmevio.applicationframework.Domain
{
    /// <summary>
    /// Subclasses add query methods named with the GetBy or GetCountBy prefix, taking an
    /// IUnitOfWork first and then one parameter per query key, for the reflective lookup to find.
    /// </summary>
    public class GenericApiService<TDto, TEntityService, TEntity, TId> : Service, IApiService<TDto, TId>
        where TDto : Dto<TId>
        where TEntityService : ICrudEntityService<TEntity, TId>
        where TEntity : Entity<TId>
    {
        protected TEntityService EntityService { get; }
        protected IDtoEntityMapper Mapper { get; }
        protected ILog Logger { get; }

        public GenericApiService(TEntityService entityService, IDtoEntityMapper mapper)
        {
            EntityService = entityService;
            Mapper = mapper;
            // The logger is keyed on the runtime subclass type, not on this generic type.
            Logger = LogManager.GetLogger(GetType());
        }

        public virtual IEnumerable<TDto> GetAll(IUnitOfWork unitOfWork)
        {
            Logger.Debug($"Calling GetAll({typeof(TDto).FullName})");
            // Each entity is mapped and then processed, and ToList runs all of that before
            // returning, so the hook finishes inside the caller's unit of work.
            return EntityService
                .GetAll(unitOfWork)
                .Select(entity => Mapper.Map<TDto>(entity))
                .Select(dto => ProcessResultItem(unitOfWork, dto))
                .ToList();
        }

        public int GetCountAll(IUnitOfWork unitOfWork)
        {
            Logger.Debug($"Calling GetAllCount({typeof(TDto).FullName})");
            // Counts what the entity service returns, without mapping or calling
            // ProcessResultItem.
            return EntityService
                .GetAll(unitOfWork)
                .Count();
        }

        public virtual IEnumerable<TDto> GetByQuery(IUnitOfWork unitOfWork, object query)
        {
            Logger.Debug($"Calling GetByQuery({typeof(TDto).FullName})");
            // If the resolved method returns null, the fallback result is returned without passing
            // through ProcessResultItem; a non-null result, including one from the fallback inside
            // GetQueryResult, is processed item by item.
            return GetQueryResult(unitOfWork, query)?
                .Select(dto => ProcessResultItem(unitOfWork, dto))
                .ToList() ?? GetByQueryFallback(unitOfWork, query);
        }

        protected IEnumerable<TDto> GetQueryResult(IUnitOfWork unitOfWork, object query)
        {
            List<Type> queryTypes = new List<Type>();
            List<object> queryValues = new List<object>();
            // Fills queryTypes and queryValues in key order, so the values line up with the
            // parameters of the method found.
            string serviceMethodName = ResolveMethodInfo(query, queryTypes, queryValues, out MethodInfo serviceMethodInfo, "GetBy");
            Logger.Debug($"Try resolving method {serviceMethodName}...");
            // The return type must be exactly IEnumerable<TDto>; a method declared to return
            // List<TDto> does not match and goes to the fallback.
            if (serviceMethodInfo == null ||
                serviceMethodInfo.IsAbstract ||
                serviceMethodInfo.ReturnType != typeof(IEnumerable<TDto>))
            {
                Logger.Warn("Cannot resolve query in service: " + serviceMethodName);
                return GetByQueryFallback(unitOfWork, query);
            }
            Logger.Debug($"{serviceMethodInfo} found in {GetType().FullName}");
            // The unit of work is prepended to match the IUnitOfWork first parameter that
            // ResolveMethodInfo put in the signature.
            List<object> methodParameters = new List<object> { unitOfWork };
            methodParameters.AddRange(queryValues);
            Logger.Debug($"Calling {GetType().FullName}.{serviceMethodName}({string.Join(", ", methodParameters.Select(o => $"\"{o}\""))})");
            // Reflection wraps any exception thrown by the invoked method in a
            // TargetInvocationException.
            return (IEnumerable<TDto>)serviceMethodInfo.Invoke(this, methodParameters.ToArray());
        }

        public int GetCountByQuery(IUnitOfWork unitOfWork, object query)
        {
            List<Type> queryTypes = new List<Type>();
            List<object> queryValues = new List<object>();
            // Same resolution as GetQueryResult but with the GetCountBy prefix, so a query with
            // key name looks for GetCountByName(IUnitOfWork, string) when the key is a string.
            string serviceMethodName = ResolveMethodInfo(query, queryTypes, queryValues, out MethodInfo serviceMethodInfo, "GetCountBy");
            Logger.Debug($"Try resolving method {serviceMethodName}...");
            if (serviceMethodInfo == null ||
                serviceMethodInfo.IsAbstract ||
                serviceMethodInfo.ReturnType != typeof(int))
            {
                Logger.Warn("Cannot resolve query in service: " + serviceMethodName);
                return GetCountByQueryFallback(unitOfWork, query);
            }
            Logger.Debug($"{serviceMethodInfo} found in {GetType().FullName}");
            List<object> methodParameters = new List<object> { unitOfWork };
            methodParameters.AddRange(queryValues);
            Logger.Debug($"Calling {GetType().FullName}.{serviceMethodName}({string.Join(", ", methodParameters.Select(o => $"\"{o}\""))})");
            // The boxed int returned by Invoke is unboxed here; the return type check above makes
            // sure it is an int.
            return (int)serviceMethodInfo.Invoke(this, methodParameters.ToArray());
        }

        public virtual TDto GetById(IUnitOfWork unitOfWork, TId id)
        {
            Logger.Debug($"Calling GetById({typeof(TDto).FullName}:{id})");
            TEntity entity = EntityService.GetById(unitOfWork, id);
            // A missing entity yields default(TDto) and skips both mapping and ProcessResultItem.
            return entity == null ? default(TDto) : ProcessResultItem(unitOfWork, Mapper.Map<TDto>(entity));
        }

        public virtual TDto Update(IUnitOfWork unitOfWork, TId id, TDto dto)
        {
            Logger.Debug($"Calling Update({dto})");
            TEntity entity = Mapper.Map<TEntity>(dto);
            TId entityId = entity.Id;
            // The id carried in the DTO wins; only when it maps to the default value (for example
            // 0 for int) is the id argument checked for existence and used. With a DTO id of 0 and
            // an id argument of 5, entity 5 must exist, and the update then runs with Id 5.
            if (EqualityComparer<TId>.Default.Equals(entityId, default(TId)))
            {
                if (EntityService.GetById(unitOfWork, id) == null)
                {
                    throw new Exception($"Not found: {typeof(TEntity).Name}:{id}");
                }
                entity.Id = id;
            }
            TEntity result = EntityService.Update(unitOfWork, entity.Id, entity);
            return Mapper.Map<TDto>(result);
        }

        public virtual TDto Create(IUnitOfWork unitOfWork, TDto dto)
        {
            Logger.Debug($"Calling GetByQuery({dto})");
            TEntity entity = Mapper.Map<TEntity>(dto);
            TEntity result = EntityService.Create(unitOfWork, entity);
            return Mapper.Map<TDto>(result);
        }

        public virtual TDto Create(IUnitOfWork unitOfWork, TDto dto, TId id)
        {
            Logger.Debug($"Calling GetByQuery({dto})");
            TEntity entity = Mapper.Map<TEntity>(dto);
            // Passes the explicit id on to the entity service instead of relying on one inside the
            // DTO.
            TEntity result = EntityService.Create(unitOfWork, entity, id);
            return Mapper.Map<TDto>(result);
        }

        public virtual void Delete(IUnitOfWork unitOfWork, TId id)
        {
            Logger.Debug($"Calling GetByQuery({typeof(TDto).FullName}:{id})");
            TEntity entity = EntityService.GetById(unitOfWork, id);
            // Deleting an unknown id does nothing rather than throwing.
            if (entity != null)
            {
                EntityService.Delete(unitOfWork, entity);
            }
        }

        public virtual void Delete(IUnitOfWork unitOfWork, TDto dto)
        {
            Logger.Debug($"Calling GetByQuery({dto})");
            // Deletes the mapped DTO directly, with no lookup to check that the entity exists.
            TEntity entity = Mapper.Map<TEntity>(dto);
            EntityService.Delete(unitOfWork, entity);
        }

        /// <summary>
        /// Do additional processing for a result dto (i.e. aggregation, enrichment...)
        /// </summary>
        protected virtual TDto ProcessResultItem(IUnitOfWork unitOfWork, TDto result)
        {
            return result;
        }

        /// <summary>
        /// If a query has been passed, but no method of the inheriting service could be found to resolve it.
        /// Override this method to implement additional general custom query handling. Please note that
        /// additional check for supported queries should be done. Do you really want to allow GET *?
        /// </summary>
        protected virtual IEnumerable<TDto> GetByQueryFallback(IUnitOfWork unitOfWork, object query)
        {
            // Unresolved queries return an empty list by default rather than every item.
            return new List<TDto>();
        }

        /// <summary>
        /// If a query has been passed, but no method of the inheriting service could be found to resolve it.
        /// Override this method to implement additional general custom query handling. Please note that
        /// additional check for supported queries should be done. Do you really want to allow GET *?
        /// </summary>
        protected virtual int GetCountByQueryFallback(IUnitOfWork unitOfWork, object query)
        {
            return 0;
        }

        /// <summary>
        /// The query is read dynamically: it must expose Keys and an indexer whose entries have a
        /// Value property. For keys name and city with the prefix GetBy, the result is
        /// GetByNameAndCity.
        /// </summary>
        private static string ParseQuery(dynamic query, ICollection<Type> queryTypes, ICollection<object> queryValues, string methodNamePrefix)
        {
            List<string> queryParams = new List<string>();
            foreach (dynamic queryParam in query.Keys)
            {
                // Parameter types come from the key objects, not from the values, so string keys
                // give string parameters; every collected value is a string or null either way.
                queryTypes.Add(queryParam.GetType());
                // A null Value is added as null, and non-null values are URL-decoded before they
                // are stored.
                dynamic queryValue = query[queryParam].Value?.ToString();
                if (queryValue != null)
                {
                    queryValue = System.Net.WebUtility.UrlDecode(queryValue);
                }
                queryValues.Add(queryValue);
                queryParams.Add(string.Format("{0}{1}", queryParam.Substring(0, 1).ToUpper(), queryParam.Substring(1)));
            }
            return methodNamePrefix + string.Join("And", queryParams);
        }

        private string ResolveMethodInfo(dynamic query, ICollection<Type> queryTypes, ICollection<object> queryValues,
            out MethodInfo serviceMethodInfo, string methodNamePrefix)
        {
            string serviceMethodName = ParseQuery(query, queryTypes, queryValues, methodNamePrefix);
            Type entityServiceType = GetType();
            List<Type> serviceMethodSignature = new List<Type> { typeof(IUnitOfWork) };
            serviceMethodSignature.AddRange(queryTypes);
            // GetMethod on GetType() searches public instance and static methods of the runtime
            // subclass and needs an exact match of parameter types; a missing method leaves
            // serviceMethodInfo null.
            serviceMethodInfo = entityServiceType.GetMethod(serviceMethodName, serviceMethodSignature.ToArray());
            return serviceMethodName;
        }
    }
}
