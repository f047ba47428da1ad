/*
 * Defines a read-only single-choice question with only three fixed answers. Their numbers rise
 * from 1 to 4 to 7, in steps of 3, unlike the other single-choice lists here, where the numbers
 * fall by 1. The display name, the question text and the answer labels come from
 * GlobalizationManager, keyed by this control's runtime type.
 */
using System;
using System.Windows.Forms;
using img = System.Drawing;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.WAIAnamnesis.Questions
{
    /// <summary>
    /// Represents a SelectionList.
    /// </summary>
    public partial class ArbeitsfaehigkeitInZweiJahren : SingleSelectionQuestion
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArbeitsfaehigkeitInZweiJahren"/> class.
        /// </summary>
        public ArbeitsfaehigkeitInZweiJahren()
        {
            // Runs the designer setup that creates the components container released in Dispose.
            InitializeComponent();
        }

        /// <summary>
        /// Returns false regardless of state.
        /// </summary>
        protected override bool Editable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports this class, the type registered under wai.arbeitsfaehigkeitInZweiJahren.
        /// </summary>
        public override System.Type QuestionType
        {
            get
            {
                return typeof(ArbeitsfaehigkeitInZweiJahren);
            }
        }

        public override string DisplayName
        {
            get
            {
                return
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "display");
            }
        }

        public override img.Image DisplayImage
        {
            get { return Properties.Resources.singleselection; }
        }

        /// <summary>
        /// Sets q.Text from the key question and leaves the rest of the question untouched.
        /// </summary>
        protected override void BeforeSetQuestion(Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        protected override void CreateAnswers()
        {
            // Example: the second answer, id arbeitsfaehigkeitInZweiJahren2, carries 4. A fourth
            // answer would need a new id, a number and a resource key
            // arbeitsfaehigkeitInZweiJahren04.
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]
                {
					new Answer("arbeitsfaehigkeitInZweiJahren1",
					           "arbeitsfaehigkeitInZweiJahren",
					           1,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsfaehigkeitInZweiJahren01")),
					new Answer("arbeitsfaehigkeitInZweiJahren2",
					           "arbeitsfaehigkeitInZweiJahren",
					           4,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsfaehigkeitInZweiJahren02")),
					new Answer("arbeitsfaehigkeitInZweiJahren3",
					           "arbeitsfaehigkeitInZweiJahren",
					           7,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsfaehigkeitInZweiJahren03")),
                }
            };
        }
    }
}
