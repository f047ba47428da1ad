/*
 * A WinForms user control that records the side of scoliosis convexity, left or right, and a
 * vertebra named as the maximum. The vertebra can be typed in or picked from a spine dialog.
 * Callers read the side through ScoliosisType as an int, and read or set the vertebra text through
 * Maximum. Neither property checks its value. When the application instance exists, the labels are
 * replaced with localized strings at load time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.Modules.VisualFindings.Main;
using EvmeVio.Modules.VisualFindings.Properties;
using EvmeVio.GUI.Controls.BodyView;
using Vorerkrankungen = EvmeVio.Modules.RequiredModules.Vorerkrankungen;

namespace EvmeVio.Modules.VisualFindings.Scoliosis
{
	/// <summary>
	/// This reusable panel offers only the left/right choice and the vertebra. There is no "none"
	/// button, and it reports none while neither button is checked.
	/// </summary>
	public class ScoliosisLeftRight : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both radio buttons sit in this control, so WinForms unchecks one when the other is
        /// checked. Neither starts checked, so ScoliosisType starts as NoScoliosis.
        /// </summary>
        private RadioButton _radioRight;
        private RadioButton _radioLeft;
        private Label label1;
        private Button _buttonSelectSpine;
        /// <summary>
        /// Holds the vertebra as free text. Typing or the spine dialog can fill it, and Maximum
        /// passes the text through unchanged.
        /// </summary>
        private OskTextBox _textMaximum;
        private Label _labelMaximum;
        /// <summary>
        /// Draws a large disabled brace between the radio buttons and the vertebra fields. OnLoad
        /// leaves its text alone.
        /// </summary>
        private Label _labelKlammer;

		public ScoliosisLeftRight()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// This handler is attached to Load and is empty. It runs after the texts are set, because
        /// base.OnLoad raises Load only after OnLoad has done its work.
        /// </summary>
        private void ScoliosisLeftRight_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The texts are localized only when the application is running, so the designer keeps the
        /// built-in German labels.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null)
            {
                // Each key is looked up under the runtime type, so a subclass would read strings
                // filed under its own type.
                this.label1.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "label");
                this._radioLeft.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "left");
                this._radioRight.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "right");
                this._labelMaximum.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "max");
                this._buttonSelectSpine.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "selectspine");
            }
            // Calling the base last means Load subscribers already see the localized labels.
            base.OnLoad(e);
        }

        /// <summary>
        /// This returns the Module.ScoliosisType value as an int. Left is checked first. If neither
        /// button is checked, it returns NoScoliosis.
        /// </summary>
        public int ScoliosisType
        {
            get
            {
                if (_radioLeft.Checked == true)
                {
                    return (int)Main.Module.ScoliosisType.Left;
                }
                if (_radioRight.Checked == true)
                {
                    return (int)Main.Module.ScoliosisType.Right;
                }
                return (int)Main.Module.ScoliosisType.NoScoliosis;
            }
        }

        /// <summary>
        /// This reads and writes the vertebra text box directly. Setting it replaces any text the
        /// user typed.
        /// </summary>
        public string Maximum
        {
            get
            {
                return _textMaximum.Text;
            }
            set
            {
                _textMaximum.Text = value;
            }
        }

        #region -- Implementierung ScoliosisLeftRight --
        private void _buttonSelectSpine_Click(object sender, EventArgs e)
        {
            Vorerkrankungen.Popups.Wirbelsaeule dlg = new Vorerkrankungen.Popups.Wirbelsaeule();
            // The mode is set before the dialog is shown, so it applies from the start.
            dlg.ControlMode = Vorerkrankungen.Module.WSControlMode.GeneralisedBone;
            // The dialog and its sizing are the same as on the main screen. The maximum is only
            // updated when the dialog ends with OK.
            if (EvmeVioUI.Instance.ShowDialog(dlg, new EvmeVioDialogSubmitEventHandler(dlg.CheckDialogFinished), "Wirbelgelenke", dlg.Width + 55, dlg.Height + 122, true) == DialogResult.OK)
            {
                // The chosen id is stored as display text, so Maximum later returns this string
                // and not the numeric id.
                _textMaximum.Text = Vorerkrankungen.Tools.WirbelIDToString(dlg.WirbelID, false);
            }
        }
        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose. When disposing is
			// false, they are left alone.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this._radioRight = new System.Windows.Forms.RadioButton();
            this._radioLeft = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this._buttonSelectSpine = new System.Windows.Forms.Button();
            this._textMaximum = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelMaximum = new System.Windows.Forms.Label();
            this._labelKlammer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _radioRight
            // 
            this._radioRight.AutoSize = true;
            this._radioRight.Location = new System.Drawing.Point(48, 85);
            this._radioRight.Name = "_radioRight";
            this._radioRight.Size = new System.Drawing.Size(112, 17);
            this._radioRight.TabIndex = 4;
            this._radioRight.Text = "Konvexität Rechts";
            this._radioRight.UseVisualStyleBackColor = true;
            // 
            // _radioLeft
            // 
            this._radioLeft.AutoSize = true;
            this._radioLeft.Location = new System.Drawing.Point(48, 62);
            this._radioLeft.Name = "_radioLeft";
            this._radioLeft.Size = new System.Drawing.Size(103, 17);
            this._radioLeft.TabIndex = 3;
            this._radioLeft.Text = "Konvexität Links";
            this._radioLeft.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "weitere Informationen zur Skoliose:";
            // 
            // _buttonSelectSpine
            // 
            this._buttonSelectSpine.Location = new System.Drawing.Point(259, 83);
            this._buttonSelectSpine.Name = "_buttonSelectSpine";
            this._buttonSelectSpine.Size = new System.Drawing.Size(110, 30);
            this._buttonSelectSpine.TabIndex = 10;
            this._buttonSelectSpine.Text = "Wirbel auswählen";
            this._buttonSelectSpine.UseVisualStyleBackColor = true;
            this._buttonSelectSpine.Click += new System.EventHandler(this._buttonSelectSpine_Click);
            // 
            // _textMaximum
            // 
            this._textMaximum.Location = new System.Drawing.Point(259, 59);
            this._textMaximum.Name = "_textMaximum";
            this._textMaximum.Size = new System.Drawing.Size(110, 20);
            this._textMaximum.TabIndex = 9;
            // 
            // _labelMaximum
            // 
            this._labelMaximum.AutoSize = true;
            this._labelMaximum.Location = new System.Drawing.Point(202, 62);
            this._labelMaximum.Name = "_labelMaximum";
            this._labelMaximum.Size = new System.Drawing.Size(51, 13);
            this._labelMaximum.TabIndex = 8;
            this._labelMaximum.Text = "Maximum";
            // 
            // _labelKlammer
            // 
            this._labelKlammer.AutoSize = true;
            this._labelKlammer.Enabled = false;
            this._labelKlammer.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelKlammer.Location = new System.Drawing.Point(166, 59);
            this._labelKlammer.Name = "_labelKlammer";
            this._labelKlammer.Size = new System.Drawing.Size(30, 42);
            this._labelKlammer.TabIndex = 11;
            this._labelKlammer.Text = "}";
            // 
            // ScoliosisLeftRight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelKlammer);
            this.Controls.Add(this._buttonSelectSpine);
            this.Controls.Add(this._textMaximum);
            this.Controls.Add(this._labelMaximum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._radioRight);
            this.Controls.Add(this._radioLeft);
            this.Name = "ScoliosisLeftRight";
            this.Size = new System.Drawing.Size(392, 145);
            this.Load += new System.EventHandler(this.ScoliosisLeftRight_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion

	}
}
