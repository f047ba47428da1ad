using EvmeVio.Application.Globalization;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.Tanita.Controls {
    public class SelectBC601DataSetControl : UserControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox _gbDatasets;
        private Panel _pDataSets;
        private System.Collections.Generic.List<BodyfatResult> _dataSets;

        public SelectBC601DataSetControl() {
            InitializeComponent();
            _gbDatasets.Text = GlobalizationManager.Instance.GetString(typeof(SelectBC601DataSetControl), "datensaetze");
        }

        public System.Collections.Generic.List<BodyfatResult> SetDataSets {
            set {
                _dataSets = value;
                _pDataSets.Controls.Clear();
                for (int i = 0; i < value.Count; i++) {
                    _pDataSets.Controls.Add(BodyfatResultToCheckbox(value[i], i));
                }
            }
        }

        private RadioButton BodyfatResultToCheckbox(BodyfatResult bodyfatResult, int index) {
            RadioButton rb = new RadioButton {
                AutoSize = false,
                Location = new System.Drawing.Point(10, 10 + Font.Height * 2 * index),
                Width = _pDataSets.Width - 30,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Height = (int)(Font.Height * 1.5),
                Text = bodyfatResult.ToString(),
                BackColor = GUITools.GetColor(EvmeVioColors.Background)
            };
            return rb;
        }

        public BodyfatResult SelectedDataset {
            get {
                for (int i = 0; i < _pDataSets.Controls.Count; i++) {
                    if (((RadioButton) _pDataSets.Controls[i]).Checked) {
                        return _dataSets[i];
                    }
                }
                return null;
            }
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent() {
            this._gbDatasets = new System.Windows.Forms.GroupBox();
            this._pDataSets = new System.Windows.Forms.Panel();
            this._gbDatasets.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbDatasets
            // 
            this._gbDatasets.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._gbDatasets.Controls.Add(this._pDataSets);
            this._gbDatasets.Location = new System.Drawing.Point(3, 3);
            this._gbDatasets.Name = "_gbDatasets";
            this._gbDatasets.Size = new System.Drawing.Size(417, 144);
            this._gbDatasets.TabIndex = 0;
            this._gbDatasets.TabStop = false;
            this._gbDatasets.Text = "Datensätze";
            // 
            // _pDataSets
            // 
            this._pDataSets.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._pDataSets.AutoScroll = true;
            this._pDataSets.Location = new System.Drawing.Point(6, 19);
            this._pDataSets.Name = "_pDataSets";
            this._pDataSets.Size = new System.Drawing.Size(405, 119);
            this._pDataSets.TabIndex = 0;
            // 
            // SelectBC601DataSetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._gbDatasets);
            this.Name = "SelectBC601DataSetControl";
            this.Size = new System.Drawing.Size(423, 150);
            this._gbDatasets.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
