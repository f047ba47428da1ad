/*
 * Empty class with no members, so instances carry no data.
 */
namespace EvmeVio.Application.Modules {
    public class ModuleDescriptionStatisticStyleConfig {
    }
}
