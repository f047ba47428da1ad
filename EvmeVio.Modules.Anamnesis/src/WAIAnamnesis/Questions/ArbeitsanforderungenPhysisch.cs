/*
 * Defines a read-only single-choice question whose five fixed answers are built in CreateAnswers.
 * Each answer gets its own id, a group string shared by all five, and a number that falls from 5
 * for the first answer to 1 for the last. The display name, the question text and every answer
 * label are fetched from GlobalizationManager using this control's runtime type and a fixed key,
 * so no visible text is written in this class.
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
    public partial class ArbeitsanforderungenPhysisch : SingleSelectionQuestion
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArbeitsanforderungenPhysisch"/> class.
        /// </summary>
        public ArbeitsanforderungenPhysisch()
        {
            // Runs the designer setup, which creates the components container that Dispose later
            // releases.
            InitializeComponent();
        }

        /// <summary>
        /// Returns false on every read, whatever the control's state.
        /// </summary>
        protected override bool Editable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports this concrete class, the same type that Module registers under
        /// wai.arbeitsanforderungenPhysisch.
        /// </summary>
        public override System.Type QuestionType
        {
            get
            {
                return typeof(ArbeitsanforderungenPhysisch);
            }
        }

        /// <summary>
        /// Because the lookup uses this.GetType(), a derived class would resolve its strings under
        /// its own type, not under this one.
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
            // Overwrites q.Text on every call, so any text already set on the question is replaced
            // by the localized one.
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        protected override void CreateAnswers()
        {
            // The ids end in 1 to 5, while the label keys end in 01 to 05. A new answer therefore
            // needs its own id and a matching resource key. Example: the third answer carries the
            // number 3 and the label key arbeitsanforderungenPsychisch03 is not involved; it uses
            // arbeitsanforderungenPhysisch03.
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]
                {
					new Answer("arbeitsanforderungenPhysisch1",
					           "arbeitsanforderungenPhysisch",
					           5,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPhysisch01")),
					new Answer("arbeitsanforderungenPhysisch2",
					           "arbeitsanforderungenPhysisch",
					           4,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPhysisch02")),
					new Answer("arbeitsanforderungenPhysisch3",
					           "arbeitsanforderungenPhysisch",
					           3,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPhysisch03")),
					new Answer("arbeitsanforderungenPhysisch4",
					           "arbeitsanforderungenPhysisch",
					           2,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPhysisch04")),
					new Answer("arbeitsanforderungenPhysisch5",
					           "arbeitsanforderungenPhysisch",
					           1,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "arbeitsanforderungenPhysisch05")),
                }
            };
        }
    }
}
