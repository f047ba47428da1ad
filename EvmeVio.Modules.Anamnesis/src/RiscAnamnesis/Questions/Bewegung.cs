/*
 * Single-choice question on exercise habits with six fixed answers. The answer texts and the
 * question text are looked up per type from the globalization manager. BeforeSetQuestion supplies
 * the question wording and CreateAnswers supplies the option list, so both are fixed in code
 * rather than taken from editor data. The designer code lays out one panel for the answer list.
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.RiscAnamnesis.Questions
{
    /// <summary>
    /// Frage zum Bewegungsverhalten
    /// </summary>
    public class Bewegung : SingleSelectionQuestion
    {
        #region Fields

        #region editor fields

        #endregion

        #region control fields

        /// <summary>
        /// Answer list container, created and positioned in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel _listPanel;

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Gibt an, ob die Frage im Editormodus sinnvoll ist
        /// </summary>
        protected override bool Editable
        {
            // False because the question text and answers are fixed in code below rather than
            // taken from editor input.
            get { return false; }
        }

        /// <summary>
        /// Typ der Frage
        /// </summary>
        public override Type QuestionType
        {
            // Reports the concrete type, so the question is identified as Bewegung rather than as
            // its single-selection base.
            get { return typeof (Bewegung); }
        }

        /// <summary>
        /// Anzeigename für Editoren
        /// </summary>
        public override string DisplayName
        {
            // Looked up with the runtime type, so a subclass would read its own "display" entry
            // rather than this class's.
            get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "display"); }
        }

        /// <summary>
        /// Symbol für Editoren
        /// </summary>
        public override System.Drawing.Image DisplayImage
        {
            // Same single-selection icon as the Diabetes and Frauen questions.
            get { return Properties.Resources.singleselection; }
        }

        #endregion

        #region Server Abstract Members

        #endregion

        #region Client Abstract Members

        /// <summary>
        /// Vor dem Laden der Frage-Daten die Fragedaten ändern
        /// </summary>
        /// <param name="q"></param>
        protected override void BeforeSetQuestion(Question q)
        {
            // Overwrites whatever text the loaded question carries with the localized "question"
            // string.
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        /// <summary>
        /// Antworten erzeugen
        /// </summary>
        protected override void CreateAnswers()
        {
            // The six options share the group name "bewegung" and have unique ids. Their values
            // fall from 6 for the first option to 0 for the last, so the third option carries
            // value 3. Values are given explicitly, so reordering the array moves each value
            // together with its id and text.
            this.AnswerDefinitions = new ListDefinitions
                                         {
                                             Answers = new Answer[]
                                                           {
                                                               new Answer("bewegung1", "bewegung", 6,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "bewegung01")),
                                                               new Answer("bewegung2", "bewegung", 4,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "bewegung02")),
                                                               new Answer("bewegung3", "bewegung", 3,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "bewegung03")),
                                                               new Answer("bewegung4", "bewegung", 2,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "bewegung04")),
                                                               new Answer("bewegung5", "bewegung", 1,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "bewegung05")),
                                                               new Answer("bewegung6", "bewegung", 0,
                                                                          GlobalizationManager.Instance.GetUIString(
                                                                              this.GetType(), "bewegung06"))
                                                           }
                                         };
        }

        #endregion

        #region Event-Handler

        #endregion

        #region Methods

        #endregion

        #region Component Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on explicit disposal, and the null check covers the
            // field's default of null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in both the disposing and finalizer paths, so the base control always gets to
            // clean up.
            base.Dispose(disposing);
        }

        #region Code generated by Visual Studio .NET Windows Forms Designer

        /// <summary>
        /// Starts as null, which Dispose checks for before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._listPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _listPanel
            // 
            this._listPanel.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                   | System.Windows.Forms.AnchorStyles.Right)));
            this._listPanel.Location = new System.Drawing.Point(29, 27);
            this._listPanel.Name = "_listPanel";
            this._listPanel.Size = new System.Drawing.Size(592, 78);
            this._listPanel.TabIndex = 7;
            // 
            // Bewegung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._listPanel);
            this.Name = "Bewegung";
            this.Size = new System.Drawing.Size(624, 115);
            this.Controls.SetChildIndex(this._listPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
