using Xunit;

namespace EvmeVio.Tests.LicenceService
{
    // The licence service tests share the machine's instance repository and the licence server
    // address, so they run one after another.
    [CollectionDefinition("LicenceService")]
    public class LicenceServiceCollection
    {
    }
}
