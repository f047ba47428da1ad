using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.Anamnesis.LifestyleAnamnese
{
    /// <summary>
    /// Daten-Modul der Ernährungsanamnese
    /// </summary>
    [DataTable("Ernährungsanamnese")]
    public class ModuleData : CommonAnamnesis.ModuleData
    {
        /// <summary>
        /// Daten-Anlege-Code
        /// </summary>
        /// <returns></returns>
        internal override long GetActivationCode()
        {
            // Same activation code as the medical questionnaire's data module.
            return 8482;
        }

        /// <summary>
        /// Name des Sub-Tags der Anamnese als Node zum Importieren
        /// </summary>
        protected override string ImportNodeName
        {
            // Import node name uses "ae" instead of the umlaut, unlike the table name
            // "Ernährungsanamnese".
            get { return "Ernaehrungsanamnese"; }
        }
    }
}
