/*
 * Lets a container builder opt into the AutoMapper implementations by registering
 * AutomapperModule.
 */
using Autofac;

namespace EvmeVio.ApplicationFramework.Automapper
{
    public static class ContainerBuilderExtensions
    {
        public static void UseAutomapper(this ContainerBuilder builder)
        {
            builder.RegisterModule<AutomapperModule>();
        }
    }
}
