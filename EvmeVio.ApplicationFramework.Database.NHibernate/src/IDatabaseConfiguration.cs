/*
 * Contract for one database setup: Priority and Enabled drive selection, Expose adjusts the
 * NHibernate configuration and ConfigureDatabase supplies the connection.
 */
using FluentNHibernate.Cfg.Db;
using NHibernate.Cfg;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public interface IDatabaseConfiguration
    {
        int Priority { get; }
        bool Enabled { get; }

        void Expose(global::NHibernate.Cfg.Configuration configuration);

        IPersistenceConfigurer ConfigureDatabase();
    }
}
