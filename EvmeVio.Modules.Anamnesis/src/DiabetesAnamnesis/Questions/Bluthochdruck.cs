/*
 * Defines a two-answer single-selection question. The overrides make it non-editable, report its
 * own type, fetch its label, question text and answer texts from GlobalizationManager keyed by the
 * runtime type, and use the shared singleselection image. CreateAnswers builds both answers under
 * the one group string diabetes.bluthochdruck.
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
    public partial class Bluthochdruck : SingleSelectionQuestion
    {


        protected override bool Editable
        {
            get { return false; }
        }
        public override Type QuestionType
        {
            get { return typeof(Bluthochdruck); }
        }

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
        /// Replaces AnswerDefinitions with a fresh two-entry list on every call. The first answer
        /// carries the integer 0 and the second carries 5, each with its own id and a text read
        /// under the keys bluthochdruck01 and bluthochdruck02.
        /// </summary>
        protected override void CreateAnswers()
        {
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]{
                    new Answer("bluthochdruck1","diabetes.bluthochdruck" ,0 , GlobalizationManager.Instance.GetUIString(this.GetType(), "bluthochdruck01")),
                    new Answer("bluthochdruck2","diabetes.bluthochdruck" ,5 , GlobalizationManager.Instance.GetUIString(this.GetType(), "bluthochdruck02"))
                }
            };
        }
    }
}
