/*
 * Defines a read-only single-choice question with five fixed answers that share the group string
 * krankenstand and carry the numbers 5, 4, 3, 2 and 1 in list order. The display name, the
 * question text and the answer labels are looked up in GlobalizationManager under this control's
 * runtime type, each with a fixed key.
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
    public partial class Krankenstand : SingleSelectionQuestion
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Krankenstand"/> class.
        /// </summary>
        public Krankenstand()
        {
            // Creates the designer's components container so that Dispose has something to
            // release.
            InitializeComponent();
        }

        /// <summary>
        /// Returns false on every read, independent of state.
        /// </summary>
        protected override bool Editable
        {
            get
            {
                return false;
            }
        }

        public override System.Type QuestionType
        {
            get
            {
                return typeof(Krankenstand);
            }
        }

        /// <summary>
        /// Fetched on each access rather than cached, so it follows the active localisation.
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

        /// <summary>
        /// Replaces any text already on q with the localized string for question.
        /// </summary>
        protected override void BeforeSetQuestion(Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        protected override void CreateAnswers()
        {
            // Example: the answer with id krankenstand4 carries 2 and takes its label from the key
            // krankenstand04. The numbers fall by one from the first entry to the last, so moving
            // an entry also changes which number sits at that position.
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new Answer[]
                {
					new Answer("krankenstand1",
					           "krankenstand",
					           5,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "krankenstand01")),
					new Answer("krankenstand2",
					           "krankenstand",
					           4,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "krankenstand02")),
					new Answer("krankenstand3",
					           "krankenstand",
					           3,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "krankenstand03")),
					new Answer("krankenstand4",
					           "krankenstand",
					           2,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "krankenstand04")),
					new Answer("krankenstand5",
					           "krankenstand",
					           1,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "krankenstand05")),
                }
            };
        }
    }
}
