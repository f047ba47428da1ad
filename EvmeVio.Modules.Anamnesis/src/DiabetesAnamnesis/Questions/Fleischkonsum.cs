/*
 * Defines a non-editable six-answer single-selection question. Before the question is set, it
 * fills in both the text and a description from GlobalizationManager. CreateAnswers then lists six
 * answers in one group with rising integers. Labels come from resource keys scoped to the runtime
 * type, and the icon is the shared singleselection image.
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
    public partial class Fleischkonsum : SingleSelectionQuestion
    {


        protected override bool Editable
        {
            get { return false; }
        }
        public override Type QuestionType
        {
            get { return typeof(Fleischkonsum); }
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
        /// Unlike Bluthochdruck, Kaffee and the other single-text questions here, this override
        /// also assigns q.Description, so a description key is read for this type along with the
        /// question key.
        /// </summary>
        protected override void BeforeSetQuestion(CommonAnamnesis.Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
            q.Description = GlobalizationManager.Instance.GetUIString(this.GetType(), "description");
        }

        /// <summary>
        /// The six answers carry 0, 1, 3, 5, 6 and 8 in list order, strictly rising, and each is
        /// paired with the matching key from fleischkonsum01 to fleischkonsum06; choosing
        /// fleischkonsum4, for example, gives the Answer holding 5.
        /// </summary>
        protected override void CreateAnswers()
        {
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]{
                    new Answer("fleischkonsum1","diabetes.fleischkonsum" ,0 , GlobalizationManager.Instance.GetUIString(this.GetType(), "fleischkonsum01")),
                    new Answer("fleischkonsum2","diabetes.fleischkonsum" ,1 , GlobalizationManager.Instance.GetUIString(this.GetType(), "fleischkonsum02")),
                    new Answer("fleischkonsum3","diabetes.fleischkonsum" ,3 , GlobalizationManager.Instance.GetUIString(this.GetType(), "fleischkonsum03")),
                    new Answer("fleischkonsum4","diabetes.fleischkonsum" ,5 , GlobalizationManager.Instance.GetUIString(this.GetType(), "fleischkonsum04")),
                    new Answer("fleischkonsum5","diabetes.fleischkonsum" ,6 , GlobalizationManager.Instance.GetUIString(this.GetType(), "fleischkonsum05")),
                    new Answer("fleischkonsum6","diabetes.fleischkonsum" ,8 , GlobalizationManager.Instance.GetUIString(this.GetType(), "fleischkonsum06"))
                }
            };
        }
    }
}
