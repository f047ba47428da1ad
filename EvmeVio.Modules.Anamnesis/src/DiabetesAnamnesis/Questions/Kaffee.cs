/*
 * Defines a non-editable three-answer single-selection question whose label, question text and
 * answer texts come from GlobalizationManager under the runtime type. It is shown with the shared
 * singleselection image, and QuestionType returns Kaffee, the type registered for
 * diabetesrisiko.kaffee.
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
    public partial class Kaffee : SingleSelectionQuestion
    {


        protected override bool Editable
        {
            get { return false; }
        }
        public override Type QuestionType
        {
            get { return typeof(Kaffee); }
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
        /// Unlike most of these questions, the integers fall along the list: kaffee1 carries 3,
        /// kaffee2 carries 2 and kaffee3 carries 0, so the first entry holds the largest value. All
        /// three answers share the group diabetes.kaffee.
        /// </summary>
        protected override void CreateAnswers()
        {
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]{
                    new Answer("kaffee1","diabetes.kaffee" ,3 , GlobalizationManager.Instance.GetUIString(this.GetType(), "kaffee01")),
                    new Answer("kaffee2","diabetes.kaffee" ,2 , GlobalizationManager.Instance.GetUIString(this.GetType(), "kaffee02")),
                    new Answer("kaffee3","diabetes.kaffee" ,0 , GlobalizationManager.Instance.GetUIString(this.GetType(), "kaffee03"))
                }
            };
        }
    }
}
