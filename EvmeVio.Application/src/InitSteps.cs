namespace EvmeVio.Application
{
    /// <summary>
    /// Steps of the application start, handed to <see cref="IInitCallback.SetInitStep"/>. Step 3 is
    /// the one the splash screen treats as database maintenance (its progress bar then moves a
    /// pixel per call), so the steps named here leave it out.
    /// </summary>
    public static class InitSteps
    {
        public const int DatabaseConnectionCheck = 1;
        public const int StartWebservice = 2;
        public const int LoadModules = 4;
        public const int StartInterfaceServices = 5;
    }
}
