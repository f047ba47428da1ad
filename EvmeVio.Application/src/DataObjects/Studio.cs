namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// The studio a check runs in, handed to modules with the current customer, user and check.
    /// No module reads a member of it yet.
    /// </summary>
    public class Studio
    {
    }
}
