/*
 * Converts between DTOs and entities with AutoMapper, keeping one IMapper per source and
 * destination type pair in a static cache. Each Map call holds the cache lock while it looks up
 * the mapper, builds and stores a missing one, and runs the mapping. Building a mapper passes its
 * AutoMapper expression through every matching custom-map class found in the loaded assemblies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using com.evmevio.applicationframework.Extensions;
using log4net;

namespace com.evmevio.applicationframework.Mapping.DtoEntityMapping
{
	public class AutomapperDtoEntityMapper : IDtoEntityMapper
	{
		/// <summary>
		/// Static, so all instances share the cache; the Map methods lock it because Dictionary is
		/// not thread-safe and a duplicate Add would throw.
		/// </summary>
		private static readonly Dictionary<string, IMapper> Mappers = new Dictionary<string, IMapper>();
		
		public TEntity Map<TEntity>(IDto dto) where TEntity : IEntity
		{
			lock (Mappers)
			{
				// The key uses the DTO's runtime type and the requested entity type, so a DTO of
				// type X mapped to Y gives "X=>Y", and a DTO subclass gets its own mapper.
				return (GetMap(dto.GetType().FullName + "=>" + typeof(TEntity).FullName) ?? CreateDtoEntityMap<TEntity>(dto.GetType(), typeof(TEntity), dto.GetType().FullName + "=>" + typeof(TEntity).FullName)).Map<TEntity>(dto);
			}
		}
		
		public TDto Map<TDto>(IEntity entity) where TDto : IDto
		{
			lock (Mappers)
			{
				return (GetMap(entity.GetType().FullName + "=>" + typeof(TDto).FullName) ?? CreateEntityDtoMap<TDto>(entity.GetType(), typeof(TDto), entity.GetType().FullName + "=>" + typeof(TDto).FullName)).Map<TDto>(entity);
			}
		}
		
		private static IMapper GetMap(string key)
		{
			// Returns null on a miss, so the caller's ?? goes on to build and cache a new mapper.
			if (!Mappers.ContainsKey(key))
				return null;
			return Mappers[key];
		}
		
		private IMapper CreateEntityDtoMap<TDto>(Type entity, Type dto, string mapId) where TDto : IDto
		{
			LogManager.GetLogger(typeof(AutomapperDtoEntityMapper)).Info(String.Format("Creating entity  => dto map for {0}", mapId));
			IMapper mapper = new MapperConfiguration(cfg =>
				{
					// The member condition only checks that the source object is not null.
					ConfigureCustomEntityDtoMaps<TDto>(cfg.CreateMap(entity, dto)).ForAllMembers(opt => opt.Condition(src => (src != null)));
				}).CreateMapper();
			// Only reached after a cache miss under the lock, so the key is not already present.
			Mappers.Add(mapId, mapper);
			return mapper;
		}
		
		private IMappingExpression ConfigureCustomEntityDtoMaps<TDto>(IMappingExpression createMap) where TDto : IDto
		{
			// Each found type needs a parameterless constructor. Every custom map gets the
			// expression returned by the one before it, in discovery order. With none found, the
			// plain expression is returned.
			var types = AppDomain.CurrentDomain.GetLoadableTypes<ICustomEntityDtoMap<TDto>>().ToList();
			types.ForEach(map => LogManager.GetLogger(typeof(AutomapperDtoEntityMapper)).Debug(String.Format("Found custom map {0}", map.FullName)));
			var mapTypes = types.Select(mapType => (ICustomEntityDtoMap<TDto>) Activator.CreateInstance(mapType));
			return mapTypes.Aggregate(createMap, (current, map) => map.ConfigureEntityDtoMap(current));
		}
		
		private IMapper CreateDtoEntityMap<TEntity>(Type dto, Type entity, string mapId) where TEntity : IEntity
		{
			LogManager.GetLogger(typeof(AutomapperDtoEntityMapper)).Info(String.Format("Creating dto => entity map for {0}", mapId));
			IMapper mapper = new MapperConfiguration(cfg =>
				{
					ConfigureCustomDtoEntityMaps<TEntity>(cfg.CreateMap(dto, entity)).ForAllMembers(opt => opt.Condition(src => (src != null)));
				}).CreateMapper();
			Mappers.Add(mapId, mapper);
			return mapper;
		}
		
		private IMappingExpression ConfigureCustomDtoEntityMaps<TEntity>(IMappingExpression createMap) where TEntity : IEntity
		{
			// Same chaining as the entity-to-DTO path, but with ICustomDtoEntityMap
			// implementations for TEntity.
			var types = AppDomain.CurrentDomain.GetLoadableTypes<ICustomDtoEntityMap<TEntity>>().ToList();
			types.ForEach(map => LogManager.GetLogger(typeof(AutomapperDtoEntityMapper)).Debug(String.Format("Found custom map {0}", map.FullName)));
			var mapTypes = types.Select(mapType => (ICustomDtoEntityMap<TEntity>) Activator.CreateInstance(mapType));
			return mapTypes.Aggregate(createMap, (current, map) => map.ConfigureDtoEntityMap(current));
		}
	}
}
