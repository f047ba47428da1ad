/*
 * A single-selection question whose answers are fixed in code rather than configured. Its question
 * text, description, display name and both answer texts come from the globalization manager under
 * keys of the runtime type. It reports Bewegung as its question type and reuses the
 * single-selection image.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using Question = EvmeVio.Modules.Anamnesis.CommonAnamnesis.Question;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Modules.Anamnesis.Properties;

#endregion

namespace EvmeVio.Modules.Anamnesis.DiabetesAnamnesis.Questions
{   
    public class Bewegung : SingleSelectionQuestion
    {
        private IContainer components;
        private System.Windows.Forms.Panel _listPanel;
    
        #region IQuestionType implementation
        protected override bool Editable 
        { 
            get { return false; } 
        }
        
        public override Type QuestionType
        {
            get { return typeof(Bewegung); }
        }

        public override string DisplayName
        {
            // The lookup uses GetType(), so a subclass reads its strings under its own type.
            get { return GlobalizationManager.Instance.GetUIString(GetType(), "display"); }
        }

        public override Image DisplayImage
        {
            get { return Resources.singleselection; }
        }
        #endregion

        /// <summary>
        /// Overwrites any text and description stored on the question with the localized strings,
        /// so template edits to them do not show.
        /// </summary>
        protected override void BeforeSetQuestion(Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(GetType(), "question");
            q.Description = GlobalizationManager.Instance.GetUIString(GetType(), "description");
        }

        protected override void CreateAnswers()
        {
            // Two answers with ids bewegung1 and bewegung2 share the second argument
            // diabetes.bewegung and pass 1 and 0 as the third. Their texts come from the keys
            // bewegung01 and bewegung02.
            AnswerDefinitions = new ListDefinitions
                                    {
                                        Answers = new[]
                                                      {
                                                          new Answer("bewegung1", "diabetes.bewegung", 1, GlobalizationManager.Instance.GetUIString(GetType(), "bewegung01")),
                                                          new Answer("bewegung2", "diabetes.bewegung", 0, GlobalizationManager.Instance.GetUIString(GetType(), "bewegung02"))                                      
                                                      }
                                    };
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            this._listPanel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            
            this._listPanel.Location = new System.Drawing.Point(29, 27);
            this._listPanel.Name = "_listPanel";
            this._listPanel.Size = new System.Drawing.Size(592, 78);
            this._listPanel.TabIndex = 7;
            // 
            // AnamnesisQuestionBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._listPanel);
            this.Name = "Vollkornverzehr";
            this.Size = new System.Drawing.Size(624, 115);
            this.Controls.SetChildIndex(this._listPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
