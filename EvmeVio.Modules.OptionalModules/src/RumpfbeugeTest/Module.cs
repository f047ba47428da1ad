namespace EvmeVio.Modules.OptionalModules.RumpfbeugeTest
{
    using Application.Modules;
    using OptionalModules.SimpleTest;
    using RequiredModules.SimpleTestModuleBase;

    /// <summary>
    /// Module, das den Winkel beim Rumpfbeugest ermittelt.
    /// </summary>
    public class Module : SimpleTestModule
    {
    }
}
