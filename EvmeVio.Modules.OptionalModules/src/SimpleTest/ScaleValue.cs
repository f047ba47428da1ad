namespace EvmeVio.Modules.OptionalModules.SimpleTest
{
    /// <summary>
    /// Rating of a simple test value against the configured range: below the minimum, within it, above the maximum
    /// (the block of the three-part scale it is shown on).
    /// </summary>
    public enum ScaleValue
    {
        Lower,
        Middle,
        Upper
    }
}
