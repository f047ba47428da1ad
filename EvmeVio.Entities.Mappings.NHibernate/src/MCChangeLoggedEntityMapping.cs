/*
 * Extends the soft-delete mapping with an indexed mapping of the InternalETag property, which
 * every mapping derived from this one inherits.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using EvmeVio.Entities;
using EvmeVio.BL.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;

namespace EvmeVio.Entities.Mappings.NHibernate
{
	/// <summary>
	/// Adds support for change logging
	/// </summary>
	public abstract class MCChangeLoggedEntityMapping<TEntity>:MCSoftDeletableEntityMapping<TEntity> where TEntity:MCChangeLoggedEntity
	{
		/// <summary>
		/// The base constructor runs first, and constructors of derived mappings run after this
		/// one.
		/// </summary>
		protected MCChangeLoggedEntityMapping()
		{
			// The lambda m => m.InternalETag is built by hand from the getter found by reflection,
			// with both public and non-public flags, so the property is mapped even when its
			// getter is not public.
			var p = Expression.Parameter(typeof(TEntity), "m");

			// For a TEntity named Order, the index is Order_internalETag. If the getter is not
			// found, building the expression throws and the mapping cannot be constructed.
			this.Map(Expression.Lambda<Func<TEntity, object>>(Expression.Property(p, typeof(MCChangeLoggedEntity).GetMethod("get_InternalETag", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)), p))
				.Length(40).Index(typeof (TEntity).Name + "_internalETag");
		}
	}
}
