/*
 * Defines an empty class with no fields, properties or methods.
 */
namespace EvmeVio.Application.Interfaces.TordaTra
{
    public class InternalConfiguration
    {
    }
}
