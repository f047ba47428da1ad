#region
#endregion

namespace EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI
{
    partial class JacksonPollock7FaltenM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._point3 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._point2 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._groupDescription = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._panelHelp = new EvmeVio.GUI.Controls.Modules.HelpPanel();
            this._point1 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._labelFalte1 = new System.Windows.Forms.Label();
            this._labelFalte3 = new System.Windows.Forms.Label();
            this._groupMesspunkte = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._point7 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._point6 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._point5 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._point4 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._labelFalte2 = new System.Windows.Forms.Label();
            this._groupDescription.SuspendLayout();
            this._groupMesspunkte.SuspendLayout();
            this.SuspendLayout();
            // 
            // _point3
            // 
            this._point3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._point3.Location = new System.Drawing.Point(3, 96);
            this._point3.MeasuringPointName = "Achsel";
            this._point3.Name = "_point3";
            this._point3.Size = new System.Drawing.Size(525, 21);
            this._point3.TabIndex = 2;
            this._point3.Unit = "mm";
            // 
            // _point2
            // 
            this._point2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._point2.Location = new System.Drawing.Point(3, 69);
            this._point2.MeasuringPointName = "Schulterblatt";
            this._point2.Name = "_point2";
            this._point2.Size = new System.Drawing.Size(525, 21);
            this._point2.TabIndex = 1;
            this._point2.Unit = "mm";
            // 
            // _groupDescription
            // 
            this._groupDescription.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupDescription.Clickable = true;
            this._groupDescription.Controls.Add(this._panelHelp);
            this._groupDescription.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupDescription.Location = new System.Drawing.Point(3, 244);
            this._groupDescription.Name = "_groupDescription";
            this._groupDescription.Size = new System.Drawing.Size(528, 277);
            this._groupDescription.TabIndex = 36;
            this._groupDescription.TabStop = false;
            this._groupDescription.Text = "Beschreibung der Messmethode";
            // 
            // _panelHelp
            // 
            this._panelHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelHelp.Location = new System.Drawing.Point(6, 19);
            this._panelHelp.Name = "_panelHelp";
            this._panelHelp.Size = new System.Drawing.Size(516, 254);
            this._panelHelp.TabIndex = 33;
            // 
            // _point1
            // 
            this._point1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._point1.Location = new System.Drawing.Point(3, 42);
            this._point1.MeasuringPointName = "Brustfalte";
            this._point1.Name = "_point1";
            this._point1.Size = new System.Drawing.Size(525, 21);
            this._point1.TabIndex = 0;
            this._point1.Unit = "mm";
            // 
            // _labelFalte1
            // 
            this._labelFalte1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._labelFalte1.Location = new System.Drawing.Point(117, 22);
            this._labelFalte1.Name = "_labelFalte1";
            this._labelFalte1.Size = new System.Drawing.Size(65, 15);
            this._labelFalte1.TabIndex = 3;
            this._labelFalte1.Text = "1. Falte";
            this._labelFalte1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelFalte3
            // 
            this._labelFalte3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._labelFalte3.Location = new System.Drawing.Point(293, 22);
            this._labelFalte3.Name = "_labelFalte3";
            this._labelFalte3.Size = new System.Drawing.Size(65, 15);
            this._labelFalte3.TabIndex = 5;
            this._labelFalte3.Text = "3. Falte";
            this._labelFalte3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _groupMesspunkte
            // 
            this._groupMesspunkte.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupMesspunkte.Clickable = true;
            this._groupMesspunkte.Controls.Add(this._point7);
            this._groupMesspunkte.Controls.Add(this._point6);
            this._groupMesspunkte.Controls.Add(this._point5);
            this._groupMesspunkte.Controls.Add(this._point4);
            this._groupMesspunkte.Controls.Add(this._labelFalte3);
            this._groupMesspunkte.Controls.Add(this._labelFalte2);
            this._groupMesspunkte.Controls.Add(this._labelFalte1);
            this._groupMesspunkte.Controls.Add(this._point3);
            this._groupMesspunkte.Controls.Add(this._point2);
            this._groupMesspunkte.Controls.Add(this._point1);
            this._groupMesspunkte.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupMesspunkte.Location = new System.Drawing.Point(3, 7);
            this._groupMesspunkte.Name = "_groupMesspunkte";
            this._groupMesspunkte.Size = new System.Drawing.Size(528, 239);
            this._groupMesspunkte.TabIndex = 35;
            this._groupMesspunkte.TabStop = false;
            this._groupMesspunkte.Text = "Messpunkte";
            // 
            // _point7
            // 
            this._point7.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._point7.Location = new System.Drawing.Point(3, 203);
            this._point7.MeasuringPointName = "Oberschenkel";
            this._point7.Name = "_point7";
            this._point7.Size = new System.Drawing.Size(525, 21);
            this._point7.TabIndex = 9;
            this._point7.Unit = "mm";
            // 
            // _point6
            // 
            this._point6.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._point6.Location = new System.Drawing.Point(3, 176);
            this._point6.MeasuringPointName = "Hüftfalte";
            this._point6.Name = "_point6";
            this._point6.Size = new System.Drawing.Size(525, 21);
            this._point6.TabIndex = 8;
            this._point6.Unit = "mm";
            // 
            // _point5
            // 
            this._point5.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._point5.Location = new System.Drawing.Point(3, 149);
            this._point5.MeasuringPointName = "Bauchfalte";
            this._point5.Name = "_point5";
            this._point5.Size = new System.Drawing.Size(525, 21);
            this._point5.TabIndex = 7;
            this._point5.Unit = "mm";
            // 
            // _point4
            // 
            this._point4.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._point4.Location = new System.Drawing.Point(3, 122);
            this._point4.MeasuringPointName = "Trizeps";
            this._point4.Name = "_point4";
            this._point4.Size = new System.Drawing.Size(525, 21);
            this._point4.TabIndex = 6;
            this._point4.Unit = "mm";
            // 
            // _labelFalte2
            // 
            this._labelFalte2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this._labelFalte2.Location = new System.Drawing.Point(205, 22);
            this._labelFalte2.Name = "_labelFalte2";
            this._labelFalte2.Size = new System.Drawing.Size(65, 15);
            this._labelFalte2.TabIndex = 4;
            this._labelFalte2.Text = "2. Falte";
            this._labelFalte2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // JacksonPollock7FaltenM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._groupDescription);
            this.Controls.Add(this._groupMesspunkte);
            this.Name = "JacksonPollock7FaltenM";
            this.Size = new System.Drawing.Size(534, 527);
            this._groupDescription.ResumeLayout(false);
            this._groupMesspunkte.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private MeasuringPoint _point3;
        private MeasuringPoint _point2;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupDescription;
        private EvmeVio.GUI.Controls.Modules.HelpPanel _panelHelp;
        private MeasuringPoint _point1;
        private System.Windows.Forms.Label _labelFalte1;
        private System.Windows.Forms.Label _labelFalte3;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupMesspunkte;
        private System.Windows.Forms.Label _labelFalte2;
        private MeasuringPoint _point7;
        private MeasuringPoint _point6;
        private MeasuringPoint _point5;
        private MeasuringPoint _point4;
    }
}
