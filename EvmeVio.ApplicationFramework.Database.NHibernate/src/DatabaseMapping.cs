/*
 * Fluent NHibernate class maps that also carry the IDatabaseMapping marker, so their concrete
 * subclasses are picked up by mapping discovery. The two-parameter variant maps the Id inherited
 * from GenericEntity<TId> as the identifier.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using FluentNHibernate.Conventions.Helpers;
using FluentNHibernate.Mapping;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public class DatabaseMapping<TEntity> : ClassMap<TEntity>, IDatabaseMapping
        where TEntity : Entity
    {
        public DatabaseMapping()
        {
        }
    }

    public class DatabaseMapping<TEntity, TId> : ClassMap<TEntity>, IDatabaseMapping
        where TEntity : GenericEntity<TId>
    {
        public DatabaseMapping()
        {
            // Builds the expression m => (object)m.Id at runtime, because Id() takes a lambda and
            // the property is declared on the generic base class.
            var propertyInfo = typeof(GenericEntity<TId>).GetProperty("Id", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            var parameter = Expression.Parameter(typeof(TEntity), "m");
            var body = Expression.Convert(Expression.Property(parameter, propertyInfo.GetGetMethod()), typeof(object));
            var callback = Expression.Lambda<Func<TEntity, object>>(body, parameter);

            Id(callback);
        }
    }
}
