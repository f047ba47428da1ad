namespace EvmeVio.GUI.Workout.Exercises
{
    partial class LanvaRio3Assistant
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.comboBoxTableType = new System.Windows.Forms.ComboBox();
            this.labelAssistantHeadline = new System.Windows.Forms.Label();
            this.labelInfotext = new System.Windows.Forms.Label();
            this.labelAttributeType = new System.Windows.Forms.Label();
            this.parameterRow5 = new EvmeVio.GUI.Workout.Exercises.LanvaRio3.TextBoxRow();
            this.parameterRow4 = new EvmeVio.GUI.Workout.Exercises.LanvaRio3.TextBoxRow();
            this.parameterRow3 = new EvmeVio.GUI.Workout.Exercises.LanvaRio3.TextBoxRow();
            this.parameterRow2 = new EvmeVio.GUI.Workout.Exercises.LanvaRio3.TextBoxRow();
            this.parameterRow1 = new EvmeVio.GUI.Workout.Exercises.LanvaRio3.TextBoxRow();
            this.SuspendLayout();
            // 
            // comboBoxTableType
            // 
            this.comboBoxTableType.FormattingEnabled = true;
            this.comboBoxTableType.Location = new System.Drawing.Point(200, 77);
            this.comboBoxTableType.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTableType.Name = "comboBoxTableType";
            this.comboBoxTableType.Size = new System.Drawing.Size(226, 21);
            this.comboBoxTableType.TabIndex = 0;
            this.comboBoxTableType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTableType_SelectedIndexChanged);
            // 
            // labelAssistantHeadline
            // 
            this.labelAssistantHeadline.AutoSize = true;
            this.labelAssistantHeadline.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAssistantHeadline.Location = new System.Drawing.Point(59, 12);
            this.labelAssistantHeadline.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAssistantHeadline.Name = "labelAssistantHeadline";
            this.labelAssistantHeadline.Size = new System.Drawing.Size(69, 17);
            this.labelAssistantHeadline.TabIndex = 8;
            this.labelAssistantHeadline.Text = "Ausfüllhilfe";
            // 
            // labelInfotext
            // 
            this.labelInfotext.AutoSize = true;
            this.labelInfotext.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfotext.Location = new System.Drawing.Point(59, 41);
            this.labelInfotext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelInfotext.Name = "labelInfotext";
            this.labelInfotext.Size = new System.Drawing.Size(299, 14);
            this.labelInfotext.TabIndex = 9;
            this.labelInfotext.Text = "Alle Übungen werden nach diesem Muster ausgefüllt:";
            // 
            // labelAttributeType
            // 
            this.labelAttributeType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAttributeType.Location = new System.Drawing.Point(59, 78);
            this.labelAttributeType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAttributeType.Name = "labelAttributeType";
            this.labelAttributeType.Size = new System.Drawing.Size(136, 22);
            this.labelAttributeType.TabIndex = 10;
            this.labelAttributeType.Text = "Tabellentyp:";
            // 
            // parameterRow5
            // 
            this.parameterRow5.AllowedUnits = null;
            this.parameterRow5.BackColor = System.Drawing.Color.White;
            this.parameterRow5.InUse = false;
            this.parameterRow5.Location = new System.Drawing.Point(62, 270);
            this.parameterRow5.Margin = new System.Windows.Forms.Padding(2);
            this.parameterRow5.MaximumSize = new System.Drawing.Size(680, 27);
            this.parameterRow5.MinimumSize = new System.Drawing.Size(680, 27);
            this.parameterRow5.Name = "parameterRow5";
            this.parameterRow5.SetAttribute = null;
            this.parameterRow5.Size = new System.Drawing.Size(680, 27);
            this.parameterRow5.TabIndex = 18;
            // 
            // parameterRow4
            // 
            this.parameterRow4.AllowedUnits = null;
            this.parameterRow4.BackColor = System.Drawing.Color.White;
            this.parameterRow4.InUse = false;
            this.parameterRow4.Location = new System.Drawing.Point(62, 232);
            this.parameterRow4.Margin = new System.Windows.Forms.Padding(2);
            this.parameterRow4.MaximumSize = new System.Drawing.Size(680, 27);
            this.parameterRow4.MinimumSize = new System.Drawing.Size(680, 27);
            this.parameterRow4.Name = "parameterRow4";
            this.parameterRow4.SetAttribute = null;
            this.parameterRow4.Size = new System.Drawing.Size(680, 27);
            this.parameterRow4.TabIndex = 17;
            // 
            // parameterRow3
            // 
            this.parameterRow3.AllowedUnits = null;
            this.parameterRow3.BackColor = System.Drawing.Color.White;
            this.parameterRow3.InUse = false;
            this.parameterRow3.Location = new System.Drawing.Point(62, 193);
            this.parameterRow3.Margin = new System.Windows.Forms.Padding(2);
            this.parameterRow3.MaximumSize = new System.Drawing.Size(680, 27);
            this.parameterRow3.MinimumSize = new System.Drawing.Size(680, 27);
            this.parameterRow3.Name = "parameterRow3";
            this.parameterRow3.SetAttribute = null;
            this.parameterRow3.Size = new System.Drawing.Size(680, 27);
            this.parameterRow3.TabIndex = 16;
            // 
            // parameterRow2
            // 
            this.parameterRow2.AllowedUnits = null;
            this.parameterRow2.BackColor = System.Drawing.Color.White;
            this.parameterRow2.InUse = false;
            this.parameterRow2.Location = new System.Drawing.Point(62, 155);
            this.parameterRow2.Margin = new System.Windows.Forms.Padding(2);
            this.parameterRow2.MaximumSize = new System.Drawing.Size(680, 27);
            this.parameterRow2.MinimumSize = new System.Drawing.Size(680, 27);
            this.parameterRow2.Name = "parameterRow2";
            this.parameterRow2.SetAttribute = null;
            this.parameterRow2.Size = new System.Drawing.Size(680, 27);
            this.parameterRow2.TabIndex = 7;
            // 
            // parameterRow1
            // 
            this.parameterRow1.AllowedUnits = null;
            this.parameterRow1.BackColor = System.Drawing.Color.White;
            this.parameterRow1.InUse = false;
            this.parameterRow1.Location = new System.Drawing.Point(62, 117);
            this.parameterRow1.Margin = new System.Windows.Forms.Padding(2);
            this.parameterRow1.MaximumSize = new System.Drawing.Size(680, 27);
            this.parameterRow1.MinimumSize = new System.Drawing.Size(680, 27);
            this.parameterRow1.Name = "parameterRow1";
            this.parameterRow1.SetAttribute = null;
            this.parameterRow1.Size = new System.Drawing.Size(680, 27);
            this.parameterRow1.TabIndex = 6;
            // 
            // LanvaRio3Assistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.parameterRow1);
            this.Controls.Add(this.parameterRow5);
            this.Controls.Add(this.parameterRow4);
            this.Controls.Add(this.parameterRow3);
            this.Controls.Add(this.labelAttributeType);
            this.Controls.Add(this.labelInfotext);
            this.Controls.Add(this.labelAssistantHeadline);
            this.Controls.Add(this.comboBoxTableType);
            this.Controls.Add(this.parameterRow2);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(817, 333);
            this.MinimumSize = new System.Drawing.Size(817, 333);
            this.Name = "LanvaRio3Assistant";
            this.Size = new System.Drawing.Size(817, 333);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxTableType;
        private System.Windows.Forms.Label labelAssistantHeadline;
        private System.Windows.Forms.Label labelInfotext;
        private System.Windows.Forms.Label labelAttributeType;
        private LanvaRio3.TextBoxRow parameterRow1;
        private LanvaRio3.TextBoxRow parameterRow2;
        private LanvaRio3.TextBoxRow parameterRow3;
        private LanvaRio3.TextBoxRow parameterRow4;
        private LanvaRio3.TextBoxRow parameterRow5;
    }
}
