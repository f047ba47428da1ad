using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Modules.Anamnesis.MedicalAnamnesis
{
    /// <summary>
    /// Daten-Modul der Medizinischen Anamnese
    /// </summary>
    [DataTable("MedicalAnamnesis")]
    public class ModuleData : CommonAnamnesis.ModuleData
    {
        /// <summary>
        /// Daten-Anlege-Code
        /// </summary>
        /// <returns></returns>
        internal override long GetActivationCode()
        {
            // Same activation code as the nutrition questionnaire's data module; both return 8482.
            return 8482;
        }

        /// <summary>
        /// Name des Sub-Tags der Anamnese als Node zum Importieren
        /// </summary>
        protected override string ImportNodeName
        {
            // Name of the XML node read during import; it must match the import files exactly.
            get { return "MedizinischeAnamnese"; }
        }
    }
}
