/*
 * Single-choice diabetes question with four fixed answers valued 0, 1, 4 and 10. Checking an
 * answer reports its value to the module watcher as the "diabetes" risk factor. The two highest
 * values also add a "Diabetes" ailment through the broker's Vorerkrankungen service. The
 * _processData flag is cleared around SetContent and Reset, so selections made during those calls
 * update the watcher but never add the ailment.
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using Vorerkrankungen = EvmeVio.Modules.RequiredModules.Vorerkrankungen;

namespace EvmeVio.Modules.Anamnesis.RiscAnamnesis.Questions
{
    /// <summary>
    /// Frage zum Thema Diabetes
    /// </summary>
    public class Diabetes : SingleSelectionQuestion
    {
        #region Fields

        #region control fields

        /// <summary>
        /// Designer container, created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True except while SetContent or Reset run, and ProcessItemSelected adds the ailment only
        /// when it is true.
        /// </summary>
        private bool _processData = true;

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Gibt an, ob die Frage im Editormodus sinnvoll ist
        /// </summary>
        protected override bool Editable
        {
            // False because the question text and answers are set in code rather than from editor
            // input.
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
            // Replaces the text of the loaded question with the localized "question" string.
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        /// <summary>
        /// Antworten erzeugen
        /// </summary>
        protected override void CreateAnswers()
        {
            // The values matter beyond display: ProcessItemSelected compares them to 4 and 10 and
            // sends them to the watcher. For example, diabetes3 carries 4, so it adds the ailment
            // and reports 4, while diabetes2 only reports 1.
            this.AnswerDefinitions = new ListDefinitions
                                         {
                                             Answers = new Answer[]
                                                           {
                                                               new Answer("diabetes1", "diabetes", 0,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "diabetes01")),
                                                               new Answer("diabetes2", "diabetes", 1,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "diabetes02")),
                                                               new Answer("diabetes3", "diabetes", 4,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "diabetes03")),
                                                               new Answer("diabetes4", "diabetes", 10,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "diabetes04"))
                                                           }
                                         };
        }

        #endregion

        #region Risk Members

        /// <summary>
        /// Der Frage einen Punktwert geben
        /// </summary>
        /// <param name="content">gesetzter Inhalt</param>
        /// <param name="points">zu bekommende Punkte</param>
        public override void SetContent(string content, int points)
        {
            // Cleared so that any selection raised while the base loads the content updates the
            // watcher without adding the ailment.
            _processData = false;
            base.SetContent(content, points);
            // Restored afterwards so that later selections add the ailment as usual.
            _processData = true;
        }

        /// <summary>
        /// Die Anamneseinformationen zurücksetzen
        /// </summary>
        public override void Reset()
        {
            // The same guard as in SetContent, placed around the base reset.
            _processData = false;
            base.Reset();
            _processData = true;
        }

        /// <summary>
        /// Wenn ein Item ausgewählt wurde
        /// </summary>
        /// <param name="item"></param>
        protected override void ProcessItemSelected(SingleSelectionItem item)
        {
            // Ailment handling needs both the flag and a checked item, so an unchecked item is
            // ignored.
            if ((_processData == true) && (item.Checked == true))
            {
                // Only diabetes3 (value 4) and diabetes4 (value 10) count as an existing ailment.
                if ((item.Answer.Value == 4) || (item.Answer.Value == 10))
                {
                    if (ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.AddAilment"))
                    {
                        // The pattern match skips the call when the registered service is not an
                        // AddAilmentDelegate.
                        if (ModuleBroker.Instance.GetModuleService("Vorerkrankungen.AddAilment") is
                            Vorerkrankungen.AddAilmentDelegate addAilmentDelegate)
                        {
                            addAilmentDelegate("Diabetes");
                        }
                    }
                }
            }

            // Runs regardless of _processData, so loaded content also reaches the watcher. It is
            // skipped while a dongle unplug is in progress.
            if ((item.Checked == true) && (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress == false))
            {
                // Keyed by the current customer's internal id; for example, diabetes4 sends 10.
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId,
                                                 "diabetes", (int) item.Answer.Value);
            }
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Diabetes()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Typ der Frage
        /// </summary>
        public override Type QuestionType
        {
            get { return typeof (Diabetes); }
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
            // Disposes the container only on explicit disposal; the base cleanup below runs in
            // every case.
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
