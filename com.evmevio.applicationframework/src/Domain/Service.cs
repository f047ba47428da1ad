/*
 * Empty base class for services that carries the Injectable attribute and implements IService.
 */
namespace com.evmevio.applicationframework.Domain
{
    [Injectable]
    public class Service : IService
    {
    }
}
