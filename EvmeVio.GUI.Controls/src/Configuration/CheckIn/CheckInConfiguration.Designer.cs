using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Configuration.CheckIn
{
    public partial class CheckInConfiguration
    {
        #region Components

        /// <summary>
        /// Gets or sets the components
        /// </summary>
        /// <value>
        /// The components.
        /// </value>
        private IContainer components;

        #endregion

        #region Methods

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(Boolean disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inits the component
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._scrollPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textConfigurationControlAdmittanceBeforeAppointment = new EvmeVio.GUI.Controls.Configuration.TextConfigurationControl();
            this.yesNoConfigurationControlAppointmentBasedCheckIn = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.appointmentBasedCheckInButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel4 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._autoRefreshCockpit = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.autoRefreshCockpitButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel2 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel3 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.waitAnimation1 = new EvmeVio.GUI.Controls.Common.WaitAnimation();
            this._comboAutoCheckInServices = new System.Windows.Forms.ComboBox();
            this._yesNoAutomaticCheckIn = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.automaticCheckInButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._useCheckIn = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._autoCheckoutMinutes = new EvmeVio.GUI.Controls.Configuration.TextConfigurationControl();
            this._afterDays = new EvmeVio.GUI.Controls.Configuration.TextConfigurationControl();
            this._useCheckOut = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.checkOutButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._headlineCockpit = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._headlineCheckOut = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._headlineTasks = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this._lastCheckInCount = new EvmeVio.GUI.Controls.Configuration.TextConfigurationControl();
            this._showInCockpit = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.showInCockpitButtonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel1 = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._createTasks = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._buttonPanel = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._help = new System.Windows.Forms.WebBrowser();
            this._toolbarRight = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._toolbarLeft = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._spacer = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._scrollPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.yesNoConfigurationControlAppointmentBasedCheckIn.SuspendLayout();
            this._autoRefreshCockpit.SuspendLayout();
            this.panel2.SuspendLayout();
            this._yesNoAutomaticCheckIn.SuspendLayout();
            this._useCheckOut.SuspendLayout();
            this._showInCockpit.SuspendLayout();
            this._createTasks.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollPanel
            // 
            this._scrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._scrollPanel.AutoScroll = true;
            this._scrollPanel.Controls.Add(this.panel1);
            this._scrollPanel.Location = new System.Drawing.Point(0, 60);
            this._scrollPanel.Name = "_scrollPanel";
            this._scrollPanel.Size = new System.Drawing.Size(450, 914);
            this._scrollPanel.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.textConfigurationControlAdmittanceBeforeAppointment);
            this.panel1.Controls.Add(this.yesNoConfigurationControlAppointmentBasedCheckIn);
            this.panel1.Controls.Add(this._autoRefreshCockpit);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this._yesNoAutomaticCheckIn);
            this.panel1.Controls.Add(this._useCheckIn);
            this.panel1.Controls.Add(this._autoCheckoutMinutes);
            this.panel1.Controls.Add(this._afterDays);
            this.panel1.Controls.Add(this._useCheckOut);
            this.panel1.Controls.Add(this._headlineCockpit);
            this.panel1.Controls.Add(this._headlineCheckOut);
            this.panel1.Controls.Add(this._headlineTasks);
            this.panel1.Controls.Add(this._lastCheckInCount);
            this.panel1.Controls.Add(this._showInCockpit);
            this.panel1.Controls.Add(this._createTasks);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 872);
            this.panel1.TabIndex = 10;
            // 
            // textConfigurationControlAdmittanceBeforeAppointment
            // 
            this.textConfigurationControlAdmittanceBeforeAppointment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textConfigurationControlAdmittanceBeforeAppointment.BackColor = System.Drawing.Color.White;
            this.textConfigurationControlAdmittanceBeforeAppointment.Enabled = false;
            this.textConfigurationControlAdmittanceBeforeAppointment.ErrorText = "";
            this.textConfigurationControlAdmittanceBeforeAppointment.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textConfigurationControlAdmittanceBeforeAppointment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.textConfigurationControlAdmittanceBeforeAppointment.IsReadOnly = false;
            this.textConfigurationControlAdmittanceBeforeAppointment.IsUppercaseOnly = false;
            this.textConfigurationControlAdmittanceBeforeAppointment.Label = "Zugang vor Termin (Minuten)";
            this.textConfigurationControlAdmittanceBeforeAppointment.Location = new System.Drawing.Point(0, 250);
            this.textConfigurationControlAdmittanceBeforeAppointment.Name = "textConfigurationControlAdmittanceBeforeAppointment";
            this.textConfigurationControlAdmittanceBeforeAppointment.ShowError = false;
            this.textConfigurationControlAdmittanceBeforeAppointment.Size = new System.Drawing.Size(450, 70);
            this.textConfigurationControlAdmittanceBeforeAppointment.TabIndex = 14;
            this.textConfigurationControlAdmittanceBeforeAppointment.Value = "";
            this.textConfigurationControlAdmittanceBeforeAppointment.ValueChanged += new System.EventHandler<System.EventArgs>(this.textConfigurationControlAdmittanceBeforeAppointment_ValueChanged);
            // 
            // yesNoConfigurationControlAppointmentBasedCheckIn
            // 
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.yesNoConfigurationControlAppointmentBasedCheckIn.BackColor = System.Drawing.Color.White;
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Controls.Add(this.appointmentBasedCheckInButtonPanel);
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Controls.Add(this.evmeVioRadioButtonPanel4);
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.yesNoConfigurationControlAppointmentBasedCheckIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Label = "Check-In nur mit Termin";
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Location = new System.Drawing.Point(0, 179);
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Name = "yesNoConfigurationControlAppointmentBasedCheckIn";
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Size = new System.Drawing.Size(450, 70);
            this.yesNoConfigurationControlAppointmentBasedCheckIn.TabIndex = 13;
            this.yesNoConfigurationControlAppointmentBasedCheckIn.Value = false;
            this.yesNoConfigurationControlAppointmentBasedCheckIn.ValueChanged += new System.EventHandler(this.yesNoConfigurationControlAppointmentBasedCheckIn_ValueChanged);
            // 
            // appointmentBasedCheckInButtonPanel
            // 
            this.appointmentBasedCheckInButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.appointmentBasedCheckInButtonPanel.Buttons = null;
            this.appointmentBasedCheckInButtonPanel.Location = new System.Drawing.Point(320, 10);
            this.appointmentBasedCheckInButtonPanel.Name = "appointmentBasedCheckInButtonPanel";
            this.appointmentBasedCheckInButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.appointmentBasedCheckInButtonPanel.SelectedIndex = -1;
            this.appointmentBasedCheckInButtonPanel.Size = new System.Drawing.Size(110, 50);
            this.appointmentBasedCheckInButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel4
            // 
            this.evmeVioRadioButtonPanel4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel4.Buttons = null;
            this.evmeVioRadioButtonPanel4.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel4.Name = "evmeVioRadioButtonPanel4";
            this.evmeVioRadioButtonPanel4.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.evmeVioRadioButtonPanel4.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel4.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel4.TabIndex = 2;
            // 
            // _autoRefreshCockpit
            // 
            this._autoRefreshCockpit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._autoRefreshCockpit.BackColor = System.Drawing.Color.White;
            this._autoRefreshCockpit.Controls.Add(this.autoRefreshCockpitButtonPanel);
            this._autoRefreshCockpit.Controls.Add(this.evmeVioRadioButtonPanel2);
            this._autoRefreshCockpit.Controls.Add(this.evmeVioRadioButtonPanel3);
            this._autoRefreshCockpit.Enabled = false;
            this._autoRefreshCockpit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._autoRefreshCockpit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._autoRefreshCockpit.Label = "Cockpit automatisch aktualisieren";
            this._autoRefreshCockpit.Location = new System.Drawing.Point(0, 639);
            this._autoRefreshCockpit.Name = "_autoRefreshCockpit";
            this._autoRefreshCockpit.Size = new System.Drawing.Size(450, 70);
            this._autoRefreshCockpit.TabIndex = 12;
            this._autoRefreshCockpit.Value = false;
            // 
            // autoRefreshCockpitButtonPanel
            // 
            this.autoRefreshCockpitButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.autoRefreshCockpitButtonPanel.Buttons = null;
            this.autoRefreshCockpitButtonPanel.Location = new System.Drawing.Point(320, 10);
            this.autoRefreshCockpitButtonPanel.Name = "autoRefreshCockpitButtonPanel";
            this.autoRefreshCockpitButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.autoRefreshCockpitButtonPanel.SelectedIndex = -1;
            this.autoRefreshCockpitButtonPanel.Size = new System.Drawing.Size(110, 50);
            this.autoRefreshCockpitButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel2
            // 
            this.evmeVioRadioButtonPanel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel2.Buttons = null;
            this.evmeVioRadioButtonPanel2.Location = new System.Drawing.Point(330, 10);
            this.evmeVioRadioButtonPanel2.Name = "evmeVioRadioButtonPanel2";
            this.evmeVioRadioButtonPanel2.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.evmeVioRadioButtonPanel2.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel2.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel2.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel3
            // 
            this.evmeVioRadioButtonPanel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel3.Buttons = null;
            this.evmeVioRadioButtonPanel3.Location = new System.Drawing.Point(236, 10);
            this.evmeVioRadioButtonPanel3.Name = "evmeVioRadioButtonPanel3";
            this.evmeVioRadioButtonPanel3.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.evmeVioRadioButtonPanel3.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel3.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel3.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.waitAnimation1);
            this.panel2.Controls.Add(this._comboAutoCheckInServices);
            this.panel2.Location = new System.Drawing.Point(0, 140);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(450, 39);
            this.panel2.TabIndex = 11;
            // 
            // waitAnimation1
            // 
            this.waitAnimation1.Bordered = false;
            this.waitAnimation1.IsSmallAnimation = true;
            this.waitAnimation1.Location = new System.Drawing.Point(10, 8);
            this.waitAnimation1.Name = "waitAnimation1";
            this.waitAnimation1.Size = new System.Drawing.Size(28, 23);
            this.waitAnimation1.TabIndex = 1;
            this.waitAnimation1.Text = "waitAnimation1";
            this.waitAnimation1.Visible = false;
            // 
            // _comboAutoCheckInServices
            // 
            this._comboAutoCheckInServices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboAutoCheckInServices.Enabled = false;
            this._comboAutoCheckInServices.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboAutoCheckInServices.FormattingEnabled = true;
            this._comboAutoCheckInServices.Location = new System.Drawing.Point(42, 6);
            this._comboAutoCheckInServices.Name = "_comboAutoCheckInServices";
            this._comboAutoCheckInServices.Size = new System.Drawing.Size(388, 27);
            this._comboAutoCheckInServices.TabIndex = 0;
            // 
            // _yesNoAutomaticCheckIn
            // 
            this._yesNoAutomaticCheckIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._yesNoAutomaticCheckIn.BackColor = System.Drawing.Color.White;
            this._yesNoAutomaticCheckIn.Controls.Add(this.automaticCheckInButtonPanel);
            this._yesNoAutomaticCheckIn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoAutomaticCheckIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoAutomaticCheckIn.Label = "Automatischer Check-In";
            this._yesNoAutomaticCheckIn.Location = new System.Drawing.Point(0, 70);
            this._yesNoAutomaticCheckIn.Name = "_yesNoAutomaticCheckIn";
            this._yesNoAutomaticCheckIn.Size = new System.Drawing.Size(450, 70);
            this._yesNoAutomaticCheckIn.TabIndex = 10;
            this._yesNoAutomaticCheckIn.Value = false;
            this._yesNoAutomaticCheckIn.ValueChanged += new System.EventHandler(this._yesNoAutomaticCheckIn_ValueChanged);
            // 
            // automaticCheckInButtonPanel
            // 
            this.automaticCheckInButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.automaticCheckInButtonPanel.Buttons = null;
            this.automaticCheckInButtonPanel.Location = new System.Drawing.Point(320, 10);
            this.automaticCheckInButtonPanel.Name = "automaticCheckInButtonPanel";
            this.automaticCheckInButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.automaticCheckInButtonPanel.SelectedIndex = -1;
            this.automaticCheckInButtonPanel.Size = new System.Drawing.Size(110, 50);
            this.automaticCheckInButtonPanel.TabIndex = 2;
            // 
            // _useCheckIn
            // 
            this._useCheckIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._useCheckIn.BackColor = System.Drawing.Color.White;
            this._useCheckIn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._useCheckIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._useCheckIn.Label = "Check-In aktivieren";
            this._useCheckIn.Location = new System.Drawing.Point(0, 0);
            this._useCheckIn.Name = "_useCheckIn";
            this._useCheckIn.Size = new System.Drawing.Size(450, 70);
            this._useCheckIn.TabIndex = 0;
            this._useCheckIn.Value = false;
            this._useCheckIn.ValueChanged += new System.EventHandler(this.Options_ValueChanged);
            // 
            // _autoCheckoutMinutes
            // 
            this._autoCheckoutMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._autoCheckoutMinutes.BackColor = System.Drawing.Color.White;
            this._autoCheckoutMinutes.Enabled = false;
            this._autoCheckoutMinutes.ErrorText = "";
            this._autoCheckoutMinutes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._autoCheckoutMinutes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._autoCheckoutMinutes.IsReadOnly = false;
            this._autoCheckoutMinutes.IsUppercaseOnly = false;
            this._autoCheckoutMinutes.Label = "Wieviele Minuten als eingecheckt anzeigen?";
            this._autoCheckoutMinutes.Location = new System.Drawing.Point(0, 799);
            this._autoCheckoutMinutes.Name = "_autoCheckoutMinutes";
            this._autoCheckoutMinutes.ShowError = false;
            this._autoCheckoutMinutes.Size = new System.Drawing.Size(450, 70);
            this._autoCheckoutMinutes.TabIndex = 9;
            this._autoCheckoutMinutes.Value = "";
            // 
            // _afterDays
            // 
            this._afterDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._afterDays.BackColor = System.Drawing.Color.White;
            this._afterDays.Enabled = false;
            this._afterDays.ErrorText = "";
            this._afterDays.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._afterDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._afterDays.IsReadOnly = false;
            this._afterDays.IsUppercaseOnly = false;
            this._afterDays.Label = "Tage ohne Check-In";
            this._afterDays.Location = new System.Drawing.Point(0, 409);
            this._afterDays.Name = "_afterDays";
            this._afterDays.ShowError = false;
            this._afterDays.Size = new System.Drawing.Size(450, 70);
            this._afterDays.TabIndex = 3;
            this._afterDays.Value = "";
            // 
            // _useCheckOut
            // 
            this._useCheckOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._useCheckOut.BackColor = System.Drawing.Color.White;
            this._useCheckOut.Controls.Add(this.checkOutButtonPanel);
            this._useCheckOut.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._useCheckOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._useCheckOut.Label = "Check-Out aktivieren";
            this._useCheckOut.Location = new System.Drawing.Point(0, 729);
            this._useCheckOut.Name = "_useCheckOut";
            this._useCheckOut.Size = new System.Drawing.Size(450, 70);
            this._useCheckOut.TabIndex = 8;
            this._useCheckOut.Value = false;
            this._useCheckOut.ValueChanged += new System.EventHandler(this.Options_ValueChanged);
            // 
            // checkOutButtonPanel
            // 
            this.checkOutButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkOutButtonPanel.Buttons = null;
            this.checkOutButtonPanel.Location = new System.Drawing.Point(330, 10);
            this.checkOutButtonPanel.Name = "checkOutButtonPanel";
            this.checkOutButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.checkOutButtonPanel.SelectedIndex = -1;
            this.checkOutButtonPanel.Size = new System.Drawing.Size(110, 50);
            this.checkOutButtonPanel.TabIndex = 2;
            // 
            // _headlineCockpit
            // 
            this._headlineCockpit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._headlineCockpit.Location = new System.Drawing.Point(0, 479);
            this._headlineCockpit.Name = "_headlineCockpit";
            this._headlineCockpit.Size = new System.Drawing.Size(450, 23);
            this._headlineCockpit.TabIndex = 4;
            this._headlineCockpit.Text = "Cockpit";
            // 
            // _headlineCheckOut
            // 
            this._headlineCheckOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._headlineCheckOut.Location = new System.Drawing.Point(0, 709);
            this._headlineCheckOut.Name = "_headlineCheckOut";
            this._headlineCheckOut.Size = new System.Drawing.Size(450, 23);
            this._headlineCheckOut.TabIndex = 7;
            this._headlineCheckOut.Text = "Check-Out";
            // 
            // _headlineTasks
            // 
            this._headlineTasks.Location = new System.Drawing.Point(0, 319);
            this._headlineTasks.Name = "_headlineTasks";
            this._headlineTasks.Size = new System.Drawing.Size(450, 23);
            this._headlineTasks.TabIndex = 2;
            this._headlineTasks.Text = "Aufgaben";
            // 
            // _lastCheckInCount
            // 
            this._lastCheckInCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lastCheckInCount.BackColor = System.Drawing.Color.White;
            this._lastCheckInCount.Enabled = false;
            this._lastCheckInCount.ErrorText = "";
            this._lastCheckInCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lastCheckInCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._lastCheckInCount.IsReadOnly = false;
            this._lastCheckInCount.IsUppercaseOnly = false;
            this._lastCheckInCount.Label = "Anzahl der zuletzt eingecheckten Kunden";
            this._lastCheckInCount.Location = new System.Drawing.Point(0, 569);
            this._lastCheckInCount.Name = "_lastCheckInCount";
            this._lastCheckInCount.ShowError = false;
            this._lastCheckInCount.Size = new System.Drawing.Size(450, 70);
            this._lastCheckInCount.TabIndex = 6;
            this._lastCheckInCount.Value = "";
            // 
            // _showInCockpit
            // 
            this._showInCockpit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._showInCockpit.BackColor = System.Drawing.Color.White;
            this._showInCockpit.Controls.Add(this.showInCockpitButtonPanel);
            this._showInCockpit.Controls.Add(this.evmeVioRadioButtonPanel1);
            this._showInCockpit.Enabled = false;
            this._showInCockpit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._showInCockpit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._showInCockpit.Label = "Check-Ins im Cockpit anzeigen";
            this._showInCockpit.Location = new System.Drawing.Point(0, 499);
            this._showInCockpit.Name = "_showInCockpit";
            this._showInCockpit.Size = new System.Drawing.Size(450, 70);
            this._showInCockpit.TabIndex = 5;
            this._showInCockpit.Value = false;
            this._showInCockpit.ValueChanged += new System.EventHandler(this.Options_ValueChanged);
            // 
            // showInCockpitButtonPanel
            // 
            this.showInCockpitButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.showInCockpitButtonPanel.Buttons = null;
            this.showInCockpitButtonPanel.Location = new System.Drawing.Point(330, 10);
            this.showInCockpitButtonPanel.Name = "showInCockpitButtonPanel";
            this.showInCockpitButtonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.showInCockpitButtonPanel.SelectedIndex = -1;
            this.showInCockpitButtonPanel.Size = new System.Drawing.Size(110, 50);
            this.showInCockpitButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel1
            // 
            this.evmeVioRadioButtonPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel1.Buttons = null;
            this.evmeVioRadioButtonPanel1.Location = new System.Drawing.Point(236, 10);
            this.evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this.evmeVioRadioButtonPanel1.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel1.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 2;
            // 
            // _createTasks
            // 
            this._createTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._createTasks.BackColor = System.Drawing.Color.White;
            this._createTasks.Controls.Add(this._buttonPanel);
            this._createTasks.Enabled = false;
            this._createTasks.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._createTasks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._createTasks.Label = "Aufgaben erstellen";
            this._createTasks.Location = new System.Drawing.Point(0, 339);
            this._createTasks.Name = "_createTasks";
            this._createTasks.Size = new System.Drawing.Size(450, 70);
            this._createTasks.TabIndex = 1;
            this._createTasks.Value = false;
            this._createTasks.ValueChanged += new System.EventHandler(this.Options_ValueChanged);
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._buttonPanel.Buttons = null;
            this._buttonPanel.Location = new System.Drawing.Point(236, 10);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.JA_NEIN;
            this._buttonPanel.SelectedIndex = -1;
            this._buttonPanel.Size = new System.Drawing.Size(110, 50);
            this._buttonPanel.TabIndex = 2;
            // 
            // _help
            // 
            this._help.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._help.Location = new System.Drawing.Point(460, 60);
            this._help.MinimumSize = new System.Drawing.Size(20, 20);
            this._help.Name = "_help";
            this._help.Size = new System.Drawing.Size(439, 917);
            this._help.TabIndex = 8;
            // 
            // _toolbarRight
            // 
            this._toolbarRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolbarRight.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbarRight.DrawBackground = true;
            this._toolbarRight.DrawBottomLine = false;
            this._toolbarRight.Location = new System.Drawing.Point(460, 0);
            this._toolbarRight.Name = "_toolbarRight";
            this._toolbarRight.Size = new System.Drawing.Size(439, 60);
            this._toolbarRight.TabIndex = 10;
            // 
            // _toolbarLeft
            // 
            this._toolbarLeft.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._toolbarLeft.DrawBackground = true;
            this._toolbarLeft.DrawBottomLine = true;
            this._toolbarLeft.Location = new System.Drawing.Point(0, 0);
            this._toolbarLeft.Name = "_toolbarLeft";
            this._toolbarLeft.Size = new System.Drawing.Size(450, 60);
            this._toolbarLeft.TabIndex = 9;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 980);
            this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.RIGHT;
            this._spacer.TabIndex = 6;
            // 
            // CheckInConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this._toolbarRight);
            this.Controls.Add(this._toolbarLeft);
            this.Controls.Add(this._help);
            this.Controls.Add(this._scrollPanel);
            this.Controls.Add(this._spacer);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CheckInConfiguration";
            this.Size = new System.Drawing.Size(899, 977);
            this._scrollPanel.ResumeLayout(false);
            this._scrollPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.yesNoConfigurationControlAppointmentBasedCheckIn.ResumeLayout(false);
            this._autoRefreshCockpit.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this._yesNoAutomaticCheckIn.ResumeLayout(false);
            this._useCheckOut.ResumeLayout(false);
            this._showInCockpit.ResumeLayout(false);
            this._createTasks.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
