namespace EvmeVio.Modules.OptionalModules.KleinesBlutbild
{
    /// <summary>
    /// Units the small blood count is entered in (ModuleData.CurrentUnit): the German standard units (mg/dl, g/dl;
    /// a new record's default 1) or the SI base units the second unit switch chooses.
    /// </summary>
    public enum UnitConfiguration
    {
        GermanStandard = 1,
        SIBase = 2
    }
}
