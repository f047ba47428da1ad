using Autofac;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Automapper;
using EvmeVio.ApplicationFramework.Configuration;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.ApplicationFramework.NHibernate;
using EvmeVio.BL.Repositories.NHibernate.BackOffice;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Components.Licensing.NHibernate;
using EvmeVio.Components.PrintService;
using EvmeVio.Entities.Mappings.Automapper.CMS;
using EvmeVio.Entities.Services.BackOffice;
using EvmeVio.Tests.ServerData;

namespace EvmeVio.Tests.ServerServices
{
    /// <summary>
    /// The server's container as its bootstrapper builds it (data layer, mapper, business layer),
    /// with the units of work of the shared SQLite database.
    /// </summary>
    internal static class ServerContainer
    {
        public static IContainer Build(SQLiteDatabase db)
        {
            // The business layer registers the [Injectable] classes of the loaded assemblies, the
            // mapper and the repository factory look for their types there too.
            _ = typeof(ArticleService).Assembly;
            _ = typeof(MCArticleEntityService).Assembly;
            _ = typeof(MCArticleRepository).Assembly;
            _ = typeof(AeMuscleToJointMapping).Assembly;
            _ = typeof(PrintServiceComponent).Assembly;
            _ = typeof(LicensingNHibernateComponent).Assembly;

            var builder = new ContainerBuilder();
            builder.UseNHibernateDatalayer();
            builder.UseAutomapper();
            builder.UseBusinessLayer();
            builder.RegisterInstance(db.Factory).As<IUnitOfWorkFactory>();
            var container = builder.Build();
            container.Resolve<IApplicationContext>().Settings = Options.Settings;
            return container;
        }
    }
}
