/*
 * Gives a generic DTO-level API over an entity service: entities are read, created, updated and
 * deleted through the entity service, with DTO and entity converted both ways by the mapper. Query
 * lookups are resolved by reflection. The query's keys become a method name such as
 * GetByNameAndCity, and its decoded values become the arguments. That method is looked up on the
 * concrete subclass and called with the unit of work first. Subclasses add those GetBy/GetCountBy
 * methods and may override ProcessResultItem or the fallbacks, which run when no matching method
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using log4net;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Entities;
using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.BL.Services{
    public abstract class ApiService<TDto, TEntity, TEntityService> : Service, IApiService<TDto>
        where TDto : MCDto
        where TEntity : MCEntity
        where TEntityService : IMCEntityService<TEntity>{
        protected ApiService(TEntityService entityService, IDtoEntityMapper mapper){
            EntityService = entityService;
            Mapper = mapper;
            // GetType() names the logger after the concrete subclass, not this base class.
            Logger = LogManager.GetLogger(GetType());
        }

        protected TEntityService EntityService { get; }
        protected IDtoEntityMapper Mapper { get; }
        protected ILog Logger { get; }

        public virtual IEnumerable<TDto> GetAll(IUnitOfWork unitOfWork){
            Logger.Debug($"Calling GetAll({typeof (TDto).FullName})");
            // Each entity is mapped, then passed through ProcessResultItem. ToList runs the whole
            // chain here, before the caller gets the list.
            return EntityService
                .GetAll(unitOfWork)
                .Select(Map)
                .Select(dto => ProcessResultItem(unitOfWork, dto)).ToList();
        }

        public int GetCountAll(IUnitOfWork unitOfWork){
            Logger.Debug($"Calling GetAllCount({typeof (TDto).FullName})");
            return EntityService.GetAll(unitOfWork).Count();
        }

        public virtual IEnumerable<TDto> GetByQuery(IUnitOfWork unitOfWork, dynamic query){
            Logger.Debug($"Calling GetByQuery({typeof (TDto).FullName})");
            // GetQueryResult already substitutes the fallback when no method matches, so fallback
            // results also go through ProcessResultItem. The ?? branch only applies when the
            // resolved method itself returns null.
            return ((IEnumerable<TDto>) GetQueryResult(unitOfWork, query))?.Select(dto => ProcessResultItem(unitOfWork, dto)).ToList() ??
                   GetByQueryFallback(unitOfWork, query);
        }

        protected IEnumerable<TDto> GetQueryResult(IUnitOfWork unitOfWork, dynamic query){
            var queryTypes = new List<Type>();
            var queryValues = new List<object>();
            MethodInfo serviceMethodInfo;
            // For a query with keys name and city and prefix GetBy, this yields GetByNameAndCity,
            // and queryValues holds the URL-decoded value of each key.
            var methodName = ResolveMethodInfo(query, queryTypes, queryValues, out serviceMethodInfo, "GetBy");

            Logger.Debug($"Try resolving method {methodName}...");

            // If no method found, look for alternative
            if (serviceMethodInfo == null || serviceMethodInfo.IsAbstract || serviceMethodInfo.ReturnType != typeof (IEnumerable<TDto>)){
                Logger.Warn("Cannot resolve query in service: " + methodName);
                return GetByQueryFallback(unitOfWork, query);
            }

            Logger.Debug($"{serviceMethodInfo} found in {GetType().FullName}");

            // The unit of work is always the first argument, matching the parameter list built in
            // ResolveMethodInfo.
            var serviceMethodParameters = new List<dynamic>{unitOfWork};
            serviceMethodParameters.AddRange(queryValues);

            Logger.Debug(
                $"Calling {GetType().FullName}.{methodName}({string.Join(", ", serviceMethodParameters.Select(o => "\"" + o.ToString() + "\""))})");

            // Reflection wraps any exception thrown by the invoked method in a
            // TargetInvocationException.
            return (IEnumerable<TDto>) serviceMethodInfo.Invoke(this, serviceMethodParameters.ToArray());
        }

        protected virtual TDto ProcessResultItem(IUnitOfWork unitOfWork, TDto result){
            return result;
        }

        public int GetCountByQuery(IUnitOfWork unitOfWork, dynamic query){
            var queryTypes = new List<Type>();
            var queryValues = new List<object>();
            MethodInfo serviceMethodInfo;
            var methodName = ResolveMethodInfo(query, queryTypes, queryValues, out serviceMethodInfo, "GetCountBy");

            Logger.Debug($"Try resolving method {methodName}...");

            // If no method found, look for alternative
            if (serviceMethodInfo == null || serviceMethodInfo.IsAbstract || serviceMethodInfo.ReturnType != typeof (int)){
                return GetCountByQueryFallback(unitOfWork, query);
            }

            Logger.Debug($"{serviceMethodInfo} found in {GetType().FullName}");

            var serviceMethodParameters = new List<dynamic>{unitOfWork};
            serviceMethodParameters.AddRange(queryValues);

            Logger.Debug(
                $"Calling {GetType().FullName}.{methodName}({string.Join(", ", serviceMethodParameters.Select(o => "\"" + o.ToString() + "\""))})");

            return (int) serviceMethodInfo.Invoke(this, serviceMethodParameters.ToArray());
        }

        public virtual TDto GetById(IUnitOfWork unitOfWork, string id){
            Logger.Debug($"Calling GetById({typeof (TDto).FullName}:{id})");
            var entity = EntityService.GetByDomainId(unitOfWork, id);
            // An unknown domain id gives null rather than an exception.
            return entity != null ? ProcessResultItem(unitOfWork, Map(entity)) : null;
        }

        public virtual TDto Update(IUnitOfWork unitOfWork, string id, TDto dto){
            Logger.Debug($"Calling Update({dto})");

            var entity = Mapper.Map<TEntity>(dto);
            // An Id of 0 means the DTO carried no database key, so it is taken from the stored
            // entity with this domain id. If no such entity exists, an exception is thrown.
            if (entity.Id == 0){
                var dbEntity = EntityService.GetByDomainId(unitOfWork, id);
                if (dbEntity == null)
                    throw new Exception($"Not found: {typeof (TEntity).Name}:{id}");
                entity.Id = dbEntity.Id;
            }

            // A non-zero mapped Id is used as it is, and the id argument is then ignored.
            var entityResult = EntityService.Update(unitOfWork, entity.Id, entity);
            return Mapper.Map<TDto>(entityResult);
        }

        public virtual TDto Create(IUnitOfWork unitOfWork, TDto dto){
            Logger.Debug($"Calling GetByQuery({dto})");

            var entity = Mapper.Map<TEntity>(dto);

            var entityResult = EntityService.Create(unitOfWork, entity);
            return Mapper.Map<TDto>(entityResult);
        }

        public virtual void Delete(IUnitOfWork unitOfWork, string id){
            Logger.Debug($"Calling GetByQuery({typeof (TDto).FullName}:{id})");
            // Deleting an unknown domain id is silently a no-op.
            var entity = EntityService.GetByDomainId(unitOfWork, id);
            if (entity == null)
                return;
            EntityService.Delete(unitOfWork, entity);
        }

        public virtual void Delete(IUnitOfWork unitOfWork, TDto dto){
            Logger.Debug($"Calling GetByQuery({dto})");
            // Deletes the entity mapped straight from the DTO, without first loading it by domain
            // id.
            var entity = Mapper.Map<TEntity>(dto);
            EntityService.Delete(unitOfWork, entity);
        }

        private string ResolveMethodInfo(dynamic query, ICollection<Type> queryTypes, ICollection<object> queryValues, out MethodInfo serviceMethodInfo,
                                         string methodNamePrefix){
            // The parameter types come from the query keys, one per key and in key order,
            // following the unit of work.
            string methodName = ParseQuery(query, queryTypes, queryValues, methodNamePrefix);
            var serviceType = GetType();
            var serviceMethodTypes = new List<Type>{typeof (IUnitOfWork)};
            serviceMethodTypes.AddRange(queryTypes);
            // GetMethod searches public methods only, so query handlers in subclasses must be
            // public.
            serviceMethodInfo = serviceType.GetMethod(methodName, serviceMethodTypes.ToArray());
            // GetMethod also takes parameters the types convert to, such as the dynamic query of
            // GetByQuery/GetCountByQuery themselves.
            if (serviceMethodInfo != null && !serviceMethodInfo.GetParameters().Select(p => p.ParameterType).SequenceEqual(serviceMethodTypes))
                serviceMethodInfo = null;
            return methodName;
        }

        protected virtual IEnumerable<TDto> GetByQueryFallback(IUnitOfWork unitOfWork, dynamic query){
            return new List<TDto>();
        }

        protected virtual int GetCountByQueryFallback(IUnitOfWork unitOfWork, dynamic query){
            return 0;
        }

        protected static string ParseQuery(dynamic query, ICollection<Type> queryTypes, ICollection<object> queryValues, string methodNamePrefix){
            var queryParts = new List<string>();

            // The order of query.Keys decides both the method name and the argument order. For
            // example, keys city then name give GetByCityAndName.
            foreach (dynamic key in query.Keys){
                queryTypes.Add(key.GetType());
                // Missing values stay null, and URL decoding turns an encoded space such as a%20b
                // into a b.
                dynamic value = query[key].Value?.ToString();
                if (value != null)
                    value = WebUtility.UrlDecode(value);
                queryValues.Add(value);

                // Only the first character of each key is upper-cased and the rest is kept. For
                // example, userId becomes UserId.
                queryParts.Add($"{key.Substring(0, 1).ToUpper()}{key.Substring(1)}");
            }

            return methodNamePrefix + string.Join("And", queryParts);
        }

        /// <summary>
        /// Used as a method group in GetAll's Select.
        /// </summary>
        private TDto Map(TEntity entity){
            return Mapper.Map<TDto>(entity);
        }
    }
}
