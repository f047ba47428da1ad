/*
 * Provides the settings page for the EasyTorque or EasyCheck interface. SetConfiguration parses
 * XML into the shared Config.Instance and FillConfig copies it into the controls; GetConfiguration
 * runs the reverse, GetConfig, and serializes the result. The page can be switched on only when
 * GetInstCalPath finds a registry root directory, and it can launch the setup program from that
 * directory. Calibration runs on a BackgroundWorker: the click handler checks that the device is
 * online, DoWork drives the device timing and reports progress, and the completion handler stores
 * the two sensor offsets in fields that are saved on the next GetConfiguration. The combo box must
 * be filled before FillConfig runs, because the DeviceType setter searches its items.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using EvmeVio.Localization;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Tools.Registry;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.Application.Interfaces.EasyTorque.Configuration
{
    using Application = EvmeVio.Localization.Application;

    /// <summary>
    /// Outside code reaches this page only through the constructor and the two configuration
    /// overrides; every other method runs from a control event wired in InitializeComponent.
    /// </summary>
    public class InterfaceConfiguration : UserConfigurationControl
    {
        /// <summary>
        /// Static, so all instances share it; it records errors from starting the setup program,
        /// reading the registry and the calibration worker.
        /// </summary>
        private static readonly log4net.ILog Logger = 
            log4net.LogManager.GetLogger(typeof(InterfaceConfiguration));

        private System.ComponentModel.IContainer components = null;
        private CheckBox _cbActive;
        private FilledGroupBox _groupConfig;
        private Label _labelAbweichung;
        private OskTextBox _tbValueSensor1;
        private Button _buttonCalibrate;
        private Button _buttonStartInsCal;
        private OskTextBox _tbLastCalibrationSensor1;
        private Label _labelLastCalibration;
        private ProgressBar _progressMeasure;
        private System.ComponentModel.BackgroundWorker _worker;
        private FilledGroupBox _groupCalibration;
        private Label _labelStatus;
        private CheckBox _cbUseFastRendering;
        private InformationBrowserView _infoBrowser;
        private EvmeVioToolBar _evmeVioToolPanel;
        private FilledGroupBox filledGroupBox2;
        private OskTextBox _tbValueSensor2;
        private Label label2;
        private Label label3;
        private OskTextBox _tbLastCalibrationSensor2;
        private FilledGroupBox filledGroupBox1;
        private ComboBox comboBoxDeviceType;
        private Label label1;
        private CheckBox checkBoxExportFile;
        private OskTextBox oskTextBoxCSVFilePath;

        /// <summary>
        /// -1 until a stored or measured offset is loaded.
        /// </summary>
        private short _currentValueSensor1 = -1;
        /// <summary>
        /// Follows the same rule as sensor 1, and GetConfig saves it even while the sensor 2 panel
        /// is disabled.
        /// </summary>
        private short _currentValueSensor2 = -1;

        /// <summary>
        /// InitializeComponent must run first, because Init fills a combo box that
        /// InitializeComponent creates.
        /// </summary>
        public InterfaceConfiguration()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            FillComboBoxDeviceType();
        }

        private void FillComboBoxDeviceType()
        {
            // Clearing first means a repeated call still leaves exactly two items.
            comboBoxDeviceType.Items.Clear();
            // The enum travels as the item's DataObject, which the DeviceType getter and setter
            // later cast back.
            SimpleTextListItem item1 = new SimpleTextListItem("EasyTorque", TonusDeviceTypeEnum.EasyTorque);
            SimpleTextListItem item2 = new SimpleTextListItem("EasyCheck", TonusDeviceTypeEnum.EasyCheck);
            comboBoxDeviceType.Items.Add(item1);
            comboBoxDeviceType.Items.Add(item2);
        }
        
        /// <summary>
        /// The texts are localized before base.OnLoad raises Load, so Load handlers already see the
        /// translated captions.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Initialize();
            _infoBrowser.ShowUrl("interface_EasyTorque.htm");
            base.OnLoad(e);
        }

        /// <summary>
        /// This also fires on the Checked changes that FillConfig makes, so loading a configuration
        /// sets the enabled state without a separate step.
        /// </summary>
        private void CbActiveCheckedChanged(object sender, EventArgs e)
        {
            // The calibration group, device settings and fast-rendering box follow the active
            // checkbox.
            _groupCalibration.Enabled = _groupConfig.Enabled = _cbUseFastRendering.Enabled = _cbActive.Checked;
        }

        private void Initialize()
        {
            // These resource strings replace the German defaults set in InitializeComponent each
            // time the page loads.
            _cbActive.Text = Application.UserConfig_EasyTorqueActive;
            _groupConfig.Text = Application.UserConfig_EasyTorqueSettings;
            _buttonStartInsCal.Text = Application.UserConfig_EasyTorqueStartInstacal;
            _labelLastCalibration.Text = Application.UserConfig_EasyTorqueLastCalibrated;
            _labelAbweichung.Text = Application.UserConfig_EasyTorqueMeasuredOffset;
            _groupCalibration.Text = Application.UserConfig_EasyTorqueCalibration;
            _labelStatus.Text = Application.UserConfig_EasyTorqueCalibrating1 +
                               "\r\n" +
                               Application.UserConfig_EasyTorqueCalibrating2;
            _buttonCalibrate.Text = Application.UserConfig_EasyTorqueStartCalibration;
            _cbUseFastRendering.Text = Application.UserConfig_EasyTorqueUseFastRenderer;

            // Colours come from the running application's style, so they are skipped in the
            // designer or before the application exists.
            if(DesignMode || EvmeVioApplication.Instance == null) return;
            // Suspending layout batches the colour changes into the single layout pass that
            // ResumeLayout(true) performs.
            SuspendLayout();
            // One colour goes to eight controls through a chained assignment; the sensor 2 boxes
            // and label1 to label3 are not in this chain.
            _labelAbweichung.ForeColor = _buttonCalibrate.ForeColor = _buttonStartInsCal.ForeColor =
                _labelLastCalibration.ForeColor = _cbUseFastRendering.ForeColor =
                    _tbLastCalibrationSensor1.ForeColor = _tbValueSensor1.ForeColor = _labelStatus.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            ResumeLayout(true);

        }

        /// <summary>
        /// Without an InstaCal install (no registry root found) the interface is forced off and
        /// cannot be switched on, regardless of the stored setting.
        /// </summary>
        private void FillConfig()
        {
            // The registry is read again on every SetConfiguration, so installing the tool takes
            // effect the next time a configuration is set.
            if(GetInstCalPath()==null)
            {
                // Unchecking raises CbActiveCheckedChanged and disables the groups; if the box was
                // already unchecked, the groups keep the disabled state they were given in
                // InitializeComponent.
                _cbActive.Checked = false;
                _cbActive.Enabled = false;
            }
            else
            {
                _cbActive.Checked = Config.Instance.IsActive;
                _cbActive.Enabled = true;
            }
            // The path is set before the checkbox, so when checking the box raises
            // CheckExportConfig the loaded path is already present to validate.
            oskTextBoxCSVFilePath.Text = Config.Instance.ExportFile;
            checkBoxExportFile.Checked = Config.Instance.AutoExportMeasurements;
            // Setting DeviceType also enables or disables the sensor 2 group, so it must follow
            // the combo box being filled.
            DeviceType = Config.Instance.DeviceType;
            _cbUseFastRendering.Checked = Config.Instance.UseFastRendering;
            _tbLastCalibrationSensor1.Text = Config.Instance.LastCalibrationSensor1;
            // GetConfig saves this field, not the text box, so the read-only box only displays the
            // value.
            _currentValueSensor1 = Config.Instance.CalibrationSensor1;
            _tbValueSensor1.Text = _currentValueSensor1.ToString();
            _tbLastCalibrationSensor2.Text = Config.Instance.LastCalibrationSensor2;
            _currentValueSensor2 = Config.Instance.CalibrationSensor2;
            _tbValueSensor2.Text = _currentValueSensor2.ToString();
        }

        /// <summary>
        /// Getter falls back to EasyTorque when nothing is selected. Setter enables the sensor 2
        /// panel only for EasyCheck; a value with no matching item leaves the selection unchanged.
        /// </summary>
        private TonusDeviceTypeEnum DeviceType
        {
            get
            {
                if (comboBoxDeviceType.SelectedItem == null)
                    return TonusDeviceTypeEnum.EasyTorque;
                // The cast relies on every item being a SimpleTextListItem that holds the enum, as
                // FillComboBoxDeviceType adds them.
                return (TonusDeviceTypeEnum) ((SimpleTextListItem)comboBoxDeviceType.SelectedItem).DataObject;
            }
            set
            {
                // The panel is set before the search, so a value with no matching item still
                // updates the panel.
                filledGroupBox2.Enabled = value == TonusDeviceTypeEnum.EasyCheck;
                foreach (object item in comboBoxDeviceType.Items)
                {
                    // The search stops at the first item whose enum equals the value; with the two
                    // items there is at most one match.
                    if ((TonusDeviceTypeEnum)((SimpleTextListItem)item).DataObject == value)
                    {
                        comboBoxDeviceType.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes straight into the shared singleton, so anything else that reads Config.Instance
        /// afterwards sees the values currently on screen.
        /// </summary>
        private void GetConfig()
        {
            Config.Instance.IsActive = _cbActive.Checked;
            Config.Instance.DeviceType = DeviceType;
            Config.Instance.UseFastRendering = _cbUseFastRendering.Checked;
            // Saves the offset from the last load or calibration; the text boxes for the offsets
            // are display only.
            Config.Instance.CalibrationSensor1 = _currentValueSensor1;
            Config.Instance.LastCalibrationSensor1 = _tbLastCalibrationSensor1.Text;
            Config.Instance.CalibrationSensor2 = _currentValueSensor2;
            Config.Instance.LastCalibrationSensor2 = _tbLastCalibrationSensor2.Text;
            Config.Instance.AutoExportMeasurements = checkBoxExportFile.Checked;
            Config.Instance.ExportFile = oskTextBoxCSVFilePath.Text;

        }

      

        /// <summary>
        /// A null xml keeps the current Config.Instance and only refreshes the controls from it.
        /// </summary>
        public override void SetConfiguration(string xml)
        {
            if (xml != null)
            {
                // The new instance is in place before FillConfig, so the controls show the parsed
                // values.
                Config.Instance = Config.FromXml(xml);
            }
            FillConfig();
            // The base override runs only after the controls are filled.
            base.SetConfiguration(xml);
        }

        /// <summary>
        /// Copies the control state into Config.Instance first, so the returned XML reflects what
        /// is on screen.
        /// </summary>
        public override string GetConfiguration()
        {
            GetConfig();
            return Config.Instance.ToXml();
        }

        private void _buttonStartInsCal_Click(object sender, EventArgs e)
        {
            StartInsCal();
        }

        /// <summary>
        /// Blocks the UI thread until the setup tool exits. With no registry path, Path.Combine
        /// throws before the try block is entered.
        /// </summary>
        private void StartInsCal()
        {
            string dir = GetInstCalPath();
            string path = System.IO.Path.Combine(dir, "inscal32.exe");
            Process p = new Process();
            p.StartInfo.FileName = path;
            // The working directory is the registry directory with a trailing separator, so the
            // program starts inside its own folder.
            p.StartInfo.WorkingDirectory = dir + System.IO.Path.DirectorySeparatorChar;
            try
            {
                // A failed start, such as a missing executable, is caught here, shown as a warning
                // and logged.
                p.Start();
                p.WaitForExit();
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowWarning(Application.EasyTorque_InitFailMessage,ex.Message,true);
                Logger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Reads HKLM\SOFTWARE\Universal Library\RootDir; returns null when any key or the value is
        /// missing, or when reading fails.
        /// </summary>
        private string GetInstCalPath()
        {
            QuickRegistry reg = new QuickRegistry();
            try
            {
                // Each failed open returns null straight away; later steps run only once the
                // earlier keys were found.
                if (!reg.OpenKey("HKEY_LOCAL_MACHINE", "SOFTWARE", false)) return null;
                if (reg.GetCurrentKey == null) return null;
                else if (reg.OpenKeyFromCurrentKey("Universal Library", false))
                {
                    if (reg.GetCurrentKey == null) return null;
                    else
                    {
                        // The value is converted with ToString, so a value that is not a string is
                        // returned as its string form.
                        object path = reg.GetValue("RootDir");
                        if (path != null)
                        {
                            return path.ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
            }
            
            // Also reached when the Universal Library key cannot be opened, or when a read throws
            // after being logged.
            return null;
        }

        private void _buttonCalibrate_Click(object sender, EventArgs e)
        {
            // A missing interface gives null and the click does nothing; a registered object that
            // is not an IEasyTorque makes the explicit cast throw.
            IEasyTorque easyTorque = (IEasyTorque)EvmeVioApplication.Instance.Interfaces.GetInterface("EasyTorque");
            // IsBusy blocks a second run while one is in progress; the button is also disabled for
            // the duration.
            if (!_worker.IsBusy && easyTorque != null)
            {
                // Calibration starts only while the device reports Online; otherwise a warning is
                // shown and nothing runs.
                if (easyTorque.CurrentState == Measurement.Measure.Status.Online)
                {
                    _buttonCalibrate.Enabled = false;
                    _labelStatus.Visible = true;
                    _progressMeasure.Minimum = 0;
                    // The range 0 to 5000 must cover every value DoWork reports, and resetting
                    // Value makes a repeated run start from an empty bar.
                    _progressMeasure.Maximum = 5000;
                    _progressMeasure.Value = 0;
                    // Started only after the UI is prepared, so the button is already disabled
                    // before any progress arrives.
                    _worker.RunWorkerAsync();
                }
                else
                {
                    EvmeVioUI.Instance.ShowWarning(this, Application.EasyTorque_MeasurementFailMessage, Application.EasyTorque_MeasurementFailMessageDescription, false);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls; progress goes through ReportProgress
        /// and the device is handed back in e.Result. The one-second wait after PrepareCalibration
        /// and the 250 ms waits around the measuring loop hold the fixed timing of the calibration
        /// run.
        /// </summary>
        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The device is looked up again on the worker thread instead of being passed in as the
            // worker's argument.
            IEasyTorque easyTorque = (IEasyTorque)EvmeVioApplication.Instance.Interfaces.GetInterface("EasyTorque");
            // Leaves e.Result null, which the completion handler then skips.
            if(easyTorque==null)return;
            // The device calls run in the order PrepareCalibration, StartMeasuring, then
            // EndCalibration in the completion handler, so the measuring phase always ends on the
            // UI thread.
            easyTorque.PrepareCalibration();
            System.Threading.Thread.Sleep(1000);
            // Serves as both the loop step and the sleep in milliseconds, which ties the progress
            // values to elapsed time.
            int time = 20;  
            easyTorque.StartMeasuring();
            System.Threading.Thread.Sleep(250);
            // Steps by 20 over 0..5000 inclusive, so 251 reports of 0, 20, ..., 5000 about 20 ms
            // apart, roughly 5 s plus the sleeps around it. Each value must stay within the bar's
            // Maximum of 5000 set in the click handler, or ProgressChanged throws.
            for (int i = 0; i <= 5000; i += time)
            {
                _worker.ReportProgress(i);
                System.Threading.Thread.Sleep(time);
            }
            System.Threading.Thread.Sleep(250);
            // Handing the device back through e.Result lets the completion handler finish without
            // another lookup.
            e.Result = easyTorque;
        }

        /// <summary>
        /// Runs back on the UI thread. Re-enables the button and hides the status whatever the
        /// outcome, then takes the offsets from EndCalibration and stamps both sensors with today's
        /// long date, even when only one sensor is in use.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // These two lines run before the error check, so a failed run still restores the
            // button and hides the status.
            _buttonCalibrate.Enabled = true;
            _labelStatus.Visible = false;
            if (e.Error != null)
            {
                // An error is only logged: no message is shown, and the offset fields keep their
                // previous values.
                Logger.Error(e.Error.ToString());
                return;
            }
            IEasyTorque easyTorque = (IEasyTorque)e.Result;
            if (easyTorque == null) return;
            // Called on the UI thread once the fixed-length measuring phase has ended.
            CalibrationData data = easyTorque.EndCalibration();
            // The new offsets live only in the fields until GetConfiguration saves them.
            _currentValueSensor1 = data.Sensor1;
            _currentValueSensor2 = data.Sensor2;
            _tbValueSensor1.Text = _currentValueSensor1.ToString();
            _tbValueSensor2.Text = _currentValueSensor2.ToString();
            // The date is formatted with the current culture's long date pattern.
            _tbLastCalibrationSensor1.Text = DateTime.Now.ToLongDateString();
            _tbLastCalibrationSensor2.Text = DateTime.Now.ToLongDateString();
        }

        private void _worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage here carries the elapsed-millisecond step (0 to 5000), not a
            // percentage, matching the bar range set before the run.
            _progressMeasure.Value = e.ProgressPercentage;
        }
        
        /// <summary>
        /// Writing DeviceType back re-selects the same item, which keeps the sensor 2 panel in step
        /// with the choice; selecting an already-selected item raises no further change event.
        /// </summary>
        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDeviceType.SelectedItem != null)
            {
                // The type is read from the selected item and written back, which runs the
                // setter's panel update.
                this.DeviceType = ((SimpleTextListItem)comboBoxDeviceType.SelectedItem).GetObject<TonusDeviceTypeEnum>();

            }
            else
            {
                // Selecting the EasyTorque item here raises this event once more, which then takes
                // the non-null branch and stops.
                this.DeviceType = TonusDeviceTypeEnum.EasyTorque;
            }

        }

        /// <summary>
        /// Marks the path red only while export is switched on and the path fails the check.
        /// </summary>
        private void CheckExportConfig(object sender, EventArgs e)
        {
            // Runs both when export is toggled and on every change to the path text, so the colour
            // follows typing.
            if (checkBoxExportFile.Checked)
            {
                if (CheckPathInfo())
                {
                    oskTextBoxCSVFilePath.BackColor = EvmeVioStyle.Background;
                }
                else
                {
                    oskTextBoxCSVFilePath.BackColor = EvmeVioStyle.Red;
                }
            }
            else
            {
                oskTextBoxCSVFilePath.BackColor = EvmeVioStyle.Background;
            }
        }


        /// <summary>
        /// Valid only for a non-blank path whose directory exists and that names a file; malformed
        /// paths that make the Path methods throw ArgumentException count as invalid.
        /// </summary>
        private bool CheckPathInfo()
        {
            // A path of only spaces counts as empty here.
            if (string.IsNullOrEmpty(oskTextBoxCSVFilePath.Text.Trim()))
                return false;

            try
            {
                // For example, "C:\data\out.csv" needs C:\data to exist; a bare "out.csv" has an
                // empty directory name, and Directory.Exists returns false for it.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(oskTextBoxCSVFilePath.Text)))
                    return false;
                // A path ending in a separator, such as "C:\data\", has an empty file name and is
                // rejected.
                if (string.IsNullOrEmpty(System.IO.Path.GetFileName(oskTextBoxCSVFilePath.Text)?.Trim()))
                    return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the components container is released here; base.Dispose disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code: it creates the controls, sets their German default texts and wires
        /// every event handler. The groups and the fast-rendering box start disabled until the
        /// active checkbox is checked. WorkerReportsProgress must stay true, or ReportProgress in
        /// DoWork throws.
        /// </summary>
        private void InitializeComponent()
        {
            this._cbActive = new System.Windows.Forms.CheckBox();
            this._groupConfig = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxDeviceType = new System.Windows.Forms.ComboBox();
            this._buttonStartInsCal = new System.Windows.Forms.Button();
            this._progressMeasure = new System.Windows.Forms.ProgressBar();
            this._tbLastCalibrationSensor1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelLastCalibration = new System.Windows.Forms.Label();
            this._labelAbweichung = new System.Windows.Forms.Label();
            this._tbValueSensor1 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._worker = new System.ComponentModel.BackgroundWorker();
            this._groupCalibration = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this.filledGroupBox2 = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._tbValueSensor2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._tbLastCalibrationSensor2 = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.filledGroupBox1 = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this._labelStatus = new System.Windows.Forms.Label();
            this._buttonCalibrate = new System.Windows.Forms.Button();
            this._cbUseFastRendering = new System.Windows.Forms.CheckBox();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.checkBoxExportFile = new System.Windows.Forms.CheckBox();
            this.oskTextBoxCSVFilePath = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._groupConfig.SuspendLayout();
            this._groupCalibration.SuspendLayout();
            this.filledGroupBox2.SuspendLayout();
            this.filledGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cbActive
            // 
            this._cbActive.AutoSize = true;
            this._cbActive.Location = new System.Drawing.Point(40, 65);
            this._cbActive.Name = "_cbActive";
            this._cbActive.Size = new System.Drawing.Size(156, 17);
            this._cbActive.TabIndex = 0;
            this._cbActive.Text = "Tonus Schnittstelle ist aktiv";
            this._cbActive.UseVisualStyleBackColor = true;
            this._cbActive.CheckedChanged += new System.EventHandler(this.CbActiveCheckedChanged);
            // 
            // _groupConfig
            // 
            this._groupConfig.BackColor = System.Drawing.Color.White;
            this._groupConfig.Collapsible = false;
            this._groupConfig.Controls.Add(this.label1);
            this._groupConfig.Controls.Add(this.comboBoxDeviceType);
            this._groupConfig.Controls.Add(this._buttonStartInsCal);
            this._groupConfig.Enabled = false;
            this._groupConfig.FillWidth = -1;
            this._groupConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupConfig.GroupBackColor = System.Drawing.Color.White;
            this._groupConfig.GroupBackColorLight = System.Drawing.Color.White;
            this._groupConfig.GroupBorderColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this._groupConfig.IsCollapsed = false;
            this._groupConfig.Location = new System.Drawing.Point(40, 190);
            this._groupConfig.Name = "_groupConfig";
            this._groupConfig.NotCollapsedHeight = 0;
            this._groupConfig.Size = new System.Drawing.Size(354, 121);
            this._groupConfig.TabIndex = 4;
            this._groupConfig.TabStop = false;
            this._groupConfig.Text = "GERÄTEEINSTELLUNGEN";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "Modell:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxDeviceType
            // 
            this.comboBoxDeviceType.FormattingEnabled = true;
            this.comboBoxDeviceType.Location = new System.Drawing.Point(97, 28);
            this.comboBoxDeviceType.Name = "comboBoxDeviceType";
            this.comboBoxDeviceType.Size = new System.Drawing.Size(241, 21);
            this.comboBoxDeviceType.TabIndex = 45;
            this.comboBoxDeviceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // _buttonStartInsCal
            // 
            this._buttonStartInsCal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonStartInsCal.Image = Properties.Resources.inscal32;
            this._buttonStartInsCal.Location = new System.Drawing.Point(9, 55);
            this._buttonStartInsCal.Name = "_buttonStartInsCal";
            this._buttonStartInsCal.Size = new System.Drawing.Size(333, 56);
            this._buttonStartInsCal.TabIndex = 3;
            this._buttonStartInsCal.Text = "EasyTorque Konfigurationsprogramm starten...";
            this._buttonStartInsCal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonStartInsCal.UseVisualStyleBackColor = true;
            this._buttonStartInsCal.Click += new System.EventHandler(this._buttonStartInsCal_Click);
            // 
            // _progressMeasure
            // 
            this._progressMeasure.Location = new System.Drawing.Point(10, 325);
            this._progressMeasure.Name = "_progressMeasure";
            this._progressMeasure.Size = new System.Drawing.Size(333, 23);
            this._progressMeasure.TabIndex = 6;
            // 
            // _tbLastCalibrationSensor1
            // 
            this._tbLastCalibrationSensor1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLastCalibrationSensor1.Location = new System.Drawing.Point(176, 35);
            this._tbLastCalibrationSensor1.Name = "_tbLastCalibrationSensor1";
            this._tbLastCalibrationSensor1.ReadOnly = true;
            this._tbLastCalibrationSensor1.Size = new System.Drawing.Size(142, 21);
            this._tbLastCalibrationSensor1.TabIndex = 5;
            this._tbLastCalibrationSensor1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _labelLastCalibration
            // 
            this._labelLastCalibration.BackColor = System.Drawing.Color.White;
            this._labelLastCalibration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelLastCalibration.Location = new System.Drawing.Point(20, 33);
            this._labelLastCalibration.Name = "_labelLastCalibration";
            this._labelLastCalibration.Size = new System.Drawing.Size(134, 23);
            this._labelLastCalibration.TabIndex = 4;
            this._labelLastCalibration.Text = "Letzte Kalibrierung:";
            this._labelLastCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelAbweichung
            // 
            this._labelAbweichung.BackColor = System.Drawing.Color.White;
            this._labelAbweichung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelAbweichung.Location = new System.Drawing.Point(20, 68);
            this._labelAbweichung.Name = "_labelAbweichung";
            this._labelAbweichung.Size = new System.Drawing.Size(134, 23);
            this._labelAbweichung.TabIndex = 2;
            this._labelAbweichung.Text = "gemessene Abweichung:";
            this._labelAbweichung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbValueSensor1
            // 
            this._tbValueSensor1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbValueSensor1.Location = new System.Drawing.Point(176, 62);
            this._tbValueSensor1.Name = "_tbValueSensor1";
            this._tbValueSensor1.ReadOnly = true;
            this._tbValueSensor1.Size = new System.Drawing.Size(142, 30);
            this._tbValueSensor1.TabIndex = 1;
            this._tbValueSensor1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _worker
            // 
            this._worker.WorkerReportsProgress = true;
            this._worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._worker_DoWork);
            this._worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._worker_ProgressChanged);
            this._worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
            // 
            // _groupCalibration
            // 
            this._groupCalibration.BackColor = System.Drawing.Color.White;
            this._groupCalibration.Collapsible = false;
            this._groupCalibration.Controls.Add(this.filledGroupBox2);
            this._groupCalibration.Controls.Add(this.filledGroupBox1);
            this._groupCalibration.Controls.Add(this._labelStatus);
            this._groupCalibration.Controls.Add(this._buttonCalibrate);
            this._groupCalibration.Controls.Add(this._progressMeasure);
            this._groupCalibration.Enabled = false;
            this._groupCalibration.FillWidth = -1;
            this._groupCalibration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._groupCalibration.GroupBackColor = System.Drawing.Color.White;
            this._groupCalibration.GroupBackColorLight = System.Drawing.Color.White;
            this._groupCalibration.GroupBorderColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this._groupCalibration.IsCollapsed = false;
            this._groupCalibration.Location = new System.Drawing.Point(40, 328);
            this._groupCalibration.Name = "_groupCalibration";
            this._groupCalibration.NotCollapsedHeight = 0;
            this._groupCalibration.Size = new System.Drawing.Size(354, 409);
            this._groupCalibration.TabIndex = 8;
            this._groupCalibration.TabStop = false;
            this._groupCalibration.Text = "KALIBRIERUNG";
            // 
            // filledGroupBox2
            // 
            this.filledGroupBox2.Collapsible = false;
            this.filledGroupBox2.Controls.Add(this._tbValueSensor2);
            this.filledGroupBox2.Controls.Add(this.label2);
            this.filledGroupBox2.Controls.Add(this.label3);
            this.filledGroupBox2.Controls.Add(this._tbLastCalibrationSensor2);
            this.filledGroupBox2.FillWidth = -1;
            this.filledGroupBox2.GroupBackColor = System.Drawing.Color.White;
            this.filledGroupBox2.GroupBackColorLight = System.Drawing.Color.White;
            this.filledGroupBox2.GroupBorderColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.filledGroupBox2.IsCollapsed = false;
            this.filledGroupBox2.Location = new System.Drawing.Point(10, 147);
            this.filledGroupBox2.Name = "filledGroupBox2";
            this.filledGroupBox2.NotCollapsedHeight = 0;
            this.filledGroupBox2.Size = new System.Drawing.Size(333, 109);
            this.filledGroupBox2.TabIndex = 9;
            this.filledGroupBox2.TabStop = false;
            this.filledGroupBox2.Text = "Sensor 2";
            // 
            // _tbValueSensor2
            // 
            this._tbValueSensor2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbValueSensor2.Location = new System.Drawing.Point(176, 62);
            this._tbValueSensor2.Name = "_tbValueSensor2";
            this._tbValueSensor2.ReadOnly = true;
            this._tbValueSensor2.Size = new System.Drawing.Size(142, 30);
            this._tbValueSensor2.TabIndex = 1;
            this._tbValueSensor2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "gemessene Abweichung:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Letzte Kalibrierung:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbLastCalibrationSensor2
            // 
            this._tbLastCalibrationSensor2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbLastCalibrationSensor2.Location = new System.Drawing.Point(176, 35);
            this._tbLastCalibrationSensor2.Name = "_tbLastCalibrationSensor2";
            this._tbLastCalibrationSensor2.ReadOnly = true;
            this._tbLastCalibrationSensor2.Size = new System.Drawing.Size(142, 21);
            this._tbLastCalibrationSensor2.TabIndex = 5;
            this._tbLastCalibrationSensor2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // filledGroupBox1
            // 
            this.filledGroupBox1.Collapsible = false;
            this.filledGroupBox1.Controls.Add(this._tbValueSensor1);
            this.filledGroupBox1.Controls.Add(this._labelAbweichung);
            this.filledGroupBox1.Controls.Add(this._labelLastCalibration);
            this.filledGroupBox1.Controls.Add(this._tbLastCalibrationSensor1);
            this.filledGroupBox1.FillWidth = -1;
            this.filledGroupBox1.GroupBackColor = System.Drawing.Color.White;
            this.filledGroupBox1.GroupBackColorLight = System.Drawing.Color.White;
            this.filledGroupBox1.GroupBorderColor = System.Drawing.Color.FromArgb(169, 179, 189);
            this.filledGroupBox1.IsCollapsed = false;
            this.filledGroupBox1.Location = new System.Drawing.Point(10, 32);
            this.filledGroupBox1.Name = "filledGroupBox1";
            this.filledGroupBox1.NotCollapsedHeight = 0;
            this.filledGroupBox1.Size = new System.Drawing.Size(333, 109);
            this.filledGroupBox1.TabIndex = 8;
            this.filledGroupBox1.TabStop = false;
            this.filledGroupBox1.Text = "Sensor 1";
            // 
            // _labelStatus
            // 
            this._labelStatus.BackColor = System.Drawing.Color.White;
            this._labelStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelStatus.Location = new System.Drawing.Point(10, 353);
            this._labelStatus.Name = "_labelStatus";
            this._labelStatus.Size = new System.Drawing.Size(333, 47);
            this._labelStatus.TabIndex = 7;
            this._labelStatus.Text = "Kalibrierungsmessung läuft... \r\nBitte warten Sie!";
            this._labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._labelStatus.Visible = false;
            // 
            // _buttonCalibrate
            // 
            this._buttonCalibrate.Image = Properties.Resources.calibrate;
            this._buttonCalibrate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCalibrate.Location = new System.Drawing.Point(10, 266);
            this._buttonCalibrate.Name = "_buttonCalibrate";
            this._buttonCalibrate.Size = new System.Drawing.Size(333, 53);
            this._buttonCalibrate.TabIndex = 0;
            this._buttonCalibrate.Text = "Kalibrierung starten...";
            this._buttonCalibrate.UseVisualStyleBackColor = true;
            this._buttonCalibrate.Click += new System.EventHandler(this._buttonCalibrate_Click);
            // 
            // _cbUseFastRendering
            // 
            this._cbUseFastRendering.AutoSize = true;
            this._cbUseFastRendering.Enabled = false;
            this._cbUseFastRendering.Location = new System.Drawing.Point(40, 94);
            this._cbUseFastRendering.Name = "_cbUseFastRendering";
            this._cbUseFastRendering.Size = new System.Drawing.Size(196, 17);
            this._cbUseFastRendering.TabIndex = 10;
            this._cbUseFastRendering.Text = "Schnelle Zeichenroutine verwenden";
            this._cbUseFastRendering.UseVisualStyleBackColor = true;
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._infoBrowser.DocumentText = "";
            this._infoBrowser.Location = new System.Drawing.Point(400, 60);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
            this._infoBrowser.Size = new System.Drawing.Size(530, 677);
            this._infoBrowser.TabIndex = 11;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(932, 60);
            this._evmeVioToolPanel.TabIndex = 44;
            // 
            // checkBoxExportFile
            // 
            this.checkBoxExportFile.AutoSize = true;
            this.checkBoxExportFile.Location = new System.Drawing.Point(40, 126);
            this.checkBoxExportFile.Name = "checkBoxExportFile";
            this.checkBoxExportFile.Size = new System.Drawing.Size(214, 17);
            this.checkBoxExportFile.TabIndex = 45;
            this.checkBoxExportFile.Text = "Messungen protokollieren in CSV-Datei:";
            this.checkBoxExportFile.UseVisualStyleBackColor = true;
            this.checkBoxExportFile.CheckedChanged += new System.EventHandler(this.CheckExportConfig);
            // 
            // oskTextBoxCSVFilePath
            // 
            this.oskTextBoxCSVFilePath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oskTextBoxCSVFilePath.Location = new System.Drawing.Point(54, 153);
            this.oskTextBoxCSVFilePath.Name = "oskTextBoxCSVFilePath";
            this.oskTextBoxCSVFilePath.Size = new System.Drawing.Size(328, 21);
            this.oskTextBoxCSVFilePath.TabIndex = 46;
            this.oskTextBoxCSVFilePath.TextChanged += new System.EventHandler(this.CheckExportConfig);
            // 
            // InterfaceConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.oskTextBoxCSVFilePath);
            this.Controls.Add(this.checkBoxExportFile);
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._cbUseFastRendering);
            this.Controls.Add(this._groupCalibration);
            this.Controls.Add(this._groupConfig);
            this.Controls.Add(this._cbActive);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "InterfaceConfiguration";
            this.Size = new System.Drawing.Size(932, 740);
            this._groupConfig.ResumeLayout(false);
            this._groupCalibration.ResumeLayout(false);
            this.filledGroupBox2.ResumeLayout(false);
            this.filledGroupBox2.PerformLayout();
            this.filledGroupBox1.ResumeLayout(false);
            this.filledGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
