using FluentNHibernate.Cfg.Db;

namespace com.evmevio.applicationframework.Database
{
    /// <summary>
    /// One candidate database setup. The unit of work factory takes the enabled one with the
    /// highest Priority.
    /// </summary>
    public interface IDatabaseConfiguration
    {
        int Priority { get; }

        bool Enabled { get; }

        IPersistenceConfigurer ConfigureDatabase(IApplicationContext context);

        void Expose(IApplicationContext context, NHibernate.Cfg.Configuration configuration);
    }
}
