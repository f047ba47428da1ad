/*
 * Merges two instances of the same entity type by copying newEntity's non-null members onto
 * oldEntity with AutoMapper. One type-to-itself IMapper per entity type is built on first use,
 * with any custom maps applied, and cached in a static dictionary keyed by the type's full name.
 * Lookup, creation and mapping all run under a lock on that dictionary.
 */
using Autofac;
using AutoMapper;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.ApplicationFramework.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.ApplicationFramework.Automapper
{
    public class AutomapperEntityMerger : IEntityMerger
    {
        private static Dictionary<string, IMapper> Mappers = new Dictionary<string, IMapper>();
      
        public TEntity MergeEntities<TEntity, TId>(TEntity oldEntity, TEntity newEntity) where TEntity : GenericEntity<TId>
        {
            lock (Mappers)
            {
                // Map with a destination fills oldEntity in place and returns it; members that are
                // null in newEntity leave oldEntity's values untouched.
                return (GetMap(typeof(TEntity)) ?? CreateMapper<TEntity, TId>()).Map<TEntity, TEntity>(newEntity, oldEntity);
            }
        }

        internal static IMapper GetMap(Type type)
        {
            if (!Mappers.ContainsKey(type.FullName))
            {
                return null;
            }

            return Mappers[type.FullName];
        }

        /// <summary>
        /// Expects the caller to hold the lock on Mappers and to have just seen a GetMap miss,
        /// since Add throws when the type is already cached.
        /// </summary>
        internal static IMapper CreateMapper<TEntity, TId>()
            where TEntity : GenericEntity<TId>
        {
            log4net.LogManager.GetLogger(typeof(AutomapperEntityMerger)).Info($"Creating entity map for type {typeof(TEntity).FullName}");
            var type = typeof(TEntity);
            var newMap = new MapperConfiguration(cfg =>
            {
                var map = ConfigureCustomMaps<TEntity, TId>(cfg.CreateMap(type, type));
                map.ForAllMembers(opts => opts.Condition((src, dest, srcMember) => srcMember != null));
            }).CreateMapper();
            Mappers.Add(type.FullName, newMap);
            return newMap;
        }

        private static IMappingExpression ConfigureCustomMaps<TEntity, TId>(IMappingExpression createMap)  where TEntity : GenericEntity<TId>
        {
            var types = AppDomain.CurrentDomain.GetLoadableTypes<ICustomEntityMap<TEntity, TId>>().ToList();

            types.ForEach(map =>
            {
                log4net.LogManager.GetLogger(typeof(AutomapperEntityMerger)).Debug($"Found custom map {map.FullName}");

            });

            // Custom maps chain in discovery order, each receiving the previous one's result.
            return types
                .Select(mapType => (ICustomEntityMap<TEntity, TId>)Activator.CreateInstance(mapType))
                .Aggregate(createMap, (current, map) => map.ConfigureMap(current));
        }
    }
}
