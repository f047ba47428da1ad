using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.RiscAnamnesis.Questions
{
    /// <summary>
    /// Frage zu den Cholesterin-Werten
    /// </summary>
    public class Cholesterin : SimpleValueQuestion
    {
        #region Fields

        #region control fields

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts at 2 points, the same value used for a missing or unreadable cholesterol entry,
        /// so an untouched question already counts as unknown.
        /// </summary>
        private int _points = 2;

        #endregion

        #endregion

        #region Properties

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
            // The hint text is shown as the question description below the question.
            q.Description = GlobalizationManager.Instance.GetUIString(this.GetType(), "hint");
            // Base call comes after the texts are set so the base class sees the localized text.
            base.BeforeSetQuestion(q);
        }

        /// <summary>
        /// Konfiguration setzen (Textfeldbreite und Einheit)
        /// </summary>
        /// <param name="configs"></param>
        protected override void Configure(List<KeyValuePair<string, string>> configs)
        {
            // Incoming configs are ignored; the width of 100 and the unit mg% are always used.
            List<KeyValuePair<string, string>> c =
                new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("textboxwidth", "100"), new KeyValuePair<string, string>("unit", "mg%")
                    };
            base.Configure(c);
        }

        #endregion

        #region Risk Calculation Members

        /// <summary>
        /// Punkte bekommen
        /// </summary>
        /// <returns>zu bekommende Punktzahl</returns>
        public override int GetPoints()
        {
            return _points;
        }

        /// <summary>
        /// Antwort setzen
        /// </summary>
        /// <param name="content"></param>
        /// <param name="points"></param>
        public override void SetContent(string content, int points)
        {
            _points = points;

            // A non-positive score, or an empty entry outside a dongle unplug, is treated as
            // unknown: points fall back to 2 and are pushed to the risk watcher at once.
            if (points <= 0 || (content.Trim() == string.Empty && (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress == false)))
            {
                _points = 2;
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId,
                                                 "cholesterin", _points);
            }

            // Base receives the original points, while _points may already hold the fallback of 2.
            base.SetContent(content, points);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Punkte errechnen, die der Kunde bekommt
        /// </summary>
        /// <param name="cholesterin"></param>
        /// <returns></returns>
        public static int CalculatePoints(double cholesterin)
        {
            // Zero or negative values count as unknown and get the same 2 points as an empty
            // entry.
            if (cholesterin <= 0)
            {
                return 2;
            }
            // Bands in mg%: below 180 gives 0, 180 to 200 gives 1, up to 220 gives 2, up to 250
            // gives 7, up to 280 gives 9, above gives 10. Example: 230 gives 7.
            if ((cholesterin < 180))
            {
                return 0;
            }
            if ((cholesterin <= 200))
            {
                return 1;
            }
            if ((cholesterin <= 220))
            {
                return 2;
            }
            if (cholesterin <= 250)
            {
                return 7;
            }
            if (cholesterin <= 280)
            {
                return 9;
            }
            return 10;
        }

        /// <summary>
        /// Punkte errechnen, die der Kunde bekommt
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private int GetValue(string text)
        {
            // Empty or whitespace text gives the unknown value of 2 points.
            if (text.Trim() == string.Empty)
            {
                return 2;
            }

            double cholesterin;
            // Parses with the current culture, so the decimal separator depends on the user's
            // locale; text that does not parse also gives 2.
            if (double.TryParse(text, out cholesterin))
            {
                return CalculatePoints(cholesterin);
            }

            return 2;
        }

        /// <summary>
        /// Wenn der Wert verändert wird
        /// </summary>
        /// <param name="text"></param>
        protected override void AnswerTextChanged(string text)
        {
            _points = GetValue(text);
            // During a dongle unplug the new points are kept locally but not sent to the risk
            // watcher.
            if (EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress == false)
            {
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId,
                                                 "cholesterin", _points);
            }
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Cholesterin()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Typ der Frage
        /// </summary>
        public override Type QuestionType
        {
            get { return typeof (Cholesterin); }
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
            get { return global::EvmeVio.Modules.Anamnesis.Properties.Resources.singleselection; }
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
