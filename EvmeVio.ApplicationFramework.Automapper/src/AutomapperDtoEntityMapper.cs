/*
 * Converts between Dto and Entity objects with AutoMapper. One IMapper is built per pair of
 * runtime source type and target type on first use, then cached in a static dictionary shared by
 * every instance. Each Map call locks that dictionary, looks up the pair, and on a miss builds a
 * configuration from the base map plus any custom maps found in the app domain. Source members
 * whose value is null are not copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.ApplicationFramework.Extensions;

namespace EvmeVio.ApplicationFramework.Automapper
{
    public class AutomapperDtoEntityMapper : IDtoEntityMapper
    {
        /// <summary>
        /// Keys have the form "SourceFullName=&gt;TargetFullName". The dictionary is static, so all
        /// instances share it, and it is only read or written while locked in Map.
        /// </summary>
        private static Dictionary<string, IMapper> Mappers = new Dictionary<string, IMapper>();

        public TEntity Map<TEntity>(Dto dto) where TEntity : Entity
        {
            lock (Mappers)
            {
                // The key uses the runtime type of dto, not a declared base type, so each Dto
                // subclass gets its own cached map; for example, OrderDto mapped to Order gets the
                // key "Shop.OrderDto=>Shop.Order".
                var key = $"{dto.GetType().FullName}=>{typeof(TEntity).FullName}";
                return (GetMap(key) ?? CreateDtoEntityMap<TEntity>(dto.GetType(), typeof(TEntity), key)).Map<TEntity>(dto);
            }
        }

        public TDto Map<TDto>(Entity entity) where TDto : Dto
        {
            lock (Mappers)
            {
                string key = $"{entity.GetType().FullName}=>{typeof(TDto).FullName}";
                return (GetMap(key) ?? CreateEntityDtoMap<TDto>(entity.GetType(), typeof(TDto), key)).Map<TDto>(entity);
            }
        }

        /// <summary>
        /// Returns null on a miss so callers can fall back to creating the map with ??.
        /// </summary>
        private static IMapper GetMap(string key)
        {
            if (!Mappers.ContainsKey(key))
            {
                return null;
            }

            return Mappers[key];
        }

        private IMapper CreateEntityDtoMap<TDto>(Type entity, Type dto, string mapId) where TDto :Dto
        {
            log4net.LogManager.GetLogger(typeof(AutomapperDtoEntityMapper)).Info($"Creating entity  => dto map for {mapId}");

            var newMap = new MapperConfiguration(cfg =>
            {
                var map = ConfigureCustomEntityDtoMaps<TDto>(cfg.CreateMap(entity, dto));
                map.ForAllMembers(opts => opts.Condition((src, dest, srcMember) => srcMember != null));
            }).CreateMapper();
            // Add throws on a duplicate key; both callers hold the lock and have just seen a
            // GetMap miss, which keeps that from happening.
            Mappers.Add(mapId, newMap);
            return newMap;
        }

        private IMappingExpression ConfigureCustomEntityDtoMaps<TDto>(IMappingExpression createMap) where TDto : Dto
        {
            var types = AppDomain.CurrentDomain.GetLoadableTypes<ICustomEntityDtoMap<TDto>>().ToList();

            types.ForEach(map =>
            {
                log4net.LogManager.GetLogger(typeof(AutomapperDtoEntityMapper)).Debug($"Found custom map {map.FullName}");

            });

            // Each custom map is created through its parameterless constructor and is given the
            // expression returned by the one before it, in discovery order. With no custom maps,
            // the base expression comes back unchanged.
            return types
                .Select(mapType => (ICustomEntityDtoMap<TDto>)Activator.CreateInstance(mapType))
                .Aggregate(createMap, (current, map) => map.ConfigureEntityDtoMap(current));
        }

        private IMapper CreateDtoEntityMap<TEntity>(Type dto, Type entity, string mapId) where TEntity: Entity
        {
            log4net.LogManager.GetLogger(typeof(AutomapperDtoEntityMapper)).Info($"Creating dto => entity map for {mapId}");

            var newMap = new MapperConfiguration(cfg =>
            {
                var map = ConfigureCustomDtoEntityMaps<TEntity>(cfg.CreateMap(dto, entity));
                map.ForAllMembers(opts => opts.Condition((src, dest, srcMember) => srcMember != null));
            }).CreateMapper();
            Mappers.Add(mapId, newMap);
            return newMap;
        }

        private IMappingExpression ConfigureCustomDtoEntityMaps<TEntity>(IMappingExpression createMap) where TEntity : Entity
        {
            var types = AppDomain.CurrentDomain.GetLoadableTypes<ICustomDtoEntityMap<TEntity>>().ToList();

            types.ForEach(map =>
            {
                log4net.LogManager.GetLogger(typeof(AutomapperDtoEntityMapper)).Debug($"Found custom map {map.FullName}");

            });

            return types
                .Select(mapType => (ICustomDtoEntityMap<TEntity>)Activator.CreateInstance(mapType))
                .Aggregate(createMap, (current, map) => map.ConfigureDtoEntityMap(current));
        }
    }
}
