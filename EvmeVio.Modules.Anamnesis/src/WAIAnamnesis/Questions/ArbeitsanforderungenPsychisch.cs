/*
 * Defines a read-only single-choice question that is built exactly like the physical-demands
 * question but uses its own keys. CreateAnswers creates five answers that share the group string
 * arbeitsanforderungenPsychisch and carry the numbers 5, 4, 3, 2 and 1 in list order. All visible
 * strings (display name, question text and answer labels) come from GlobalizationManager, looked
 * up under this control's runtime type.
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
    public partial class ArbeitsanforderungenPsychisch : SingleSelectionQuestion
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArbeitsanforderungenPsychisch"/> class.
        /// </summary>
        public ArbeitsanforderungenPsychisch()
        {
            // Creates the designer's components container, which Dispose releases later.
            InitializeComponent();
        }

        /// <summary>
        /// Fixed at false; no field or argument can change it.
        /// </summary>
        protected override bool Editable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns this class, matching the type registered under wai.arbeitsanforderungenPsychisch
        /// in Module.
        /// </summary>
        public override System.Type QuestionType
        {
            get
            {
                return typeof(ArbeitsanforderungenPsychisch);
            }
        }

        /// <summary>
        /// Read on every access, so the name follows whatever the localisation resources currently
        /// return for the key display.
        /// </summary>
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

        protected override void BeforeSetQuestion(Question q)
        {
            // Replaces the question's text on each call with the string stored under the key
            // question.
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        protected override void CreateAnswers()
        {
            // Example: choosing the first answer, id arbeitsanforderungenPsychisch1, corresponds
            // to the number 5, and choosing the last corresponds to 1. The label keys are
            // zero-padded (01 to 05) while the ids are not.
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]
                {
					new Answer("arbeitsanforderungenPsychisch1",
					           "arbeitsanforderungenPsychisch",
					           5,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPsychisch01")),
					new Answer("arbeitsanforderungenPsychisch2",
					           "arbeitsanforderungenPsychisch",
					           4,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPsychisch02")),
					new Answer("arbeitsanforderungenPsychisch3",
					           "arbeitsanforderungenPsychisch",
					           3,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPsychisch03")),
					new Answer("arbeitsanforderungenPsychisch4",
					           "arbeitsanforderungenPsychisch",
					           2,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPsychisch04")),
					new Answer("arbeitsanforderungenPsychisch5",
					           "arbeitsanforderungenPsychisch",
					           1,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPsychisch05")),
                }
            };
        }
    }
}
