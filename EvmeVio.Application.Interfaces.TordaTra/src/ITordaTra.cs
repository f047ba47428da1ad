namespace EvmeVio.Application.Interfaces.TordaTra
{
    /// <summary>
    /// Marks the TORDATRA interface; callers hold it as this type, it adds no members.
    /// </summary>
    public interface ITordaTra
    {
    }
}
