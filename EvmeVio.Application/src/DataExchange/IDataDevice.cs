namespace EvmeVio.Application.DataExchange
{
    /// <summary>
    /// A measuring device a module can ask the input process for by name
    /// (<c>IModuleInputProcessAccess.GetDataDevice</c>).
    /// </summary>
    public interface IDataDevice
    {
    }
}
