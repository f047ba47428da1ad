/*
 * Hosts a hidden ActiveX component for one measurement at a time. A caller stores the parameter
 * string through SendParameters, and pressing start initialises the component with this control's
 * window handle and sends that string. The component then raises receive-data events: status flags
 * drive the label, the start button and an error flag, and progress flags drive the progress bar.
 * Any other flag delivers the scale ID and raw result, exposed through ScaleID and Result. If
 * building the component fails, the control still appears but only shows a warning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using log4net;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.InBody
{
	/// <summary>
	/// Hosts the device's ActiveX component, sends the parameter string to it and collects status,
	/// progress and the final result from its events.
	/// </summary>
	public class InBodyMeasurementControl : UserControl, IDisposable
	{
		/// <summary>
		/// Holds the last string given to SendParameters. It is read only when the start button is
		/// clicked, so a later SendParameters call replaces what will be sent.
		/// </summary>
		private string _scaleData;
		/// <summary>
		/// Set when construction fails or status "SF" arrives, and cleared by statuses "PS", "ST",
		/// "SU" and by any progress event. While it is set, unknown status codes keep the error
		/// text.
		/// </summary>
		private bool _statusError;
		private static readonly ILog _logger = LogManager.GetLogger(typeof(InBodyMeasurementControl));
		private AxDataCompatiableLib.AxDataCompatiable axDataCompatiable1;
		private IContainer components;
		private Button _buttonStart;
		private TextBox _tbLogBox;
		private ProgressBar _pbProgressBar;
		private Label _lStatusText;
		private PictureBox _pbScaleType;
		private PictureBox _pbLogo;

		public InBodyMeasurementControl()
		{
			// If the ActiveX control cannot be created the control stays usable but start is
			// disabled and a warning is shown.
			try {
				this.InitializeComponent ();
			}
			catch (Exception) {
				_statusError = true;
				if (_buttonStart != null)
					_buttonStart.Enabled = false;
				EvmeVioUI.Instance.ShowWarning (GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "warningLookinBody" ), GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "warningLookinBodyDescription" ), true );
				// _pbLogo is the last control created in InitializeComponent, so a non-null logo
				// means every field Initialize uses exists and setup can go on.
				if (_pbLogo == null)
					return;
			}
			// Skips localisation and images when no application instance exists, so the control
			// can be built without one.
			if (EvmeVioApplication.Instance == null)
				return;
			this.Initialize ();
		}

		/// <summary>
		/// Debug swaps the logo for the raw event log, which share the same area.
		/// </summary>
		public bool Debug { set {
			_pbLogo.Visible = !value;
			_tbLogBox.Visible = value;
		} }
		
		
		/// <summary>
		/// Raw result text from the last event whose flag was neither "1000" nor "1100"; each such
		/// event overwrites it.
		/// </summary>
		public string Result {
			get;
			set;
		}
		
		/// <summary>
		/// Set from the flag of the same event that sets Result.
		/// </summary>
		public string ScaleID {
			get;
			private set;
		}

		/// <summary>
		/// Calls through IDisposable land here because the class re-implements the interface. The
		/// ActiveX host is disposed first, then the ordinary Dispose chain runs.
		/// </summary>
		void IDisposable.Dispose ()
		{
			this.axDataCompatiable1.Dispose ();
			this.Dispose ();
		}
		
		private void Initialize()
		{
			BackColor = Color.White;
			this.Name = GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "headline" );
			this._buttonStart.Text = GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "startMeasurement" );
			_lStatusText.Text = GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "status.scaleNotFound" );
			_pbScaleType.Image = Interfaces.InBody.Properties.Resources.InBody720;
			_pbLogo.Image = Interfaces.InBody.Properties.Resources.InBodyLogo;
		}
		
		/// <summary>
		/// Only stores the string; it is sent when the start button is pressed.
		/// </summary>
		internal void SendParameters ( string inBodyParameterString ) 
		{
			_scaleData = inBodyParameterString;
		}
		
		/// <summary>
		/// Only writes a warning to the log; it neither stops the component nor changes the
		/// controls.
		/// </summary>
		internal void StopMeasurement() 
		{
			InBodyMeasurementControl._logger.Warn ( "Measurement cancelled by user." );
		}
		
		private void axDataCompatiable1_EvtActionResult ( object sender, AxDataCompatiableLib._DDataCompatiableEvents_EvtActionResultEvent e )
		{
			MessageBox.Show ( "Das Inbody-Kommunikationssystem übermittelte folgende Nachricht:" + e.mSG );
		}
		
		/// <summary>
		/// Flag "1000" carries status codes, "1100" progress, and any other flag is taken as the
		/// scale ID with the result string as its data.
		/// </summary>
		private void AxDataCompatiable1EvtRcvData ( object sender, AxDataCompatiableLib._DDataCompatiableEvents_EvtRcvDataEvent e )
		{
			// Every event is written to the log box before dispatch, and that box is only visible
			// in debug mode.
			this._tbLogBox.AppendText ( e.nFlag + ": " + e.strData + "\r\n" );
			string nFlag = e.nFlag;
			double progress;
			switch (nFlag) {
			case "1000":
				switch (e.strData) {
				case "PS":
					_lStatusText.Text = GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "status.waitForInput" );
					_statusError = false;
					break;
				case "ST":
					_lStatusText.Text = GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "status.waitForInput" );
					_statusError = false;
					break;
				case "SU":
					_lStatusText.Text = GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "status.finished" );
					_buttonStart.Enabled = true;
					_statusError = false;
					break;
				case "SF":
					_lStatusText.Text = GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "status.error" );
					// Sets both the error flag and the button state to true, so a failed
					// measurement can be restarted.
					_statusError = _buttonStart.Enabled = true;
					break;
				default:
					// While an error is shown, unknown status codes leave the error text in place.
					if (!this._statusError)
						this._lStatusText.Text = GlobalizationManager.Instance.GetString ( typeof(InBodyMeasurementControl), "status.inProgress" );
					break;
				}
				break;
			case "1100":
				this._statusError = false;
				// Parsing uses the current culture, and text that does not parse leaves the bar
				// unchanged. Math.Round rounds halves to even, so "42.5" gives 42 and "43.7" gives
				// 44 where '.' is the decimal separator.
				if (!double.TryParse ( e.strData.Trim (), out progress ))
					break;
				// A value outside the bar's range makes the ProgressBar setter throw.
				this._pbProgressBar.Value = (int) Math.Round ( progress, 0 );
				break;
			default:
				this.ScaleID = e.nFlag;
				this.Result = e.strData;
				break;
			}
		}

		private void ButtonStartClick ( object sender, EventArgs e )
		{
			try {
				// Disabled before sending so a second click cannot start another send. Status
				// "SU", status "SF" or the catch block below enables it again.
				this._buttonStart.Enabled = false;
				// The control's window handle is passed to the component, which needs the handle
				// created first.
				this.axDataCompatiable1.InitCom ( this.Handle.ToString () );
				this.axDataCompatiable1.DataSend ( "110", _scaleData );
			}
			catch (Exception ex) {
				// On failure the button is re-enabled so the user can retry.
				InBodyMeasurementControl._logger.Warn ( "Inbody Interface:Error sending the following String: " + _scaleData + "\r\nSee error log for details" );
				InBodyMeasurementControl._logger.Error ( "Inbody Interface:Error sending the following String: " + this._scaleData, ex );
				this._buttonStart.Enabled = true;
			}
		}

		protected override void Dispose ( bool disposing )
		{
			if (disposing && this.components != null)
				this.components.Dispose ();
			base.Dispose ( disposing );
		}
		
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(InBodyMeasurementControl));
			axDataCompatiable1 = new AxDataCompatiableLib.AxDataCompatiable();
			_buttonStart = new Button();
			_tbLogBox = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			_pbProgressBar = new ProgressBar();
			_lStatusText = new Label();
			_pbScaleType = new PictureBox();
			_pbLogo = new PictureBox();
			((ISupportInitialize)axDataCompatiable1).BeginInit();
			((ISupportInitialize)_pbScaleType).BeginInit();
			((ISupportInitialize)_pbLogo).BeginInit();
			SuspendLayout();
			// 
			// axDataCompatiable1
			// 
			axDataCompatiable1.Enabled = true;
			axDataCompatiable1.Location = new Point(3, 3);
			axDataCompatiable1.Name = "axDataCompatiable1";
			axDataCompatiable1.OcxState = ((AxHost.State)(resources.GetObject("axDataCompatiable1.OcxState")));
			axDataCompatiable1.Size = new Size(100, 50);
			axDataCompatiable1.TabIndex = 0;
			axDataCompatiable1.Visible = false;
			axDataCompatiable1.EvtRcvData += new AxDataCompatiableLib._DDataCompatiableEvents_EvtRcvDataEventHandler(this.AxDataCompatiable1EvtRcvData);
			axDataCompatiable1.EvtActionResult += new AxDataCompatiableLib._DDataCompatiableEvents_EvtActionResultEventHandler(this.axDataCompatiable1_EvtActionResult);
			// 
			// _buttonStart
			// 
			_buttonStart.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			                                       | AnchorStyles.Right)));
			_buttonStart.Cursor = Cursors.Hand;
			_buttonStart.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_buttonStart.Location = new Point(265, 30);
			_buttonStart.Name = "_buttonStart";
			_buttonStart.Size = new Size(150, 58);
			_buttonStart.TabIndex = 18;
			_buttonStart.Text = "Messung starten";
			_buttonStart.UseVisualStyleBackColor = true;
			_buttonStart.Click += new EventHandler(this.ButtonStartClick);
			// 
			// _tbLogBox
			// 
			_tbLogBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			_tbLogBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_tbLogBox.Location = new System.Drawing.Point(0, 245);
			_tbLogBox.Multiline = true;
			_tbLogBox.Name = "_tbLogBox";
			_tbLogBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			_tbLogBox.Size = new System.Drawing.Size(437, 100);
			_tbLogBox.TabIndex = 19;
			_tbLogBox.Visible = false;
			_tbLogBox.WordWrap = false;
			// 
			// _pbProgressBar
			// 
			_pbProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			_pbProgressBar.Location = new System.Drawing.Point(3, 219);
			_pbProgressBar.Name = "_pbProgressBar";
			_pbProgressBar.Size = new System.Drawing.Size(437, 20);
			_pbProgressBar.TabIndex = 20;
			// 
			// _lStatusText
			// 
			_lStatusText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			_lStatusText.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_lStatusText.Location = new System.Drawing.Point(3, 197);
			_lStatusText.Name = "_lStatusText";
			_lStatusText.Size = new System.Drawing.Size(437, 19);
			_lStatusText.TabIndex = 21;
			_lStatusText.Text = "Scale not ready.";
			_lStatusText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// _pbScaleType
			// 
			_pbScaleType.Location = new System.Drawing.Point(3, 3);
			_pbScaleType.Name = "_pbScaleType";
			_pbScaleType.Size = new System.Drawing.Size(160, 190);
			_pbScaleType.TabIndex = 22;
			_pbScaleType.TabStop = false;
			// 
			// _pbLogo
			// 
			_pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			_pbLogo.Location = new System.Drawing.Point(73, 245);
			_pbLogo.Name = "_pbLogo";
			_pbLogo.Size = new System.Drawing.Size(315, 101);
			_pbLogo.TabIndex = 23;
			_pbLogo.TabStop = false;
			// 
			// InBodyMeasurementControl
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(_pbScaleType);
			Controls.Add(_buttonStart);
			Controls.Add(axDataCompatiable1);
			Controls.Add(_pbProgressBar);
			Controls.Add(_lStatusText);
			Controls.Add(_pbLogo);
			Controls.Add(_tbLogBox);
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			MinimumSize = new System.Drawing.Size(440, 345);
			Name = "InBodyMeasurementControl";
			Size = new System.Drawing.Size(440, 345);
			((ISupportInitialize)axDataCompatiable1).EndInit();
			((ISupportInitialize)_pbScaleType).EndInit();
			((ISupportInitialize)_pbLogo).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

	}
}
