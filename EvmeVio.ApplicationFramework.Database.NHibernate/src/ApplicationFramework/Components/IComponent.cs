namespace EvmeVio.ApplicationFramework.Components
{
    /// <summary>
    /// A part of the application that is started with the application context.
    /// </summary>
    public interface IComponent
    {
        string DisplayName { get; }

        void Start(IApplicationContext context);
    }
}
