// Stand-in for Nancy (not served): process-wide switches.
namespace Nancy
{
    public static class StaticConfiguration
    {
        /// <summary>
        /// When false, an unhandled route exception is answered with its details.
        /// </summary>
        public static bool DisableErrorTraces { get; set; } = true;
    }
}
