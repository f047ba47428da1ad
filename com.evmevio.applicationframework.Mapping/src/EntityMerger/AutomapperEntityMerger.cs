using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using com.evmevio.applicationframework.Extensions;
using log4net;

namespace com.evmevio.applicationframework.Mapping.EntityMerger
{
	public class AutomapperEntityMerger : IEntityMerger
	{
		/// <summary>
		/// Keyed by entity FullName only, separate from the dto mapper cache.
		/// </summary>
		private static readonly Dictionary<string, IMapper> Mappers = new Dictionary<string, IMapper>();
		
		/// <summary>
		/// Map a complete new entity over an existing one. Map can be resolved by the classname. Update will work
		/// for every class with a new instance of that class.
		/// </summary>
		/// <typeparam name="TEntity">Type of the entity</typeparam>
		/// <typeparam name="TId">Type of the id of the provided entity</typeparam>
		/// <param name="oldEntity">Persisted entity to update</param>
		/// <param name="newEntity">Provided (new) entity from a webservice, etc.</param>
		/// <returns>The updated entity</returns>
		public TEntity MergeEntities<TEntity, TId>(TEntity oldEntity, TEntity newEntity) where TEntity : Entity<TId>
		{
			lock (Mappers)
			{
				// Maps newEntity onto the existing oldEntity instance, so the returned object is
				// oldEntity; members that are null in newEntity keep their stored values.
				return (GetMap(typeof(TEntity)) ?? CreateMapper<TEntity, TId>()).Map<TEntity, TEntity>(newEntity, oldEntity);
			}
		}
		
		internal static IMapper GetMap(Type type)
		{
			if (!Mappers.ContainsKey(type.FullName))
				return null;
			return Mappers[type.FullName];
		}
		
		internal static IMapper CreateMapper<TEntity, TId>() where TEntity : Entity<TId>
		{
			LogManager.GetLogger(typeof(AutomapperEntityMerger)).Info(String.Format("Creating entity map for type {0}", typeof(TEntity).FullName));
			var type = typeof(TEntity);
			IMapper mapper = new MapperConfiguration(cfg =>
				{
					// Same-type map with a null condition on every member: only non-null values
					// from the new entity are copied.
					ConfigureCustomMaps<TEntity, TId>(cfg.CreateMap(type, type)).ForAllMembers(opt => opt.Condition((src, dest, srcMember) => (srcMember != null)));
				}).CreateMapper();
			// Callers must hold the lock on Mappers; a second Add for the same type throws.
			Mappers.Add(type.FullName, mapper);
			return mapper;
		}
		
		private static IMappingExpression ConfigureCustomMaps<TEntity, TId>(IMappingExpression createMap) where TEntity : Entity<TId>
		{
			var types = AppDomain.CurrentDomain.GetLoadableTypes<ICustomEntityMap<TEntity, TId>>().ToList();
			types.ForEach(map => LogManager.GetLogger(typeof(AutomapperEntityMerger)).Debug(String.Format("Found custom map {0}", map.FullName)));
			var mapTypes = types.Select(mapType => (ICustomEntityMap<TEntity, TId>) Activator.CreateInstance(mapType));
			return mapTypes.Aggregate(createMap, (current, map) => map.ConfigureMap(current));
		}
	}
}
