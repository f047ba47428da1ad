/*
 * Shows six device buttons and turns a click into the AerolutionDiscipline that callers read
 * through Result. The designer wires each button's Click to DeviceSelected and its Enter/Leave to
 * the focus handlers, and the constructor then replaces the designer colours and captions. A click
 * stores the choice and closes the hosting form, so Result is meant to be read after that form
 * returns.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.Aerolution.Controls
{
    public partial class AerolutionEasyModeControl : UserControl
    {
		/// <summary>
		/// Starts as AnderesGerät, so Result reports that value if it is read before any button was
		/// clicked.
		/// </summary>
		private AerolutionDiscipline _result = AerolutionDiscipline.AnderesGerät;

		public AerolutionEasyModeControl()
		{
			InitializeComponent();

			// These colours must match the ones OnButtonLostFocus restores, otherwise a button
			// looks different after focus leaves it.
			this.buttonCross.ForeColor = this.buttonLaufband.ForeColor = this.buttonOther.ForeColor = this.buttonRad.ForeColor = this.buttonRudern.ForeColor = this.buttonRuhe.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
			this.buttonCross.BackColor = this.buttonLaufband.BackColor = this.buttonOther.BackColor = this.buttonRad.BackColor = this.buttonRudern.BackColor = this.buttonRuhe.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
			this.buttonCross.FlatAppearance.BorderColor = this.buttonLaufband.FlatAppearance.BorderColor = this.buttonOther.FlatAppearance.BorderColor = this.buttonRad.FlatAppearance.BorderColor = this.buttonRudern.FlatAppearance.BorderColor = this.buttonRuhe.FlatAppearance.BorderColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);

			// The localized strings are looked up by each button's name and replace the designer's
			// German captions.
			this.buttonCross.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionEasyModeControl), "buttonCross");
			this.buttonLaufband.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionEasyModeControl), "buttonLaufband");
			this.buttonOther.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionEasyModeControl), "buttonOther");
			this.buttonRad.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionEasyModeControl), "buttonRad");
			this.buttonRudern.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionEasyModeControl), "buttonRudern");
			this.buttonRuhe.Text = GlobalizationManager.Instance.GetString(typeof(AerolutionEasyModeControl), "buttonRuhe");
		}

		public AerolutionDiscipline Result
		{
			get { return _result; }
		}

		private void OnButtonGotFocus(object sender, EventArgs e)
		{
			// The cast relies on the handler being attached only to Buttons, as the designer does;
			// the highlight uses Background for the text and EvmeVioCI for the fill.
			var button = (Button)sender;
			button.ForeColor = GUITools.GetColor(EvmeVioColors.Background);
			button.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
		}

		private void OnButtonLostFocus(object sender, EventArgs e)
		{
			var button = (Button)sender;
			button.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
			button.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
		}

		/// <summary>
		/// Picks the discipline by comparing sender by reference; a sender that matches no button
		/// leaves _result unchanged and yields Cancel.
		/// </summary>
		private void DeviceSelected(object sender, EventArgs e)
		{
			DialogResult result = DialogResult.OK;

			if (sender == this.buttonCross)
			{
				_result = AerolutionDiscipline.Crosstrainer;
			}
			else if (sender == this.buttonLaufband)
			{
				_result = AerolutionDiscipline.Laufband;
			}
			else if (sender == this.buttonOther)
			{
				_result = AerolutionDiscipline.AnderesGerät;
			}
			else if (sender == this.buttonRad)
			{
				_result = AerolutionDiscipline.Rad;
			}
			else if (sender == this.buttonRudern)
			{
				_result = AerolutionDiscipline.Rudern;
			}
			else if (sender == this.buttonRuhe)
			{
				_result = AerolutionDiscipline.Ruhemessung;
			}
			else
			{
				result = DialogResult.Cancel;
			}

			// Without a hosting form the choice is only stored; otherwise, for example, a click on
			// buttonRad sets Rad and gives the form an OK result before closing it.
			if (ParentForm == null) return;
			ParentForm.DialogResult = result;
			ParentForm.Close();
		}
    }
}
