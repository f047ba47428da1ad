using EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;

namespace EvmeVio.Modules.RequiredModules.Koerperfett.SloanUI
{
    public class Sloan2FaltenM : System.Windows.Forms.UserControl
    {
        #region Private Fields as UI.Controls

        private System.ComponentModel.IContainer components = null;
        private MeasuringPoint _point2;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupDescription;
        private EvmeVio.GUI.Controls.Modules.HelpPanel _panelHelp;
        private MeasuringPoint _point1;
        private System.Windows.Forms.Label _labelFalte1;
        private System.Windows.Forms.Label _labelFalte3;
        private EvmeVio.GUI.Controls.Common.ContentGroupBox _groupMesspunkte;
        private System.Windows.Forms.Label _labelFalte2;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Sloan2FaltenM()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Load auf Formular.
        /// Setzt Texte auf Controls.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            if (EvmeVio.Application.EvmeVioApplication.Instance != null)
            {
                _labelFalte1.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Falte", "1. ");
                _labelFalte2.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Falte", "2. ");
                _labelFalte3.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Falte", "3. ");
                _groupMesspunkte.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Titel.Messpunkte");
                _groupDescription.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Titel.Hilfe");
            }
            _point1.Focus();
        }
        #endregion


        #region Properties

        /// <summary>
        /// set the Unit for the two measurement points.
        /// </summary>
        public string Unit
        {
            get
            {
                return _point1.Unit;
            }
            set
            {
                _point1.Unit = _point2.Unit = value;
            }
        }

        /// <summary>
        /// the name of the first value
        /// </summary>
        public string NamePoint1
        {
            get
            {
                return _point1.MeasuringPointName;
            }
            set
            {
                _point1.MeasuringPointName = value;
            }
        }

        /// <summary>
        /// the name of the second value
        /// </summary>
        public string NamePoint2
        {
            get
            {
                return _point2.MeasuringPointName;
            }
            set
            {
                _point2.MeasuringPointName = value;
            }
        }

        /// <summary>
        /// the HelpId of the description panel
        /// </summary>
        public string HelpId
        {
            get
            {
                return _panelHelp.HelpId;
            }
            set
            {
                if (value != null)
                {
                    _panelHelp.ShowHelp(value);
                }
            }
        }

        /// <summary>
        /// Average value of the first measuring point.
        /// </summary>
        public double Point1Value
        {
            get
            {
                return _point1.Average;
            }
        }

        /// <summary>
        /// Average value of the second measuring point.
        /// </summary>
        public double Point2Value
        {
            get
            {
                return _point2.Average;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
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
            this._point2 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._groupDescription = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._panelHelp = new EvmeVio.GUI.Controls.Modules.HelpPanel();
            this._point1 = new EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI.MeasuringPoint();
            this._labelFalte1 = new System.Windows.Forms.Label();
            this._labelFalte3 = new System.Windows.Forms.Label();
            this._groupMesspunkte = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._labelFalte2 = new System.Windows.Forms.Label();
            this._groupDescription.SuspendLayout();
            this._groupMesspunkte.SuspendLayout();
            this.SuspendLayout();
            // 
            // _point2
            // 
            this._point2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._point2.Location = new System.Drawing.Point(3, 69);
            this._point2.MeasuringPointName = "Oberschenkel";
            this._point2.Name = "_point2";
            this._point2.Size = new System.Drawing.Size(525, 21);
            this._point2.TabIndex = 1;
            this._point2.Unit = "mm";
            // 
            // _groupDescription
            // 
            this._groupDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupDescription.Clickable = true;
            this._groupDescription.Controls.Add(this._panelHelp);
            this._groupDescription.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupDescription.Location = new System.Drawing.Point(3, 128);
            this._groupDescription.Name = "_groupDescription";
            this._groupDescription.Size = new System.Drawing.Size(528, 330);
            this._groupDescription.TabIndex = 36;
            this._groupDescription.TabStop = false;
            this._groupDescription.Text = "Beschreibung der Messmethode";
            // 
            // _panelHelp
            // 
            this._panelHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._panelHelp.Location = new System.Drawing.Point(6, 14);
            this._panelHelp.Name = "_panelHelp";
            this._panelHelp.Size = new System.Drawing.Size(516, 312);
            this._panelHelp.TabIndex = 33;
            // 
            // _point1
            // 
            this._point1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._point1.Location = new System.Drawing.Point(3, 42);
            this._point1.MeasuringPointName = "Schulterblatt";
            this._point1.Name = "_point1";
            this._point1.Size = new System.Drawing.Size(525, 21);
            this._point1.TabIndex = 0;
            this._point1.Unit = "mm";
            // 
            // _labelFalte1
            // 
            this._labelFalte1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelFalte1.Location = new System.Drawing.Point(115, 22);
            this._labelFalte1.Name = "_labelFalte1";
            this._labelFalte1.Size = new System.Drawing.Size(65, 15);
            this._labelFalte1.TabIndex = 3;
            this._labelFalte1.Text = "1. Falte";
            this._labelFalte1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelFalte3
            // 
            this._labelFalte3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelFalte3.Location = new System.Drawing.Point(291, 22);
            this._labelFalte3.Name = "_labelFalte3";
            this._labelFalte3.Size = new System.Drawing.Size(65, 15);
            this._labelFalte3.TabIndex = 5;
            this._labelFalte3.Text = "3. Falte";
            this._labelFalte3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _groupMesspunkte
            // 
            this._groupMesspunkte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupMesspunkte.Clickable = true;
            this._groupMesspunkte.Controls.Add(this._labelFalte3);
            this._groupMesspunkte.Controls.Add(this._labelFalte2);
            this._groupMesspunkte.Controls.Add(this._labelFalte1);
            this._groupMesspunkte.Controls.Add(this._point2);
            this._groupMesspunkte.Controls.Add(this._point1);
            this._groupMesspunkte.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupMesspunkte.Location = new System.Drawing.Point(3, 7);
            this._groupMesspunkte.Name = "_groupMesspunkte";
            this._groupMesspunkte.Size = new System.Drawing.Size(528, 115);
            this._groupMesspunkte.TabIndex = 35;
            this._groupMesspunkte.TabStop = false;
            this._groupMesspunkte.Text = "Messpunkte";
            // 
            // _labelFalte2
            // 
            this._labelFalte2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelFalte2.Location = new System.Drawing.Point(203, 22);
            this._labelFalte2.Name = "_labelFalte2";
            this._labelFalte2.Size = new System.Drawing.Size(65, 15);
            this._labelFalte2.TabIndex = 4;
            this._labelFalte2.Text = "2. Falte";
            this._labelFalte2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Sloan2FaltenM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._groupDescription);
            this.Controls.Add(this._groupMesspunkte);
            this.Name = "Sloan2FaltenM";
            this.Size = new System.Drawing.Size(534, 464);
            this._groupDescription.ResumeLayout(false);
            this._groupMesspunkte.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
