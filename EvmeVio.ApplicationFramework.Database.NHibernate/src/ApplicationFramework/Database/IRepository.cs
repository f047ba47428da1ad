namespace EvmeVio.ApplicationFramework.Database
{
    /// <summary>
    /// Marks the repositories a repository factory can hand out.
    /// </summary>
    public interface IRepository
    {
    }
}
