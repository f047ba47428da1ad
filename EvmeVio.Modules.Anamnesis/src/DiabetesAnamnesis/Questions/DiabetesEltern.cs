/*
 * Defines a non-editable single-selection question with three answers, all labelled through
 * GlobalizationManager using the runtime type as the lookup scope and shown with the shared
 * singleselection image. QuestionType returns the class itself, matching the type registered for
 * diabetesrisiko.diabeteseltern.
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
    public partial class DiabetesEltern : SingleSelectionQuestion
    {


        protected override bool Editable
        {
            get { return false; }
        }
        public override Type QuestionType
        {
            get { return typeof(DiabetesEltern); }
        }

        /// <summary>
        /// GetType() is used rather than a fixed type, so a subclass would resolve the display,
        /// question and answer keys under its own type.
        /// </summary>
        public override string DisplayName
        {
            get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "display"); }
        }

        public override Image DisplayImage
        {
            get { return global::EvmeVio.Modules.Anamnesis.Properties.Resources.singleselection; }
        }

        protected override void BeforeSetQuestion(CommonAnamnesis.Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        /// <summary>
        /// Builds three answers in the group diabetes.diabeteseltern that carry 0, 6 and 11 in list
        /// order; for example, picking diabeteseltern3 yields the Answer whose integer is 11.
        /// </summary>
        protected override void CreateAnswers()
        {
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]{
                    new Answer("diabeteseltern1","diabetes.diabeteseltern" ,0 , GlobalizationManager.Instance.GetUIString(this.GetType(), "diabeteseltern01")),
                    new Answer("diabeteseltern2","diabetes.diabeteseltern" ,6 , GlobalizationManager.Instance.GetUIString(this.GetType(), "diabeteseltern02")),
                    new Answer("diabeteseltern3","diabetes.diabeteseltern" ,11 , GlobalizationManager.Instance.GetUIString(this.GetType(), "diabeteseltern03"))
                }
            };
        }
    }
}
