/*
 * Registers the AutoMapper merger and DTO mapper as IEntityMerger and IDtoEntityMapper. Instances
 * are per-dependency by default, but their map caches are static and shared.
 */
using Autofac;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.ApplicationFramework.Services;

namespace EvmeVio.ApplicationFramework.Automapper
{
    public class AutomapperModule: Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<AutomapperEntityMerger>().As<IEntityMerger>();
            builder.RegisterType<AutomapperDtoEntityMapper>().As<IDtoEntityMapper>();
        }
    }
}
