/*
 * Shows a labelled drop-down of scale type names inside a group box. A caller first fills the list
 * with PossibleScaleTypes and then reads or writes the choice through SelectedScaleType. The
 * getter moves itself onto the UI thread when it is called from another thread. Localized texts
 * and the background colour are applied only at run time, when the application instance exists, so
 * the designer keeps the texts set in InitializeComponent.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.Application.Interfaces.Evderel.Controls
{
    public class EvderelScaleTypeConfigControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        #region Constructors + initializers

        public EvderelScaleTypeConfigControl()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Returns early in the designer or without an application instance, so the control
            // keeps its default texts and colour.
            if (DesignMode || EvmeVioApplication.Instance == null)
                return;

            SuspendLayout();
            BackColor = GUITools.GetColor(EvmeVioColors.Background);

            this._lScaleType.Text = GlobalizationManager.Instance.GetString(typeof(EvderelScaleTypeConfigControl), "cbScaleModel");
            _groupBoxScaleType.Text = GlobalizationManager.Instance.GetString(typeof(EvderelScaleTypeConfigControl), "headlineScaleModel");

            ResumeLayout();
        }

        #endregion Constructors + initializers

        #region public methods

        public void PossibleScaleTypes(string[] scaleTypes)
        {
            // Clearing first makes each call replace the list rather than append to it, which also
            // drops any current selection.
            _cbScaleType.Items.Clear();
            _cbScaleType.Items.AddRange(scaleTypes);
        }

        #endregion public methods

        #region Properties

        /// <summary>
        /// Returns the selected scale type.
        /// </summary>
        /// <returns>The currently selected scale type.</returns>
        private string GetScaleType()
        {
            // From a worker thread, the method runs itself again on the UI thread through
            // InvokeSafe and returns what the lambda wrote into the local, which starts as an
            // empty string.
            if (InvokeRequired)
            {
                var selectedScaleType = string.Empty;
                this.InvokeSafe(() => { selectedScaleType = GetScaleType(); });
                return selectedScaleType;
            }

            // An empty list and a list with nothing selected both give an empty string, never
            // null.
            if (_cbScaleType.Items.Count == 0 || _cbScaleType.SelectedItem == null)
                return "";

            return _cbScaleType.SelectedItem.ToString();
        }

        /// <summary>
        /// Gets or sets the selected scale type.
        /// If the new value not found in drop down list, the selected item is not changed.
        /// </summary>
        public string SelectedScaleType
        {
            get { return GetScaleType(); }
            set
            {
                // Items are compared as strings, so the cast requires string items. With no match
                // the selection stays as it was, and with duplicates the last match wins.
                foreach (var item in _cbScaleType.Items)
                {
                    if ((string)item == value)
                        _cbScaleType.SelectedItem = item;
                }
            }
        }

        #endregion Properties

        #region Nested types

        private delegate string GetScaleTypeDelegate();

        #endregion Nested types

        #region IDisposable - Implementation

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable Implementation

        #region Component Designer - generated code

        private ComboBox _cbScaleType;
        private Label _lScaleType;
        private ContentGroupBox _groupBoxScaleType;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._cbScaleType = new System.Windows.Forms.ComboBox();
            this._lScaleType = new System.Windows.Forms.Label();
            this._groupBoxScaleType = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._groupBoxScaleType.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cbScaleType
            // 
            this._cbScaleType.AccessibleName = "ComPortSelection";
            this._cbScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbScaleType.FormattingEnabled = true;
            this._cbScaleType.Location = new System.Drawing.Point(188, 24);
            this._cbScaleType.Name = "_cbScaleType";
            this._cbScaleType.Size = new System.Drawing.Size(142, 21);
            this._cbScaleType.TabIndex = 2;
            // 
            // _lScaleType
            // 
            this._lScaleType.Location = new System.Drawing.Point(6, 27);
            this._lScaleType.Name = "_lScaleType";
            this._lScaleType.Size = new System.Drawing.Size(176, 18);
            this._lScaleType.TabIndex = 1;
            this._lScaleType.Text = "Modell:";
            this._lScaleType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _groupBoxScaleType
            // 
            this._groupBoxScaleType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBoxScaleType.Clickable = true;
            this._groupBoxScaleType.Controls.Add(this._cbScaleType);
            this._groupBoxScaleType.Controls.Add(this._lScaleType);
            this._groupBoxScaleType.DrawLine = true;
            this._groupBoxScaleType.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupBoxScaleType.Location = new System.Drawing.Point(3, 3);
            this._groupBoxScaleType.Name = "_groupBoxScaleType";
            this._groupBoxScaleType.Size = new System.Drawing.Size(447, 50);
            this._groupBoxScaleType.TabIndex = 4;
            this._groupBoxScaleType.TabStop = false;
            this._groupBoxScaleType.Text = "Modell";
            // 
            // EvderelScaleTypeConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._groupBoxScaleType);
            this.Name = "EvderelScaleTypeConfigControl";
            this.Size = new System.Drawing.Size(455, 58);
            this._groupBoxScaleType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer - generated code
    }
}
