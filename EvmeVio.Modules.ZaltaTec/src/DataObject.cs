namespace EvmeVio.Modules.ZaltaTec
{
    /// <summary>
    /// Any method with this signature can be assigned as the data service.
    /// </summary>
    public delegate ZaltaTecResult ZaltaTecDataService(string customerId);
}
