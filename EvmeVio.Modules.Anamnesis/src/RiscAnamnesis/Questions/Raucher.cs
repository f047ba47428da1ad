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
    /// Frage zum Thema Rauchverhalten
    /// </summary>
    public class Raucher : SingleSelectionTextQuestion
    {
        #region Fields

        #region editor fields

        /// <summary>
        /// Last risk points for smoking, returned by GetPoints; set from SetContent or from a
        /// selection.
        /// </summary>
        private int _points;

        #endregion

        #region control fields

        private System.ComponentModel.IContainer components = null;

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Typ der Frage
        /// </summary>
        public override Type QuestionType
        {
            get { return typeof (Raucher); }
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
            get { return Properties.Resources.singleselectiontext; }
        }

        /// <summary>
        /// Gibt an, ob die Frage im Editormodus sinnvoll ist
        /// </summary>
        protected override bool Editable
        {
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
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        /// <summary>
        /// Antworten erzeugen
        /// </summary>
        protected override void CreateAnswers()
        {
            // Value 2 marks the answer with the cigarette count text box (width 150); points for
            // it are worked out from the count, not taken from the value.
            this.AnswerDefinitions = new ListDefinitions {
                Answers = new Answer[] {
					new TextBoxAnswer("raucher1", "raucher", 0, GlobalizationManager.Instance.GetUIString(this.GetType(), "raucher01")),
					new TextBoxAnswer("raucher2", "raucher", 1, GlobalizationManager.Instance.GetUIString(this.GetType(), "raucher02")),
					new TextBoxAnswer("raucher3", "raucher", 2, GlobalizationManager.Instance.GetUIString(this.GetType(), "raucher03"), true, 150)
				}
            };
        }

        #endregion

        #region Risk Abstract Members

        /// <summary>
        /// Gibt die von der Frage zu liefernden Punkte an
        /// </summary>
        /// <returns></returns>
        public override int GetPoints()
        {
            return _points;
        }

        /// <summary>
        /// Der Frage einen Punktwert geben
        /// </summary>
        /// <param name="content">gesetzter Inhalt</param>
        /// <param name="points">zu bekommende Punkte</param>
        public override void SetContent(string content, int points)
        {
            _points = points;
            base.SetContent(content, points);
        }

        #endregion

        #region MetaData Members

        /// <summary>
        /// Stichwörter dynamisch setzen.
        /// </summary>
        /// <returns></returns>
        public override string[] GetKeywordsToSet()
        {
            // A checked non-zero answer (any smoking answer) sets the keyword "Raucher"; otherwise
            // the base keywords are used.
            foreach (SingleSelectionTextItem q in this.Items)
            {
                if (q.Checked == true && q.Answer.Value != 0)
                {
                    return new string[] { "Raucher" };
                }
            }
            return base.GetKeywordsToSet();
        }

        /// <summary>
        /// Stichwörter dynamisch entfernen.
        /// </summary>
        /// <returns></returns>
        public override string[] GetKeywordsToRemove()
        {
            // A checked answer with value 0 removes the keyword "Raucher" again, the counterpart
            // of GetKeywordsToSet.
            foreach (SingleSelectionTextItem q in this.Items)
            {
                if (q.Checked == true && q.Answer.Value == 0)
                {
                    return new string[] { "Raucher" };
                }
            }
            return base.GetKeywordsToRemove();
        }

        #endregion

        #region Event-Handler

        /// <summary>
        /// Wenn ein Item ausgewählt wurde
        /// </summary>
        /// <param name="item"></param>
        protected override void ProcessItemSelected(SingleSelectionTextItem item)
        {
            // Only checked items are scored, and nothing is sent during a dongle unplug.
            if ((item.Checked == true) && (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress == false))
            {
                // Answers other than the count answer use their value directly as points.
                if (item.Answer.Value != 2)
                {
                    _points = (int) item.Answer.Value;
                    Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId,
                                                     "raucher", _points);
                    return;
                }

                // For the count answer the points come from the entered number of cigarettes.
                _points = ProcessZigarettenAnzahl(item);
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId,
                                                 "raucher", _points);
            }
        }

        /// <summary>
        /// Wenn ein Item ausgewählt wurde, dessen Text geändert wurde
        /// </summary>
        /// <param name="item"></param>
        protected override void OnItemTextChanged(SingleSelectionTextItem item)
        {
            base.OnItemTextChanged(item);

            // Text changes of the count answer update _points and are sent straight to the watcher.
            if (item.Answer.Value == 2 && (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress == false))
            {
                _points = ProcessZigarettenAnzahl(item);
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId,
                                                 "raucher", _points);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Anzahl der gerauchten Zigaretten verarbeiten
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private int ProcessZigarettenAnzahl(SingleSelectionTextItem item)
        {
            // An empty count still counts as a smoker, with the minimum of 2 points.
            if (string.Empty == item.Text)
            {
                // Gewählte aber nicht ausgefüllte Frage
                return 2;
            }

            int zigarettenAnzahl = 0;
            // Non-numeric text also gives 2 points.
            if (int.TryParse(item.Text, out zigarettenAnzahl) == false)
            {
                // Ausgewählt, aber nicht ausgefüllt
                return 2;
            }

            // Daily cigarettes: under 10 gives 2, 10 to 20 gives 8, 21 to 30 gives 9, over 30
            // gives 10. Example: 25 gives 9. Negative numbers fall under 10 and give 2.
            if (zigarettenAnzahl < 10)
            {
                return 2;
            }
            if (zigarettenAnzahl <= 20)
            {
                return 8;
            }
            if (zigarettenAnzahl <= 30)
            {
                return 9;
            }
            return 10;
        }

        #endregion

        #region Form Designer

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Raucher()
            {
                // Required for Windows Form Designer support
                InitializeComponent();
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
