namespace EvmeVio.Modules.RequiredModules.Trainingsziele
{
    /// <summary>
    /// DataObject zu den Daten der Trainingszielerfassung
    /// </summary>
    public class TrainingszielDaten
    {
        /// <summary>
        /// Only this assembly can create instances; the values are built by the Trainingsziele
        /// module.
        /// </summary>
        internal TrainingszielDaten(string primaryId, string primary, string secundary)
        {
            Primary = primary;
            PrimaryId = primaryId;
            Secundary = secundary;
        }

        /// <summary>
        /// Textual presentation of primary entries
        /// </summary>
        public string Primary { get; }

        /// <summary>
        /// Textual presentation of secondary entries
        /// </summary>
        public string Secundary { get; }

        /// <summary>
        /// Id of primary entry
        /// </summary>
        public string PrimaryId { get; }
    }
}
