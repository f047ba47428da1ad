/*
 * Defines a non-editable five-answer single-selection question. Its display name, question text
 * and answer texts are read from GlobalizationManager with the runtime type as scope. The icon is
 * the shared singleselection image, and QuestionType returns Rauchen, the type registered under
 * diabetesrisiko.rauchen.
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
    public partial class Rauchen : SingleSelectionQuestion
    {


        protected override bool Editable
        {
            get { return false; }
        }
        public override Type QuestionType
        {
            get { return typeof(Rauchen);}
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
        /// Sets only q.Text, read from the question key.
        /// </summary>
        protected override void BeforeSetQuestion(CommonAnamnesis.Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        /// <summary>
        /// The five answers carry 0, 1, 5, 2 and 8 in list order, so the integers do not follow
        /// list position: rauchen3 holds 5 while rauchen4 holds 2. The text keys rauchen01 to
        /// rauchen05 pair with the ids rauchen1 to rauchen5.
        /// </summary>
        protected override void CreateAnswers()
        {
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]{
                    new Answer("rauchen1","diabetes.rauchen" ,0 , GlobalizationManager.Instance.GetUIString(this.GetType(), "rauchen01")),
                    new Answer("rauchen2","diabetes.rauchen" ,1 , GlobalizationManager.Instance.GetUIString(this.GetType(), "rauchen02")),
                    new Answer("rauchen3","diabetes.rauchen" ,5 , GlobalizationManager.Instance.GetUIString(this.GetType(), "rauchen03")),
                    new Answer("rauchen4","diabetes.rauchen" ,2 , GlobalizationManager.Instance.GetUIString(this.GetType(), "rauchen04")),
                    new Answer("rauchen5","diabetes.rauchen" ,8 , GlobalizationManager.Instance.GetUIString(this.GetType(), "rauchen05"))
                }
            };
        }
    }
}
