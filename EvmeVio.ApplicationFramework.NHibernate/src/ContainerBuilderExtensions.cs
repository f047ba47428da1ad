/*
 * Extension method letting a ContainerBuilder register the NHibernate data layer module in one
 * call.
 */
using Autofac;

namespace EvmeVio.ApplicationFramework.NHibernate
{
    public static class ContainerBuilderExtensions
    {
        public static void UseNHibernateDatalayer(this ContainerBuilder builder)
        {
            builder.RegisterModule<ApplicationFrameworkWithNHibernateModule>();
        }
    }
}
