/*
 * A WinForms control that stacks step-test entry rows 30 pixels apart and keeps each row's step
 * label, time and power in line with the frame's display options. Setting an option property calls
 * EntryModeChanged, which renumbers the existing rows and copies column positions from the
 * designer row _SE1. When a row reports it is filled, a new empty row is appended. When a row
 * reports it is drawable, a shared two-second timer restarts so that ReDrawDiagram fires once
 * after edits pause. FillData rebuilds all rows from stored entries and raises ReDrawDiagram at
 * once.
 */
namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Timers;
    using System.Windows.Forms;
    using EvmeVio.Application.Extensions;
    using EvmeVio.GUI.Controls;

    public class StufensetFrame : UserControl
    {
        /// <summary>
        /// Static, so one timer serves every frame: each constructor adds its handler, an elapsed
        /// tick raises ReDrawDiagram on every subscribed frame, and Reset on any frame stops it for
        /// all of them.
        /// </summary>
        private static readonly System.Timers.Timer ReDrawTimer = new System.Timers.Timer(2000);
        /// <summary>
        /// Set while FillData rebuilds the rows, so that drawable notifications during the rebuild
        /// do not restart the redraw timer.
        /// </summary>
        private bool _dontRedraw;
        private int _fatXPos;
        private int _fatValueXPos;
        private int _energyXPos;
        private int _carbsXPos;
        private int _carbsValueXPos;
        private bool _showBlutdruck;
        private bool _showBorg;
        private bool _showEnergy;
        private bool _showLaktat;
        private bool _showSpiro;
        private bool _startWithZero;
        private IContainer components;
        private StufensetEntry _SE1;
        private double _PowerAtStartup = -1;   //Value set to -1 if not used.
        private double _PowerProgression = -1;  //Value set to -1 if not used.
        private int _blutdruckXPos = -1;
        private int _borgType = 1;
        private int _borgXPos = -1;
        private int _laktatXPos = -1;
        private int _spiroCO2XPos = -1;
        private int _spiroOXPos = -1;
        private double _timeIntervall = 3;

        public StufensetFrame()
        {
            // The designer row is built first and the frame subscribes to the shared timer; Reset
            // then swaps the designer row for the first empty entry row.
            InitializeComponent();
            ReDrawTimer.Elapsed += TriggerReDrawDiagram;
            // With AutoReset false the timer fires once per Start, so only one redraw follows a
            // burst of restarts.
            ReDrawTimer.AutoReset = false;
            Reset();
        }

        public int LaktatXPos
        {
            get { return _laktatXPos; }
        }

        public int BlutdruckXPos
        {
            get { return _blutdruckXPos; }
        }

        public int BorgXPos
        {
            get { return _borgXPos; }
        }

        public int SpiroOXPos
        {
            get { return _spiroOXPos; }
        }

        public int SpiroCO2XPos
        {
            get { return _spiroCO2XPos; }
        }

        public int FatXPos
        {
            get { return _fatXPos; }
        }

        public int FatValueXPos
        {
            get { return _fatValueXPos; }
        }

        public int CarbsXPos
        {
            get { return _carbsXPos; }
        }

        public int CarbsValueXPos
        {
            get { return _carbsValueXPos; }
        }

        public int EnergyPos
        {
            get { return _energyXPos; }
        }

        /// <summary>
        /// Like the other option setters, this immediately recomputes every row's time and power
        /// through EntryModeChanged.
        /// </summary>
        public double SetTimeIntervall
        {
            set
            {
                _timeIntervall = value;
                EntryModeChanged();
            }
        }

        public double PowerAtStartup
        {
            set
            {
                _PowerAtStartup = value;
                EntryModeChanged();
            }
        }

        public double PowerProgression
        {
            set
            {
                _PowerProgression = value;
                EntryModeChanged();
            }
        }

        public bool StartWithZero
        {
            set
            {
                _startWithZero = value;
                EntryModeChanged();
            }
        }

        public bool ShowSpiro
        {
            get { return _showSpiro; }
            set
            {
                _showSpiro = value;
                EntryModeChanged();
            }
        }

        public bool ShowBorg
        {
            get { return _showBorg; }
            set
            {
                _showBorg = value;
                EntryModeChanged();
            }
        }

        /// <summary>
        /// Unlike the other options, this setter does not call EntryModeChanged, so existing rows
        /// pick up a new Borg type only at the next call that does.
        /// </summary>
        public int BorgType
        {
            get { return _borgType; }
            set { _borgType = value; }
        }

        public bool ShowLaktat
        {
            get { return _showLaktat; }
            set
            {
                _showLaktat = value;
                EntryModeChanged();
            }
        }

        public bool ShowBlutdruck
        {
            get { return _showBlutdruck; }
            set
            {
                _showBlutdruck = value;
                EntryModeChanged();
            }
        }

        public bool ShowEnergy
        {
            get { return _showEnergy; }
            set
            {
                _showEnergy = value;
                EntryModeChanged();
            }
        }

        public event EventHandler ReDrawDiagram;

        /// <summary>
        /// Every child control must be a StufensetEntry, because the foreach casts each one.
        /// </summary>
        private void EntryModeChanged()
        {
            SuspendLayout();
            int entryCount = 0;

            foreach (StufensetEntry view in Controls)
            {
                if (view != null)
                {
                    // The flag is set to true around the updates below and then restored to the
                    // row's own value.
                    bool wasSpawning = view.NewEntrySpawned;
                    view.NewEntrySpawned = true;

                    view.ShowSpiro = _showSpiro;
                    view.ShowBlutdruck = _showBlutdruck;
                    view.ShowBorg = _showBorg;
                    view.BorgType = _borgType;
                    view.ShowLaktat = _showLaktat;
                    view.ShowEnergy = _showEnergy;

                    view.Number = entryCount + 1;
                    // With StartWithZero, row 0 is the rest step: label "Ruhe", time 0 and power
                    // 0. Row k gets time k*interval and power start+(k-1)*progression; with
                    // interval 3, start 50 and progression 25, row 2 gets time 6 and power 75.
                    if (_startWithZero)
                    {
                        view.StepDescription = entryCount == 0 ? "Ruhe" : entryCount + ".";
                        view.Time = entryCount * _timeIntervall;
                        // Power is recalculated only once a progression has been set; at the
                        // default of -1 each row keeps its own power.
                        if (_PowerProgression > -1)
                        {
                            view.Power = entryCount == 0 ? 0 : _PowerAtStartup + (entryCount - 1) * _PowerProgression;
                        }
                    }
                    else
                    {
                        // Otherwise row k (0-based) is step k+1 with time (k+1)*interval and power
                        // start+k*progression; with the same numbers, row 2 gets time 9 and power
                        // 100.
                        view.StepDescription = view.Number + ".";
                        view.Time = (entryCount + 1) * _timeIntervall;
                        if (_PowerProgression > -1)
                        {
                            view.Power = _PowerAtStartup + entryCount * _PowerProgression;
                        }
                    }
                    view.NewEntrySpawned = wasSpawning;
                    entryCount++;
                }
            }
            // The designer row is updated last and serves as the reference for column positions,
            // which shift with the shown columns; the frame exposes these copies through its XPos
            // properties.
            _SE1.ShowSpiro = _showSpiro;
            _SE1.ShowBlutdruck = _showBlutdruck;
            _SE1.ShowBorg = _showBorg;
            _SE1.ShowLaktat = _showLaktat;
            _SE1.ShowEnergy = _showEnergy;
            _laktatXPos = _SE1.LaktatXPos;
            _blutdruckXPos = _SE1.BlutdruckXPos;
            _borgXPos = _SE1.BorgXPos;
            _spiroOXPos = _SE1.SpiroOXPos;
            _spiroCO2XPos = _SE1.SpiroCO2XPos;

            _fatXPos = _SE1.FatXPos;
            _fatValueXPos = _SE1.FatValueXPos;
            _carbsXPos = _SE1.CarbsXPos;
            _carbsValueXPos = _SE1.CarbsValueXPos;
            _energyXPos = _SE1.EnergyPos;
            ResumeLayout(true);
        }

        public void Reset()
        {
            // This removes the designer row _SE1 as well, but the field keeps it alive as an
            // off-screen template whose column positions EntryModeChanged still reads.
            Controls.Clear();
            BackColor = GUITools.GetColor(EvmeVioColors.Background);
            ReDrawTimer.Stop();
            EntryModeChanged();
            AddNewEntry();
        }

        public void FillData(EvmeVio.Modules.Endurance.Stufentest.EntryData[] entries)
        {
            // Calls from another thread are marshalled to the UI thread; Invoke blocks until the
            // rebuild has finished.
            if (InvokeRequired)
            {
                Invoke(new FillDataDelegate(DoFillData), new object[] { entries });
                return;
            }
            DoFillData(entries);
        }

        private void DoFillData(object entriesObject)
        {
            EvmeVio.Modules.Endurance.Stufentest.EntryData[] entries = (EvmeVio.Modules.Endurance.Stufentest.EntryData[])entriesObject;
            // EntryModeChanged runs on the old rows and refreshes the column positions before the
            // rows are replaced; the new rows receive the current options in their initializers.
            EntryModeChanged();
            _dontRedraw = true;
            Controls.ClearAndDispose();

            int entryCount = 0;
            foreach (EvmeVio.Modules.Endurance.Stufentest.EntryData entry in entries)
            {
                // Top uses Controls.Count, so the first new row lands at 0 because the frame was
                // just emptied.
                StufensetEntry newEntry = new StufensetEntry()
                {
                    Width = ClientRectangle.Width,
                    Height = 30,
                    Left = 0,
                    Top = Controls.Count * 30,
                    Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right),
                    ShowSpiro = _showSpiro,
                    ShowBlutdruck = _showBlutdruck,
                    ShowBorg = _showBorg,
                    ShowLaktat = _showLaktat,
                    BorgType = _borgType,
                    ShowEnergy = _showEnergy
                };
                newEntry.FillData(entry);
                newEntry.Number = entryCount + 1;
                newEntry.GotFocus += newEntry_GotFocus;
                newEntry.EntryFilled += NewEntryEntryFilled;
                newEntry.EntryDrawable += NewEntryEntryDrawable;
                if (_startWithZero)
                {
                    // Rows built here get no computed time or power; only the label is derived,
                    // and without StartWithZero it comes from the stored entry's Number rather
                    // than from the row's position.
                    newEntry.StepDescription = entryCount == 0 ? "Ruhe" : entryCount + ".";
                }
                else
                {
                    newEntry.StepDescription = entry.Number + ".";
                }
                Controls.Add(newEntry);
                // ReAllowSpawn is called on the last row only; no extra empty row is appended
                // here, unlike in Reset.
                if (entryCount == entries.Length - 1)
                {
                    newEntry.ReAllowSpawn();
                }
                entryCount++;
            }
            // An empty entries array leaves no rows and a height of 0.
            Height = Controls.Count * 30;
            _dontRedraw = false;
            // Raised directly, so a handler must be subscribed before FillData runs or the timer
            // fires.
            ReDrawDiagram(this, new EventArgs());
        }

        private void newEntry_GotFocus(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        private void AddNewEntry()
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(new Action(DoAddNewEntry));
                return;
            }
            DoAddNewEntry();
        }

        private void DoAddNewEntry()
        {
            StufensetEntry newEntry = new StufensetEntry
                                          {
                                              Width = ClientRectangle.Width,
                                              Height = 30,
                                              Left = 0,
                                              Top = Controls.Count*30,
                                              Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right),
                                              ShowSpiro = _showSpiro,
                                              ShowBlutdruck = _showBlutdruck,
                                              ShowBorg = _showBorg,
                                              ShowLaktat = _showLaktat,
                                              BorgType = _borgType,
                                              ShowEnergy = _showEnergy,
                                          };
            newEntry.EntryFilled += NewEntryEntryFilled;
            newEntry.EntryDrawable += NewEntryEntryDrawable;
            // Uses the same time, power and label rules as EntryModeChanged, with Controls.Count
            // as the 0-based index. With StartWithZero and one existing row, the new row is "1."
            // at time 1*interval with power equal to start.
            if (_startWithZero)
            {
                newEntry.Time = Controls.Count*_timeIntervall;
                if (_PowerProgression > -1)
                {
                    newEntry.Power = Controls.Count == 0 ? 0 : _PowerAtStartup + (Controls.Count - 1)*_PowerProgression;
                }
                newEntry.StepDescription = Controls.Count == 0 ? "Ruhe" : Controls.Count + ".";
            }
            else
            {
                newEntry.Time = (Controls.Count + 1)*_timeIntervall;
                if (_PowerProgression > -1)
                {
                    newEntry.Power = _PowerAtStartup + Controls.Count*_PowerProgression;
                }
                newEntry.StepDescription = (Controls.Count + 1) + ".";
            }

            newEntry.GotFocus += newEntry_GotFocus;
            newEntry.Number = Controls.Count + 1;
            // Backgrounds alternate by position: even positions get BackgroundAlt and odd
            // positions get Background. Rows built by FillData get no color here.
            if (Controls.Count%2 == 1)
            {
                newEntry.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            }
            else
            {
                newEntry.BackColor = GUITools.GetColor(EvmeVioColors.BackgroundAlt);
            }

            Controls.Add(newEntry);
            // Grows the frame so that every row fits at 30 pixels.
            Height = Controls.Count*30;
        }

        private void NewEntryEntryFilled(object sender, EventArgs e)
        {
            AddNewEntry();
        }

        /// <summary>
        /// Each drawable notification restarts the countdown, so ReDrawDiagram fires two seconds
        /// after the last notification rather than once per edit.
        /// </summary>
        private void NewEntryEntryDrawable(object sender, EventArgs e)
        {
            if (!_dontRedraw)
            {
                ReDrawTimer.Stop();
                ReDrawTimer.Interval = 1;
                ReDrawTimer.Interval = 2000;
                ReDrawTimer.Start();
            }
        }

        /// <summary>
        /// Elapsed runs on a thread-pool thread, so the handler re-invokes itself on the UI thread
        /// before raising the event.
        /// </summary>
        private void TriggerReDrawDiagram(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new TriggerReDrawDiagramDelegate(TriggerReDrawDiagram), new object[] { sender, e });
                return;
            }
            ReDrawTimer.Stop();
            ReDrawDiagram(this, new EventArgs());
        }

        /// <summary>
        /// Both leaving and entering the designer row raise this control's GotFocus.
        /// </summary>
        private void SE1_Leave(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        private void SE1_Enter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        /// <summary>
        /// Detaching the handler stops the shared timer from calling into this frame; the static
        /// timer itself is not disposed here, since other frames share it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReDrawTimer.Elapsed -= TriggerReDrawDiagram;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the template row _SE1 at the top with all optional columns hidden and -1 in the
        /// fat, carbs and energy fields.
        /// </summary>
        private void InitializeComponent()
        {
            _SE1 = new StufensetEntry();
            SuspendLayout();
            _SE1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                                            | AnchorStyles.Left)
                                           | AnchorStyles.Right;
            _SE1.Blutdruck = "";
            _SE1.Borg = 0;
            _SE1.BorgType = 0;
            _SE1.Laktat = 0D;
            _SE1.Location = new Point(0, 0);
            _SE1.MinimumSize = new Size(296, 23);
            _SE1.Name = "_SE1";
            _SE1.NewEntrySpawned = false;
            _SE1.Number = 0;
            _SE1.Power = -1d;
            _SE1.Puls = 0;
            _SE1.ShowBlutdruck = false;
            _SE1.ShowBorg = false;
            _SE1.ShowLaktat = false;
            _SE1.ShowSpiro = false;
            _SE1.ShowEnergy = false;
            _SE1.FatPercent = -1;
            _SE1.FatValue = -1;
            _SE1.CarbsPercent = -1;
            _SE1.CarbsValue = -1;
            _SE1.Energy = -1;
            _SE1.Size = new Size(520, 23);
            _SE1.SpiroCO2 = 0D;
            _SE1.SpiroO = 0D;
            _SE1.TabIndex = 0;
            _SE1.Time = 0D;
            _SE1.Leave += SE1_Leave;
            _SE1.Enter += SE1_Enter;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_SE1);
            Name = "StufensetFrame";
            Size = new Size(523, 23);
            ResumeLayout(false);
        }

        /// <summary>
        /// DoFillData takes object, which a method-group conversion allows for this array
        /// parameter.
        /// </summary>
        private delegate void FillDataDelegate(EvmeVio.Modules.Endurance.Stufentest.EntryData[] entries);

        private delegate void SetFieldPropertiesDelegate();

        private delegate void TriggerReDrawDiagramDelegate(object sender, EventArgs e);
    }
}
