namespace EvmeVio.Application.Interfaces.DravoNo
{
    /// <summary>
    /// Receives a BackScan measurement. The interface starts no BackScan measurement yet, so
    /// nothing is called on it.
    /// </summary>
    public interface IBackScanListener
    {
    }
}
