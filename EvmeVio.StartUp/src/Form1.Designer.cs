namespace EvmeVio.StartUp
{
    using System;
    using System.Windows.Forms;

    using log4net;

    using EvmeVio.Application;
    using EvmeVio.Application.AutoUpdate;
    using EvmeVio.Application.DPIAwarenessTools;
    using EvmeVio.Application.Dongle;
    using EvmeVio.Application.Tools;
    using OnlineObserver = EvmeVio.Application.Tools.OnlineObserver;
    using EvmeVio.GUI.Controls;
    using EvmeVio.GUI.Controls.Dialogs;
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Workout.ApiTools;
    using EvmeVio.Localization;

    using System.ComponentModel;

    public partial class Form1 : Form
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(Form1));
        /// <summary>
        /// Gets or sets a value indicating whether  _firstActivation is.
        /// </summary>
        private bool firstActivation = true;

        #region Component Designer generated code

        /// <summary>
        /// Gets or sets the _webinarControl.
        /// </summary>
        private Control _webinarControl;

        /// <summary>
        /// Gets or sets a value indicating whether  WebinarControlAlreadyRemoved is.
        /// </summary>
        private bool WebinarControlAlreadyRemoved = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="Form1"/> class.
        /// </summary>
        public Form1()
        {
        }

        /// <summary>
        /// The initialize form.
        /// </summary>
        protected void InitializeForm()
        {
            this.AutoScaleDimensions = DPIAwarenessTools.GetDPI();
            this.InitializeComponent();

            this._labelLocation.Visible = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The initialize.
        /// </summary>
        private void Initialize()
        {
            if (this.DesignMode == false)
            {
                this.SuspendLayout();

                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

                this.ResumeLayout();

                if (EvmeVioApplication.Instance.CRM.CurrentLocation != null)
                {
                    this._labelLocation.Visible = true;
                    this._labelLocation.Text = EvmeVioApplication.Instance.CRM.CurrentLocation.ToString();
                }

                this._statusBar.Paint += this._statusBar_Paint;
                ApplicationHelperTools.GetLastReccurenceAction = RecurrenceTools.GetLastWorkoutReccurrence;
            }
        }

        /// <summary>
        /// The _status bar_ paint.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void _statusBar_Paint(object sender, PaintEventArgs e)
        {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(EvmeVioStyle.Gray_50))
            {
                e.Graphics.DrawLine(pen, 0, 0, this.AutoScaleWidth(this.Width, this.AutoScaleDimensions), 0);
            }
        }

        /// <summary>
        /// The on activated.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnActivated(EventArgs e)
        {
            if (this.firstActivation)
            {
                this.firstActivation = false;
                EvmeVioUI.Instance.Activate();
            }

            this._applicationControl.Size = new System.Drawing.Size(
                this._applicationControl.Width,
                this._statusBar.Top - this._applicationControl.Top);
        }

        /// <summary>
        /// The initialize webinar control.
        /// </summary>
        private void InitializeWebinarControl()
        {
        }

        /// <summary>
        /// The webinar control on visible changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="eventArgs">
        /// The event args.
        /// </param>
        private void WebinarControlOnVisibleChanged(object sender, EventArgs eventArgs)
        {
            if (!this._webinarControl.Visible)
            {
                this.Controls.Remove(this._webinarControl);
                if (!this.WebinarControlAlreadyRemoved)
                    {
                    this._applicationControl.Height
                        += this.AutoScaleHeight(this._applicationControl.WebinarControlHeightUnscaled, this.AutoScaleDimensions);
                    this._applicationControl.Top = 0;
                    this.WebinarControlAlreadyRemoved = true;
                }

                EvmeVioApplicationControl.WebinarControlPresent = false;
            }
        }

        /// <summary>
        /// The instance_ warning throwed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void Instance_WarningThrowed(object sender, WarningEventArgs args)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Instance_WarningThrowedDelegate(this.Instance_WarningThrowed), sender, args);
                }
                else
                {
                    DialogWarning.Show(this, args.Text, string.Empty, args.AllowErrorEmail);
                }
            }
            catch (Exception exception)
            {
                this._logger.Error("Error while invoke Instance_WarningThrowed", exception);
            }
        }

        /// <summary>
        /// The status info changed events handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void _applicationControl_StatusInfoChanged(object sender, StateInfoEventArgs args)
        {
            if (this.InvokeRequired && this.IsDisposed == false)
            {
                try
                {
                    this.Invoke(new SetStatusInfoDelegate(this.SetStatus), new object[] { args });
                }
                catch (Exception)
                {
                }
            }
            else if (this.IsDisposed == false)
            {
                this.SetStatus(args);
            }
        }

        private void SetDongleStatus(DongleType type, string text)
        {
            this._dongleLabel.ToolTipText = text;

            switch (type)
            {
                case DongleType.MatrixDongle:
                    this._dongleLabel.Image = Properties.Resources.dongle;
                    break;
                case DongleType.SCard:
                    this._dongleLabel.Image = Properties.Resources.karte;
                    break;
                case DongleType.MemoryStickDongle:
                    this._dongleLabel.Image = Properties.Resources.usbstick;
                    break;
                case DongleType.SmartCard:
                    this._dongleLabel.Image = Properties.Resources.karte;
                    break;
                default:
                    this._dongleLabel.Image = Properties.Resources.cross;
                    break;
            }
        }

        /// <summary>
        /// The set status.
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        private void SetStatus(StateInfoEventArgs args)
        {
            try
            {
                if (args.StatusInfoType == StatusInfoType.Dongle)
                {
                    this.SetDongleStatus(args.DongleType, args.Text);
                }

                switch (args.StatusInfoType)
                {
                    case StatusInfoType.Text:
                        this._statusLabelAction.Text = args.Text;
                        this._statusProgress.Minimum = args.ProgressMin;
                        break;
                    case StatusInfoType.ProgressValue:
                        this._statusProgress.Value = (args.ProgressValue <= this._statusProgress.Maximum) ? args.ProgressValue : this._statusProgress.Maximum;
                        this._statusProgress.Visible = true;
                        break;
                    case StatusInfoType.ProgressParamater:
                        this._statusProgress.Minimum = args.ProgressMin;
                        this._statusProgress.Maximum = args.ProgressMax;
                        break;
                    case StatusInfoType.TextAndProgressValue:
                        this._statusLabelAction.Text = args.Text;
                        this._statusProgress.Value = args.ProgressValue;
                        this._statusProgress.Visible = true;
                        break;
                    case StatusInfoType.ProgressValueAndParameter:
                        this._statusLabelAction.Text = args.Text;
                        this._statusProgress.Minimum = args.ProgressMin;
                        this._statusProgress.Maximum = args.ProgressMax;
                        this._statusProgress.Value = (args.ProgressValue <= this._statusProgress.Maximum) ? args.ProgressValue : this._statusProgress.Maximum;
                        this._statusProgress.Visible = true;
                        break;
                    case StatusInfoType.All:
                        this._statusLabelAction.Text = args.Text;
                        this._statusProgress.Minimum = args.ProgressMin;
                        this._statusProgress.Maximum = args.ProgressMax;
                        this._statusProgress.Value = (args.ProgressValue <= this._statusProgress.Maximum) ? args.ProgressValue : this._statusProgress.Maximum;
                        this._statusProgress.Visible = true;
                        break;
                    case StatusInfoType.Reset:
                        this._statusProgress.Value = 0;
                        this._statusProgress.Visible = false;
                        break;
                    case StatusInfoType.OnlineState:
                        switch (args.OnlineStatus)
                        {
                            case OnlineObserver.OnlineStatus.OK:
                                this._onlineLabel.Image = Properties.Resources.GlobeGreen;
                                this._onlineLabel.ToolTipText = SystemStrings.OnlineStatus_Online;
                                break;
                            case OnlineObserver.OnlineStatus.HighLatency:
                                this._onlineLabel.Image = Properties.Resources.GlobeYellow;
                                this._onlineLabel.ToolTipText = SystemStrings.OnlineStatus_HighLatency;
                                break;
                            case OnlineObserver.OnlineStatus.VeryHighLatency:
                                this._onlineLabel.Image = Properties.Resources.GlobeOrange;
                                this._onlineLabel.ToolTipText = SystemStrings.OnlineStatus_VeryHighLatency;
                                break;
                            default:
                                this._onlineLabel.Image = Properties.Resources.GlobeRed;
                                this._onlineLabel.ToolTipText = SystemStrings.OnlineStatus_Disconnected;
                                break;
                        }

                        this._onlineLabel.ToolTipText += string.Format(
                            SystemStrings.DatabaseOpTimeMessage,
                            ApplicationHelperTools.AverageDatabaseTiming().ToString("0.0"));
                        break;
                    case StatusInfoType.Icon:
                        this.SetStatusIcon(args.IconId, args.Icon, args.Text);

                        break;
                    case StatusInfoType.IconText:
                        this.SetStatusIcon(args.IconId, args.Icon, args.Text);
                        this._statusLabelAction.Text = args.Text;

                        break;
                    case StatusInfoType.Location:
                        if (string.IsNullOrEmpty(args.Text))
                        {
                            this._labelLocation.Visible = false;
                        }
                        else
                        {
                            this._labelLocation.Visible = true;
                            this._labelLocation.Text = args.Text;
                        }

                        break;
                    case StatusInfoType.Off:
                        if (this._statusBar.Items.ContainsKey(args.IconId))
                        {
                            this._statusBar.Items.RemoveByKey(args.IconId);
                        }

                        break;
                }

                switch (ApplicationHelperTools.AverageDatabaseTimingStatus)
                {
                    case DatabaseStatus.VeryGood:
                        this._databaseLabel.Image = Properties.Resources.SQLDGreen;
                        this._databaseLabel.ToolTipText = string.Format(
                            "{0} ({1}ms - {2}ms)",
                            SystemStrings.DatabaseStatus_Verygood,
                            ApplicationHelperTools.AverageDatabaseTiming().ToString("0,0"),
                            EvmeVioApplication.Instance.LastDbOperationMillis().ToString("0,0"));
                        break;
                    case DatabaseStatus.Good:
                        this._databaseLabel.Image = Properties.Resources.SQLGreen;
                        this._databaseLabel.ToolTipText = string.Format(
                            "{0} ({1}ms - {2}ms)",
                            SystemStrings.DatabaseStatus_Good,
                            ApplicationHelperTools.AverageDatabaseTiming().ToString("0,0"),
                            EvmeVioApplication.Instance.LastDbOperationMillis().ToString("0,0"));
                        break;
                    case DatabaseStatus.Average:
                        this._databaseLabel.Image = Properties.Resources.SQLLGreen;
                        this._databaseLabel.ToolTipText = string.Format(
                            "{0} ({1}ms - {2}ms)",
                            SystemStrings.DatabaseStatus_Average,
                            ApplicationHelperTools.AverageDatabaseTiming().ToString("0,0"),
                            EvmeVioApplication.Instance.LastDbOperationMillis().ToString("0,0"));
                        break;
                    case DatabaseStatus.Slowed:
                        this._databaseLabel.Image = Properties.Resources.SQLYellow;
                        this._databaseLabel.ToolTipText = string.Format(
                            "{0} ({1}ms - {2}ms)",
                            SystemStrings.DatabaseStatus_Slowed,
                            ApplicationHelperTools.AverageDatabaseTiming().ToString("0,0"),
                            EvmeVioApplication.Instance.LastDbOperationMillis().ToString("0,0"));
                        break;
                    case DatabaseStatus.Slow:
                        this._databaseLabel.Image = Properties.Resources.SQLOrange;
                        this._databaseLabel.ToolTipText = string.Format(
                            "{0} ({1}ms - {2}ms)",
                            SystemStrings.DatabaseStatus_Slow,
                            ApplicationHelperTools.AverageDatabaseTiming().ToString("0,0"),
                            EvmeVioApplication.Instance.LastDbOperationMillis().ToString("0,0"));
                        break;
                    default:
                        this._databaseLabel.Image = Properties.Resources.SQLRed;
                        this._databaseLabel.ToolTipText = string.Format(
                            "{0} ({1}ms - {2}ms)",
                            SystemStrings.DatabaseStatus_Bad,
                            ApplicationHelperTools.AverageDatabaseTiming().ToString("0,0"),
                            EvmeVioApplication.Instance.LastDbOperationMillis().ToString("0,0"));
                        break;
                }

                if (UpdateManager.VersionOfAvailableUpdate != string.Empty)
                {
                    this._statusLabelUpdateMessage.Width = 200;
                    this._statusLabelUpdateMessage.Text = string.Format(EvmeVio.Localization.Application.EvmeVioApplicationControl_UpdateAvailableMessage, UpdateManager.VersionOfAvailableUpdate);
                    this._statusLabelUpdateMessage.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    this._statusLabelUpdateMessage.Width = 0;
                    this._statusLabelUpdateMessage.Text = string.Empty;
                    this._statusLabelUpdateMessage.BackColor = this._statusLabelAction.BackColor;
                }
            }
            catch (Exception exception)
            {
                Console.Error.Write(exception.ToString());
            }
        }

        private void SetStatusIcon(string iconId, System.Drawing.Image image, string text)
        {
            image = this.AutoScaleImage(image, this.AutoScaleDimensions);
            if (this._statusBar.Items.ContainsKey(iconId) == false)
            {
                ToolStripStatusLabel dbLabel1 = new ToolStripStatusLabel(image)
                {
                    Name = iconId,
                    BorderSides = ToolStripStatusLabelBorderSides.All,
                    BorderStyle = Border3DStyle.SunkenInner,
                    DisplayStyle = ToolStripItemDisplayStyle.Image,
                    ToolTipText = text
                };

                this._statusBar.Items.Insert(2, dbLabel1);
            }
            else
            {
                this._statusBar.Items[iconId].Image = image;
                this._statusBar.Items[iconId].Text = text;
                this._statusBar.Items[iconId].ToolTipText = text;
            }
        }

        /// <summary>
        /// The on closing.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnClosing(CancelEventArgs e)
        {
            EvmeVio.Application.GlobalKeyEventListener.UnHook();

            bool ready = false;

            EvmeVioUI.Instance.ClearControls(o => ready = true);

            while (!ready)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            EvmeVio.StartUp.Properties.Settings.Default.FormWidth = this.Width;
            EvmeVio.StartUp.Properties.Settings.Default.FormHeight = this.Height;
            EvmeVio.StartUp.Properties.Settings.Default.FullScreen = this.WindowState == FormWindowState.Maximized;

            EvmeVio.StartUp.Properties.Settings.Default.Save();

            base.OnClosing(e);
        }

        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            this.AutoScaleDimensions = EvmeVioUI.Instance.AutoScaleDimensions;
            base.OnLoad(e);
            
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            EvmeVioApplication.Instance.WarningThrowed += this.Instance_WarningThrowed;

            this.Initialize();

            EvmeVio.Application.GlobalKeyEventListener.SetHook();

            if (EvmeVioApplication.Instance.StartUpParameter.ContainsKey("fullscreen"))
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                try
                {
                    System.Drawing.Size screenSize = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;
                    int width = EvmeVio.StartUp.Properties.Settings.Default.FormWidth;
                    int height = EvmeVio.StartUp.Properties.Settings.Default.FormHeight;
                    bool maximized = EvmeVio.StartUp.Properties.Settings.Default.FullScreen;

                    if ((width >= screenSize.Width || height >= screenSize.Height
                        || EvmeVioApplication.Instance.Configuration.CommonConfig.StartInFullscreen)
                        || maximized)
                    {
                        this.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        this.Size = new System.Drawing.Size(width, height);
                    }
                }
                catch (Exception exception)
                {
                    LogManager.GetLogger(this.GetType()).Error(exception.Message, exception);
                }
            }

            this._statusLabelAction.AutoSize = false;
            this._statusLabelAction.Size = new System.Drawing.Size(this._statusBar.Width / 2, this._statusBar.Height / 2);

            this.SetStatus(new StateInfoEventArgs(StatusInfoType.OnlineState, EvmeVioApplication.Instance.OnlineStatus));
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this._statusBar = new StatusStrip();
            this._onlineLabel = new ToolStripStatusLabel();
            this._databaseLabel = new ToolStripStatusLabel();
            this._dongleLabel = new ToolStripStatusLabel();
            this._thedexLabel = new ToolStripStatusLabel();
            this._tallaNexLabel = new ToolStripStatusLabel();
            this._labelLocation = new ToolStripStatusLabel();
            this._statusProgress = new ToolStripProgressBar();
            this._statusLabelAction = new ToolStripStatusLabel();
            this._statusLabelUpdateMessage = new ToolStripStatusLabel();
            this._toolTip = new ToolTip(this.components);
            this._applicationControl = new EvmeVioApplicationControl();
            this._statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _statusBar
            // 
            this._statusBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._statusBar.AutoSize = false;
            this._statusBar.BackColor = System.Drawing.Color.White;
            this._statusBar.Dock = DockStyle.None;
            this._statusBar.GripStyle = ToolStripGripStyle.Visible;
            this._statusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._statusBar.Items.AddRange(new ToolStripItem[] {
            this._onlineLabel,
            this._databaseLabel,
            this._dongleLabel,
            this._thedexLabel,
            this._tallaNexLabel,
            this._labelLocation,
            this._statusProgress,
            this._statusLabelAction,
            this._statusLabelUpdateMessage});
            this._statusBar.Location = new System.Drawing.Point(0, 702);
            this._statusBar.Name = "_statusBar";
            this._statusBar.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this._statusBar.ShowItemToolTips = true;
            this._statusBar.Size = new System.Drawing.Size(1022, 26);
            this._statusBar.TabIndex = 10;
            // 
            // _onlineLabel
            // 
            this._onlineLabel.AutoToolTip = true;
            this._onlineLabel.BorderSides = ToolStripStatusLabelBorderSides.All;
            this._onlineLabel.BorderStyle = Border3DStyle.SunkenInner;
            this._onlineLabel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._onlineLabel.Image = Properties.Resources.offline;
            this._onlineLabel.MergeIndex = 2;
            this._onlineLabel.Name = "_onlineLabel";
            this._onlineLabel.Overflow = ToolStripItemOverflow.Never;
            this._onlineLabel.Size = new System.Drawing.Size(24, 21);
            this._onlineLabel.Text = "offline";
            // 
            // _databaseLabel
            // 
            this._databaseLabel.AutoToolTip = true;
            this._databaseLabel.BorderSides = ToolStripStatusLabelBorderSides.All;
            this._databaseLabel.BorderStyle = Border3DStyle.SunkenInner;
            this._databaseLabel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._databaseLabel.Image = Properties.Resources.SQLGreen;
            this._databaseLabel.MergeIndex = 2;
            this._databaseLabel.Name = "_databaseLabel";
            this._databaseLabel.Overflow = ToolStripItemOverflow.Never;
            this._databaseLabel.Size = new System.Drawing.Size(24, 21);
            this._databaseLabel.Text = "offline";
            // 
            // _dongleLabel
            // 
            this._dongleLabel.AutoToolTip = true;
            this._dongleLabel.BorderSides = ToolStripStatusLabelBorderSides.All;
            this._dongleLabel.BorderStyle = Border3DStyle.SunkenInner;
            this._dongleLabel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._dongleLabel.Image = Properties.Resources.cross;
            this._dongleLabel.MergeIndex = 2;
            this._dongleLabel.Name = "_dongleLabel";
            this._dongleLabel.Overflow = ToolStripItemOverflow.Never;
            this._dongleLabel.Size = new System.Drawing.Size(24, 21);
            this._dongleLabel.Text = "Dongle";
            this._dongleLabel.ToolTipText = "Kein Dongle gefunden";
            // 
            // _thedexLabel
            // 
            this._thedexLabel.BorderStyle = Border3DStyle.RaisedInner;
            this._thedexLabel.Name = "_thedexLabel";
            this._thedexLabel.Size = new System.Drawing.Size(0, 21);
            // 
            // _tallaNexLabel
            // 
            this._tallaNexLabel.BorderStyle = Border3DStyle.SunkenOuter;
            this._tallaNexLabel.Name = "_tallaNexLabel";
            this._tallaNexLabel.Size = new System.Drawing.Size(0, 21);
            // 
            // _labelLocation
            // 
            this._labelLocation.BorderSides = ToolStripStatusLabelBorderSides.All;
            this._labelLocation.BorderStyle = Border3DStyle.SunkenInner;
            this._labelLocation.Name = "_labelLocation";
            this._labelLocation.RightToLeft = RightToLeft.No;
            this._labelLocation.Size = new System.Drawing.Size(4, 21);
            // 
            // _statusProgress
            // 
            this._statusProgress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(44)))), ((int)(((byte)(54)))));
            this._statusProgress.Name = "_statusProgress";
            this._statusProgress.Size = new System.Drawing.Size(235, 20);
            this._statusProgress.Style = ProgressBarStyle.Continuous;
            this._statusProgress.Visible = false;
            // 
            // _statusLabelAction
            // 
            this._statusLabelAction.AutoSize = false;
            this._statusLabelAction.Margin = new Padding(0, 2, 0, 0);
            this._statusLabelAction.MergeIndex = 1;
            this._statusLabelAction.Name = "_statusLabelAction";
            this._statusLabelAction.Size = new System.Drawing.Size(350, 24);
            this._statusLabelAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _statusLabelUpdateMessage
            // 
            this._statusLabelUpdateMessage.AutoSize = false;
            this._statusLabelUpdateMessage.Margin = new Padding(0, 2, 0, 0);
            this._statusLabelUpdateMessage.MergeIndex = 0;
            this._statusLabelUpdateMessage.Name = "_statusLabelUpdateMessage";
            this._statusLabelUpdateMessage.Size = new System.Drawing.Size(150, 24);
            // 
            // _applicationControl
            // 
            this._applicationControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._applicationControl.BackColor = System.Drawing.Color.White;
            this._applicationControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._applicationControl.ForeColor = System.Drawing.SystemColors.WindowText;
            this._applicationControl.Location = new System.Drawing.Point(0, 0);
            this._applicationControl.Margin = new System.Windows.Forms.Padding(6);
            this._applicationControl.Name = "_applicationControl";
            this._applicationControl.Size = new System.Drawing.Size(1022, 726);
            this._applicationControl.TabIndex = 11;
            this._applicationControl.StatusInfoChanged += new StatusInfoChangedEventHandler(this._applicationControl_StatusInfoChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1022, 729);
            this.Controls.Add(this._statusBar);
            this.Controls.Add(this._applicationControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "evmevio®";
            this._statusBar.ResumeLayout(false);
            this._statusBar.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gets or sets the components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Gets or sets the _statusBar.
        /// </summary>
        private StatusStrip _statusBar;

        /// <summary>
        /// Gets or sets the _applicationControl.
        /// </summary>
        private EvmeVioApplicationControl _applicationControl;

        /// <summary>
        /// Gets or sets the _statusProgress.
        /// </summary>
        private ToolStripProgressBar _statusProgress;

        /// <summary>
        /// Gets or sets the _statusLabelAction.
        /// </summary>
        private ToolStripStatusLabel _statusLabelAction;

        /// <summary>
        /// Gets or sets the _dongleLabel.
        /// </summary>
        private ToolStripStatusLabel _dongleLabel;

        /// <summary>
        /// Gets or sets the _toolTip.
        /// </summary>
        private ToolTip _toolTip;

        /// <summary>
        /// Gets or sets the _thedexLabel.
        /// </summary>
        private ToolStripStatusLabel _thedexLabel;

        /// <summary>
        /// Gets or sets the _tallaNexLabel.
        /// </summary>
        private ToolStripStatusLabel _tallaNexLabel;

        /// <summary>
        /// Gets or sets the _labelLocation.
        /// </summary>
        private ToolStripStatusLabel _labelLocation;

        /// <summary>
        /// Gets or sets the _onlineLabel.
        /// </summary>
        private ToolStripStatusLabel _onlineLabel;

        /// <summary>
        /// Gets or sets the _databaseLabel.
        /// </summary>
        private ToolStripStatusLabel _databaseLabel;

        /// <summary>
        /// Gets or sets the _statusLabelUpdateMessage.
        /// </summary>
        private ToolStripStatusLabel _statusLabelUpdateMessage;

        private delegate void Instance_WarningThrowedDelegate(object sender, WarningEventArgs args);

        private delegate void SetStatusInfoDelegate(StateInfoEventArgs args);

        #endregion
    }
}
