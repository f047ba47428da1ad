namespace EvmeVio.Modules.RequiredModules.Ruhepuls
{
    /// <summary>
    /// Service-Funktion des Ruhepuls
    /// </summary>
    public delegate double GetRuhepulsDelegate(string customerId);
}
