/*
 * Edits a printing disclaimer configuration made of two text blocks, each with a headline, a body
 * text and flags for customer and trainer signatures, where block 2 is switched on by its own
 * checkbox. Reading Data copies the controls into a configuration object, and setting it copies
 * the object into the controls. When a "Signotec" interface is available, test buttons send a
 * block's body text to the signature device. They stay disabled until the device's finish callback
 * enables them again.
 */
namespace EvmeVio.GUI.Controls.Printing
{
	using System;
	using System.Windows.Forms;
	using EvmeVio.Application;
	using EvmeVio.Application.Printing;
	
	
	/// <summary>
	/// Summary description for DisclaimerEditor.
	/// </summary>
	public partial class DisclaimerEditor : UserControl
	{
		/// <summary>
		/// Holds the object last given to Data, or one created on first read. The getter writes
		/// into this same instance, so a caller's object is updated in place.
		/// </summary>
		private PrintingDisclaimerConfiguration _config;

		/// <summary>
		/// Initializes a new instance of the <see cref="DisclaimerEditor"/> class.
		/// </summary>
		public DisclaimerEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.Load" />
		/// event.
		/// </summary>
		/// <param name="e">An <see cref="System.EventArgs" /> that contains the
		/// event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The null check lets the control load without a running application, as in the
			// designer.
			if (EvmeVioApplication.Instance != null && 
				EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("Signotec"))
			{
				_btnSignotecTest1.Visible = _btnSignotecTest2.Visible = true;
				// Makes room for the 122 px test buttons, which are anchored top right at x 426
				// and would otherwise overlap the headline boxes.
				_tbHeadline1.Width -= 128;
				_tbHeadline2.Width -= 128;
			}
		}
		
		#region Control events
		
		private void CbEnableBlock2CheckedChanged(object sender, System.EventArgs e)
		{
			bool enableControls = _cbEnableBlock2.Checked;
			// The designer starts these controls disabled, so they only become editable through
			// this checkbox.
			_cbTrainer2.Enabled = _cbCustomer2.Enabled = _tbHeadline2.Enabled = _tbDisclaimer2.Enabled = enableControls;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the data.
		/// </summary>
		/// <value>The data.</value>
		public PrintingDisclaimerConfiguration Data
		{
			get 
			{ 
				if(_config ==  null)
					_config = new PrintingDisclaimerConfiguration();
				
				_config.Headline1 = _tbHeadline1.Text;
				_config.Headline2 = _tbHeadline2.Text;
				_config.Text1 = _tbDisclaimer1.Text;
				_config.Text2 = _tbDisclaimer2.Text;
				_config.SignCustomer1 = _cbCustomer1.Checked;
				_config.SignCustomer2 = _cbCustomer2.Checked;
				_config.SignUser1 = _cbTrainer1.Checked;
				_config.SignUser2 = _cbTrainer2.Checked;
				_config.Active2 = _cbEnableBlock2.Checked;
				return _config;
			}
			set
			{
				// A null value clears the field but leaves the controls unchanged, so the next
				// read builds a new object from the current control values.
				_config = value;
				if (value != null)
				{
					_tbHeadline1.Text = _config.Headline1;
					_tbHeadline2.Text = _config.Headline2;
					_tbDisclaimer1.Text = _config.Text1;
					_tbDisclaimer2.Text = _config.Text2;
					_cbCustomer1.Checked = _config.SignCustomer1;
					_cbCustomer2.Checked = _config.SignCustomer2;
					_cbTrainer1.Checked = _config.SignUser1;
					_cbTrainer2.Checked = _config.SignUser2;
					// If this changes the check state, CheckedChanged fires and sets block 2's
					// controls enabled or disabled to match.
					_cbEnableBlock2.Checked = _config.Active2;
				}
			}
		}
		#endregion


		void _btnSignotecTest1_Click(object sender, EventArgs e)
		{
			StartTest(_tbDisclaimer1.Text);
		}

		void _btnSignotecTest2_Click(object sender, EventArgs e)
		{
			StartTest(_tbDisclaimer2.Text);
		}

		void StartTest(string text)
		{
			// Both buttons stay disabled until TestFinished, so only one test can run at a time.
			_btnSignotecTest1.Enabled = _btnSignotecTest2.Enabled = false;

			// The buttons are only made visible when OnLoad found this interface.
			var device = (EvmeVioApplication.Instance.Interfaces.GetInterface("Signotec") as ISignatureDevice);
			device.RunDialogTextTest(
				text, 
				TestResult, 
				TestFinished,
				TestFailed);
		}

		void TestFailed(string context, int code, string message)
		{
			EvmeVioUI.Instance.ShowError("Ein Fehler ist beim Test aufgetreten", message, new Exception(context), false);
		}

		void TestFinished(int code)
		{
			// The callback may arrive off the UI thread, so Invoke moves the re-enabling onto it.
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<bool>(EnableTestButtons), true);
				return;
			}
			EnableTestButtons(true);
		}

		void TestResult(int code)
		{
			// A code of zero or more counts as accepted by the device, and a negative code as
			// rejected.
			if (code >= 0)
			{
				EvmeVioUI.Instance.ShowConfirm("Der angegebene Text wurde erfolgreich vom Signaturpad angenommen.");
			}
			else
			{
				EvmeVioUI.Instance.ShowWarning("Test nicht erfolgreich.", "Der angegebene Text wurde nicht vom Signaturpad angenommen. Möglicherweise ist der Text zu lang oder enthält ungültige Zeichen.", false);
			}
		}


		void EnableTestButtons(bool enabled)
		{
			_btnSignotecTest1.Enabled = _btnSignotecTest2.Enabled = enabled;
		}
	}
}
