/*
 * Plugs the WAI anamnesis into the shared anamnesis framework. ModuleData ties this module's
 * stored data to the WAIAnamnese table and gives it a fixed activation code. Module hands the base
 * class the question controls this module offers. Both classes only override hooks of their
 * CommonAnamnesis base classes, and those base classes decide when the hooks run.
 */
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;

namespace EvmeVio.Modules.Anamnesis.WAIAnamnesis
{
    /// <summary>
    /// Keeps all storage behaviour of the common module data; only the table name, the activation
    /// code and the import node name are set here.
    /// </summary>
    [Application.Database.Attributes.DataTable("WAIAnamnese")]
    public class ModuleData : CommonAnamnesis.ModuleData
    {
        /// <summary>
        /// Hard-coded and independent of instance state, so every ModuleData instance reports the
        /// same code.
        /// </summary>
        internal override long GetActivationCode()
        {
            return 8480;
        }

        /// <summary>
        /// Returns an empty string; nothing is computed or looked up.
        /// </summary>
        protected override string ImportNodeName
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Stellt den WAIAnamnese Moduleinstieg dar.
    /// </summary>
    public class Module : CommonAnamnesis.Module
    {
        /// <summary>
        /// Calls the delegate supplied by the base once per question control, eleven times in all.
        /// Each call passes the group name WAI, a key beginning with wai. and the control type.
        /// Adding a question to this module means adding one more call with a key not used yet.
        /// </summary>
        protected override void RegisterAdditionalServices(RegisterQuestionType registerQuestionType)
        {
            registerQuestionType(
                "WAI", "wai.taetigkeit",
                typeof(Questions.Taetigkeitstyp));
            registerQuestionType(
                "WAI", "wai.einstufungDerArbeitsfaehigkeit",
                typeof(Questions.EinstufungDerArbeitsfaehigkeit));
            registerQuestionType(
                "WAI", "wai.arbeitsanforderungenPhysisch",
                typeof(Questions.ArbeitsanforderungenPhysisch));
            registerQuestionType(
                "WAI", "wai.arbeitsanforderungenPsychisch",
                typeof(Questions.ArbeitsanforderungenPsychisch));
            registerQuestionType(
                "WAI", "wai.krankheiten",
                typeof(Questions.Krankheiten));
            registerQuestionType(
                "WAI", "wai.beeintraechtigung",
                typeof(Questions.Beeintraechtigung));
            registerQuestionType(
                "WAI", "wai.krankenstand",
                typeof(Questions.Krankenstand));
            registerQuestionType(
                "WAI", "wai.arbeitsfaehigkeitInZweiJahren",
                typeof(Questions.ArbeitsfaehigkeitInZweiJahren));
            registerQuestionType(
                "WAI", "wai.psychischeLeistungsreservenFreude",
                typeof(Questions.PsychischeLeistungsreservenFreude));
            registerQuestionType(
                "WAI", "wai.psychischeLeistungsreservenAktivitaet",
                typeof(Questions.PsychischeLeistungsreservenAktivitaet));
            registerQuestionType(
                "WAI", "wai.psychischeLeistungsreservenZukunft",
                typeof(Questions.PsychischeLeistungsreservenZukunft));
        }
    }
}
