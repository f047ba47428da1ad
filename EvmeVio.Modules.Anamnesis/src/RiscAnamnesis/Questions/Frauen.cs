using System;
using System.ComponentModel;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.RiscAnamnesis.Questions
{
    /// <summary>
    /// Frage zum Thema Frauen
    /// </summary>
    public class Frauen : SingleSelectionQuestion
    {
        #region Fields

        #region control fields

        private IContainer components = null;

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Gibt an, ob die Frage im Editormodus sinnvoll ist
        /// </summary>
        protected override bool Editable
        {
            // Fixed risk question; it is not offered in editor mode.
            get { return false; }
        }

        #endregion

        #region Client Abstract Members

        /// <summary>
        /// Vor dem Laden der Frage-Daten die Fragedaten ändern
        /// </summary>
        /// <param name="q"></param>
        protected override void BeforeSetQuestion(Question q)
        {
            // Localized text always replaces any text stored with the question.
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        /// <summary>
        /// Antworten erzeugen
        /// </summary>
        protected override void CreateAnswers()
        {
            // Answer values are risk points; the last two answers both give 2 points, so the
            // points alone do not tell them apart.
            this.AnswerDefinitions = new ListDefinitions {
                           Answers = new Answer[] {
				new Answer("frauen1", "frauen", 0, GlobalizationManager.Instance.GetUIString(this.GetType(), "frauen01")),
                new Answer("frauen2","frauen", 3, GlobalizationManager.Instance.GetUIString(this.GetType(), "frauen02")),
                new Answer("frauen3","frauen", 2, GlobalizationManager.Instance.GetUIString(this.GetType(), "frauen03")),
                new Answer("frauen4","frauen", 2, GlobalizationManager.Instance.GetUIString(this.GetType(), "frauen04"))
			} };
        }

        #endregion

        #region Authorization Abstract Members

        #endregion

        #region Processing Abstract Members

        /// <summary>
        /// Antwortbereich anordnen
        /// </summary>
        /// <param name="ygesamt"></param>
        /// <returns></returns>
        protected override int DoAnswerLayout(int ygesamt)
        {
            // In edit mode the question stays enabled whatever the customer's gender, so it can
            // still be set up.
            if (EditMode == true)
            {
                this.Enabled = true; // Frauen-Frage kann nicht für männerliche Kund*innen unhabled werden
            }
            else
            {
                // Frauenfrage nur für Frauen Freischalten
                if (ModuleBroker.Instance.CurrentCustomer != null)
                {
                    // Only customers with Gender 1 can answer; for others the question is
                    // disabled. With no current customer, Enabled is left as it was.
                    this.Enabled = (ModuleBroker.Instance.CurrentCustomer.Gender == 1);
                }
            }
            // The enabled state is set before the base layout, so the layout already uses it.
            return base.DoAnswerLayout(ygesamt);
        }

        #endregion

        #region Risk Abstract Members

        /// <summary>
        /// Frage anhand von Gesundheitsrisikoergebnissen auszufüllen
        /// </summary>
        /// <param name="content">Inhalt anhand der Gesundheitsrisikoergebnissen ermittelt</param>
        /// <param name="points">zu bekommende Punkte</param>
        public override void SetContent(string content, int points)
        {
            // Passes through unchanged; unlike Cholesterin and Raucher, no points are cached here.
            base.SetContent(content, points);
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Frauen()
            {
                // Required for Windows Form Designer support
                InitializeComponent();
            }

        /// <summary>
        /// Typ der Frage
        /// </summary>
        public override Type QuestionType
            {
                get { return typeof (Frauen); }
            }

        /// <summary>
        /// Anzeigename für Editoren
        /// </summary>
        public override string DisplayName
            {
                get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "display"); }
            }

        /// <summary>
        /// Symbol für Editoren
        /// </summary>
        public override System.Drawing.Image DisplayImage
            {
                get { return Properties.Resources.singleselection; }
            }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code generated by Visual Studio .NET Windows Forms Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            }
        #endregion

        #endregion
    }
}
