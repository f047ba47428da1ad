/*
 * Registers the NHibernate unit-of-work and repository factory implementations with Autofac.
 */
using Autofac;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Database.NHibernate;

namespace EvmeVio.ApplicationFramework.NHibernate
{
    public class ApplicationFrameworkWithNHibernateModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // SingleInstance: each resolve gets one shared instance per container.
            builder.RegisterType<UnitOfWorkFactory>().As<IUnitOfWorkFactory>().SingleInstance();
            builder.RegisterType<ActivatorRepositoryFactory>().As<IRepositoryFactory>().SingleInstance();
        }
    }
}
