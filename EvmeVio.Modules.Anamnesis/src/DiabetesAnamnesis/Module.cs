/*
 * Plugs a questionnaire into the common anamnesis framework. Module derives from
 * CommonAnamnesis.Module and adds eight question types through the registration callback handed to
 * RegisterAdditionalServices. ModuleData derives from the common ModuleData and supplies this
 * questionnaire's table attribute, activation code and import behaviour.
 */
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Modules.Anamnesis.DiabetesAnamnesis.Questions;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;
using System.Xml;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.DiabetesAnamnesis
{
    public class Module : CommonAnamnesis.Module
    {
        /// <summary>
        /// All eight calls pass the same first argument, so the questions are filed under one group
        /// and told apart by their diabetesrisiko keys; each key is paired with the Type to create
        /// for it.
        /// </summary>
        protected override void RegisterAdditionalServices(RegisterQuestionType registerQuestionType)
        {
            registerQuestionType("Deutscher-Diabetes-Risiko-Test", "diabetesrisiko.bewegung", typeof(Bewegung));
            registerQuestionType("Deutscher-Diabetes-Risiko-Test","diabetesrisiko.bluthochdruck", typeof(Bluthochdruck));
            registerQuestionType("Deutscher-Diabetes-Risiko-Test", "diabetesrisiko.vollkornverzehr", typeof(Vollkornverzehr));
            registerQuestionType("Deutscher-Diabetes-Risiko-Test","diabetesrisiko.fleischkonsum", typeof(Fleischkonsum));
            registerQuestionType("Deutscher-Diabetes-Risiko-Test","diabetesrisiko.kaffee", typeof(Kaffee));
            registerQuestionType("Deutscher-Diabetes-Risiko-Test","diabetesrisiko.rauchen", typeof(Rauchen));
            registerQuestionType("Deutscher-Diabetes-Risiko-Test","diabetesrisiko.diabeteseltern", typeof(DiabetesEltern));
            registerQuestionType("Deutscher-Diabetes-Risiko-Test","diabetesrisiko.diabetesgeschwister", typeof(DiabetesGeschwister));
         
        }

    }

    [DataTable("DeutscherDiabetesRiskoTest")]
    public class ModuleData : EvmeVio.Modules.Anamnesis.CommonAnamnesis.ModuleData
    {
  
        /// <summary>
        /// Returns null, so no import node name is given for this questionnaire's data.
        /// </summary>
        protected override string ImportNodeName
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the constant 8448 with no computation, whatever the customer or check.
        /// </summary>
        internal override long GetActivationCode()
        {
            return 8448;
        }

        /// <summary>
        /// Returns null, so no data is produced from an older EvmeVio import for this
        /// questionnaire.
        /// </summary>
        protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
        {
            return null;
        }
    }
}
