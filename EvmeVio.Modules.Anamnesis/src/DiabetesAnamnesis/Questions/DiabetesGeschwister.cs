/*
 * Defines a non-editable single-selection question with two answers, built the same way as
 * DiabetesEltern. Localized strings are read from GlobalizationManager with this type as scope,
 * the icon is the shared singleselection resource, and QuestionType returns the class registered
 * under diabetesrisiko.diabetesgeschwister.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.Anamnesis.DiabetesAnamnesis.Questions
{
    public partial class DiabetesGeschwister : SingleSelectionQuestion
    {


        protected override bool Editable
        {
            get { return false; }
        }
        public override  Type QuestionType
        {
            get { return typeof(DiabetesGeschwister); }
        }

        public override string DisplayName
        {
            get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "display"); }
        }

        public override Image DisplayImage
        {
            get { return global::EvmeVio.Modules.Anamnesis.Properties.Resources.singleselection; }
        }

        /// <summary>
        /// Only the question text is set here; q.Description is not touched by this override.
        /// </summary>
        protected override void BeforeSetQuestion(CommonAnamnesis.Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        /// <summary>
        /// Each call assigns a new two-item list: diabetesgeschwister1 with 0 and
        /// diabetesgeschwister2 with 6, both in the group diabetes.diabetesgeschwister.
        /// </summary>
        protected override void CreateAnswers()
        {
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]{
                    new Answer("diabetesgeschwister1","diabetes.diabetesgeschwister" ,0 , GlobalizationManager.Instance.GetUIString(this.GetType(), "diabetesgeschwister01")),
                    new Answer("diabetesgeschwister2","diabetes.diabetesgeschwister" ,6 , GlobalizationManager.Instance.GetUIString(this.GetType(), "diabetesgeschwister02"))                }
            };
        }
    }
}
