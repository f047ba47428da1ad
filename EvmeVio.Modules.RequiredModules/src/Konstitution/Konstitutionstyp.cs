namespace EvmeVio.Modules.RequiredModules.Konstitution
{
    /// <summary>
    /// Klassifizierung der Körperkonstitution
    /// </summary>
    public enum ConstitutionTypes
    {
        /// <summary>
        /// Normale Konstitution
        /// </summary>
        Normal,

        /// <summary>
        /// Leistungssportler
        /// </summary>
        Athlet,

        /// <summary>
        /// Rundliche, wohlgenährte Konstitution
        /// </summary>
        Adipose
    }

    /// <summary>
    /// Eine Funktions-Referenz auf einen Service, der die aktuelle Konstitution des Kunden berechnet
    /// </summary>
    public delegate ConstitutionTypes GetConstitutionTypeService();
}
