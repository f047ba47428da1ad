/*
 * Defines a non-editable six-answer single-selection question that, like Fleischkonsum, sets both
 * the question text and a description before the question is shown. Every user-facing string is
 * fetched from GlobalizationManager with the runtime type as scope. The icon is the shared
 * singleselection image, and QuestionType returns the class registered under
 * diabetesrisiko.vollkornverzehr.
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
    public partial class Vollkornverzehr : SingleSelectionQuestion
    {


        protected override bool Editable
        {
            get { return false; }
        }
        public override Type QuestionType
        {
            get { return typeof(Vollkornverzehr); }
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
        /// Reads two keys for this type, question and description; the description is the extra
        /// field that single-text questions such as Kaffee leave unset.
        /// </summary>
        protected override void BeforeSetQuestion(CommonAnamnesis.Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
            q.Description = GlobalizationManager.Instance.GetUIString(this.GetType(), "description");
        }

        /// <summary>
        /// The integers fall by one along the list, from 5 for vollkornverzehr1 down to 0 for
        /// vollkornverzehr6, so the answer at zero-based index i carries 5 - i; for example, index
        /// 2 gives 3.
        /// </summary>
        protected override void CreateAnswers()
        {
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]{
                    new Answer("vollkornverzehr1","diabetes.vollkornverzehr" ,5 , GlobalizationManager.Instance.GetUIString(this.GetType(), "vollkornverzehr01")),
                    new Answer("vollkornverzehr2","diabetes.vollkornverzehr" ,4 , GlobalizationManager.Instance.GetUIString(this.GetType(), "vollkornverzehr02")),
                    new Answer("vollkornverzehr3","diabetes.vollkornverzehr" ,3 , GlobalizationManager.Instance.GetUIString(this.GetType(), "vollkornverzehr03")),
                    new Answer("vollkornverzehr4","diabetes.vollkornverzehr" ,2 , GlobalizationManager.Instance.GetUIString(this.GetType(), "vollkornverzehr04")),
                    new Answer("vollkornverzehr5","diabetes.vollkornverzehr" ,1 , GlobalizationManager.Instance.GetUIString(this.GetType(), "vollkornverzehr05")),
                    new Answer("vollkornverzehr6","diabetes.vollkornverzehr" ,0 , GlobalizationManager.Instance.GetUIString(this.GetType(), "vollkornverzehr06"))
                }
            };
        }
    }
}
