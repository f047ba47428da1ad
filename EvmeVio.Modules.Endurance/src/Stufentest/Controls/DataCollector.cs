/*
 * Shows a header row of column captions above a StufensetFrame of stage-entry rows, and moves data
 * between that frame and a StufentestDataset. The Show* and BorgType setters and FillData write
 * each flag both to a local field and to the frame. EntryFormatChanged then reads those local
 * flags and the field positions of the first entry row to place, show or hide the header captions.
 * CollectData gathers every entry row plus the Aerolution workout data and measure source, and
 * FillData pushes a dataset back in. Initialization and header layout are marshaled onto the
 * control's thread when called from another thread.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Application.Extensions;
using EvmeVio.Localization;
using EvmeVio.Modules.Endurance.Stufentest.Controls;
using EvmeVio.Application.Interfaces.Aerolution;

namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    public partial class DataCollector : UserControl
    {
        /// <summary>
        /// -1 means no unit has been set yet. FillData writes this field directly, so _lPowerUnit
        /// keeps its caption there; only the PowerUnit setter changes the caption.
        /// </summary>
        private int _PowerUnit = -1;
        /// <summary>
        /// Indexed by PowerUnit values 0 to 2 in the PowerUnit setter.
        /// </summary>
        private string[] _powerUnitTexts = new string[3];
        private int _BorgType;
        /// <summary>
        /// These flags mirror the frame's settings and are the ones DoEntryFormatChanged reads to
        /// decide which header captions are visible.
        /// </summary>
        private bool _showSpiro = false;
        private bool _showBlutdruck = false, _showBorg = false, _showLaktat = false, _showEnergy = false;
        private bool _showAsPulseTime = false;
        private bool _startWithZero = false;
        /// <summary>
        /// Filled from the UI strings in DoInitialize; _BorgType selects which one becomes the Borg
        /// caption.
        /// </summary>
        private String _labelTextBorgskala = String.Empty;
        private String _labelTextBorgskalaAsRPE = String.Empty;
        /// <summary>
        /// Held unchanged from FillData until CollectData copies them back into a dataset; Reset
        /// and ResetEntries set them to null and DataSource.Manual.
        /// </summary>
        private AerolutionWorkoutData _aerolutionWorkoutData;
        private DataSource _measureDataSource;

        public DataCollector()
        {
            InitializeComponent();
            // Without an application instance, localization and header colors are skipped and the
            // designer captions stay.
            if (EvmeVioApplication.Instance != null)
                Initialize();
        }

        #region Properties
        /// <summary>
        /// The chained assignment stores the flag locally and in the frame, but the header is not
        /// relaid out until EntryFormatChanged runs.
        /// </summary>
        public bool ShowSpiro
        {
            set
            {
                _showSpiro = _StufensetFrame.ShowSpiro = value;
            }
        }

        public bool ShowBlutdruck
        {
            set
            {
                _showBlutdruck = _StufensetFrame.ShowBlutdruck = value;
            }
        }

        public bool ShowBorg
        {
            set
            {
                _showBorg = _StufensetFrame.ShowBorg = value;
            }
        }

        public int BorgType
        {
            set
            {
                _BorgType = _StufensetFrame.BorgType = value;
            }
        }

        public bool ShowLaktat
        {
            set
            {
                _showLaktat = _StufensetFrame.ShowLaktat = value;
            }
        }

        public bool ShowEnergy
        {
            set
            {
                _showEnergy = _StufensetFrame.ShowEnergy = value;
            }
        }

        /// <summary>
        /// Only stored locally; it is not passed on to the frame.
        /// </summary>
        public bool ShowAsPulseTime
        {
            set
            {
                _showAsPulseTime = value;
            }
        }

        /// <summary>
        /// Forwards straight to the frame; no local copy is kept.
        /// </summary>
        public double TimeIntervall
        {
            set
            {
                _StufensetFrame.SetTimeIntervall = value;
            }
        }

        public double PowerAtStartup
        {
            set
            {
                _StufensetFrame.PowerAtStartup = value;
            }
        }

        public double PowerProgression
        {
            set
            {
                _StufensetFrame.PowerProgression = value;
            }
        }

        public bool StartWithZero
        {
            set
            {
                _startWithZero = _StufensetFrame.StartWithZero = value;
            }
        }

        /// <summary>
        /// Target of the marshaled call in the PowerUnit setter; it re-enters the setter on the
        /// control's thread.
        /// </summary>
        private void SetPowerUnit(int value)
        {
            this.PowerUnit = value;
        }

        public int PowerUnit
        {
            get
            {
                return _PowerUnit;
            }
            set
            {
                // Invoke blocks until the setter has run on the UI thread.
                if (this.InvokeRequired)
                    this.Invoke(new SetPowerUnitDelegate(SetPowerUnit), value);
                else
                {
                    this._PowerUnit = value;
                    // For example, value 1 shows _powerUnitTexts[1], while -1 or 5 fall to the
                    // default and show _powerUnitTexts[0].
                    switch (value)
                    {
                        case 0: 
                            this._lPowerUnit.Text = _powerUnitTexts[0];
                            break;
                        case 1: 
                            this._lPowerUnit.Text = _powerUnitTexts[1];
                            break;
                        case 2:
                            this._lPowerUnit.Text = _powerUnitTexts[2];
                            break;
                        default: 
                            this._lPowerUnit.Text = _powerUnitTexts[0];
                            break;
                    }
                }

            }
        }
        #endregion
        #region Methoden

        public void EntryFormatChanged()
        {
            // InvokeSafe is used only when called off the UI thread; otherwise the layout runs at
            // once.
            if (this.InvokeRequired)
                this.InvokeSafe(new Action(DoEntryFormatChanged));
            else
                DoEntryFormatChanged();
        }

        private void DoEntryFormatChanged()
        {
            // Positions come from the first entry row, so the header lines up with the entry
            // fields below it.
            _lPuls.Left = GetFirstEntryControl().PulsXPos - ((GetFirstEntryControl().PulsFieldWidth - _lPuls.Width) / 2);
            _lPulsUnit.Left = _lPuls.Left + ((_lPuls.Width - _lPulsUnit.Width) / 2);

            //Laktat als vorläufiger nächst rechter Eintrag
            int idxLeft = _lPuls.Right + 10;

            if (_showLaktat)
            {
                // Centers the caption over the lactate field: with LaktatXPos 250, field width 40
                // and caption width 50, Left = 250 + (-10 / 2) = 245.
                _lLaktat.Left = GetFirstEntryControl().LaktatXPos + ((GetFirstEntryControl().LaktatFieldWidth - _lLaktat.Width) / 2);
                // With the designer widths (both 50), the unit gets the same Left as the caption.
                _lLaktatUnit.Left = _lLaktat.Left + ((_lLaktatUnit.Width - _lLaktat.Width) / 2);
                idxLeft += _lLaktat.Width + 10;
                _lLaktat.Visible = true;
                _lLaktatUnit.Visible = true;
            }
            else
            {
                _lLaktat.Visible = false;
                _lLaktatUnit.Visible = false;
            }
            if (_showBlutdruck)
            {
                _lBlutdruck.Left = GetFirstEntryControl().BlutdruckXPos + ((GetFirstEntryControl().BlutdrockFieldWidth - _lBlutdruck.Width) / 2);
                _lBlutdruckUnit.Left = _lBlutdruck.Left + ((_lBlutdruck.Width - _lBlutdruckUnit.Width) / 2);
                idxLeft += _lBlutdruck.Width + 10;
                _lBlutdruck.Visible = true;
                _lBlutdruckUnit.Visible = true;
            }
            else
            {
                _lBlutdruck.Visible = false;
                _lBlutdruckUnit.Visible = false;
            }
            // The caption text is chosen even when the Borg column is hidden; 0 picks the plain
            // text and any other value picks the RPE text.
            if (_BorgType == 0)
            {
                _lBorgskala.Text = _labelTextBorgskala;
            }
            else
            {
                _lBorgskala.Text = _labelTextBorgskalaAsRPE;
            }
            if (_showBorg)
            {
                _lBorgskala.Left = GetFirstEntryControl().BorgXPos + ((GetFirstEntryControl().BorgFieldWidth - _lBorgskala.Width) / 2);
                idxLeft += _lBorgskala.Width + 10;
                _lBorgskala.Visible = true;
            }
            else
                _lBorgskala.Visible = false;

            if (_showSpiro)
            {
                // Example with idxLeft 200 and designer widths: caption and VO2 unit at 200, VCO2
                // unit at 200 + 53 + 10 = 263, and the cursor moves to 200 + 126 + 10 = 336.
                _lSpirometrie.Left = idxLeft;
                _lSpiroOUnit.Left = idxLeft;
                _lSpiroCO2Unit.Left = idxLeft + _lSpiroOUnit.Width + 10;
                idxLeft += _lSpirometrie.Width + 10;
                _lSpirometrie.Visible = true;
                _lSpiroOUnit.Visible = true;
                _lSpiroCO2Unit.Visible = true;
            }
            else
            {
                _lSpirometrie.Visible = false;
                _lSpiroOUnit.Visible = false;
                _lSpiroCO2Unit.Visible = false;
            }

            if (_showEnergy)
            {
                this._lFat.Visible = true;
                this._lFatPercentUnit.Visible = true;
                this._lFatValueUnit.Visible = true;
                this._labelCarbs.Visible = true;
                // The carbs percent unit stays hidden in both branches.
                this._lCarbsPercentUnit.Visible = false;
                this._lCarbsValueUnit.Visible = true;
                this._lEnergy.Visible = true;
                this._lEnergyUnit.Visible = true;

                // Fat caption and fat percent unit share a column; the fat kcal unit, carbs and
                // energy then follow left to right, each 10 px after the previous width.
                this._lFat.Left = idxLeft;
                this._lFatPercentUnit.Left = idxLeft;
                idxLeft += _lFatPercentUnit.Width + 10;
                this._lFatValueUnit.Left = idxLeft;
                idxLeft += _lFatValueUnit.Width + 10;
                this._labelCarbs.Left = this._lCarbsValueUnit.Left = idxLeft;
                idxLeft += _lCarbsValueUnit.Width + 10;
                this._lEnergy.Left = this._lEnergyUnit.Left = idxLeft;
            }
            else
            {
                this._lFat.Visible = false;
                this._lFatPercentUnit.Visible = false;
                this._lFatValueUnit.Visible = false;
                this._labelCarbs.Visible = false;
                this._lCarbsPercentUnit.Visible = false;
                this._lCarbsValueUnit.Visible = false;
                this._lEnergy.Visible = false;
                this._lEnergyUnit.Visible = false;
            }
        }


        /// <summary>
        /// Returns the first StufensetEntry child of the frame. If there is none, it returns a new,
        /// unattached entry so callers can still read its default positions and widths.
        /// </summary>
        private StufensetEntry GetFirstEntryControl()
        {
            foreach (Control c in _StufensetFrame.Controls)
            {
                if (c is StufensetEntry)
                    return (StufensetEntry)c;
            }
            return new StufensetEntry();
        }

        public StufentestDataset CollectData(StufentestDataset currentSet)
        {
            // One slot per frame child, so indexes match control order; any child that is not a
            // StufensetEntry leaves its slot null.
            EntryData[] retVal = new EntryData[_StufensetFrame.Controls.Count];

            for (int count = 0; count < retVal.Length; count++)
            {
                StufensetEntry entry = _StufensetFrame.Controls[count] as StufensetEntry;

                if (entry != null)
                    retVal[count] = entry.CollectData();
            }

            // Fills and returns the same instance that was passed in, so currentSet must not be
            // null.
            currentSet.Entries = retVal;
            currentSet.AerolutionWorkoutData = this._aerolutionWorkoutData;
            currentSet.MeasureDataSource = this._measureDataSource;

            return currentSet;
        }

        public void FillData(StufentestDataset currentSet)
        {
            // A null dataset is ignored and leaves the control unchanged.
            if (currentSet != null)
            {
                _showBlutdruck = currentSet.ShowBlutdruck;
                _showBorg = currentSet.ShowBorg;
                _BorgType = currentSet.BorgType;
                _showLaktat = currentSet.ShowLaktat;
                _showSpiro = currentSet.ShowSpiro;
                _showAsPulseTime = currentSet.ShowAsPulseTime;
                _showEnergy = currentSet.ShowEnergy;
                _startWithZero = currentSet.StartWithZero;
                // Flags are set before EntryFormatChanged runs, so the header layout reflects this
                // dataset.
                _PowerUnit = currentSet.PowerUnit;


                _StufensetFrame.PowerAtStartup = currentSet.PowerAtStartup;
                _StufensetFrame.PowerProgression = currentSet.PowerIncrement;
                _StufensetFrame.SetTimeIntervall = currentSet.Stufendauer;
                _StufensetFrame.ShowBlutdruck = currentSet.ShowBlutdruck;
                _StufensetFrame.ShowBorg = currentSet.ShowBorg;
                _StufensetFrame.ShowLaktat = currentSet.ShowLaktat;
                _StufensetFrame.BorgType = currentSet.BorgType;
                _StufensetFrame.ShowSpiro = currentSet.ShowSpiro;
                _StufensetFrame.ShowEnergy = currentSet.ShowEnergy;
                _StufensetFrame.StartWithZero = currentSet.StartWithZero;
                _aerolutionWorkoutData = currentSet.AerolutionWorkoutData;
                _measureDataSource = currentSet.MeasureDataSource;
                this.EntryFormatChanged();
                // Without stored entries the frame is reset instead of filled.
                if (currentSet.Entries != null)
                    _StufensetFrame.FillData(currentSet.Entries);
                else
                    _StufensetFrame.Reset();
            }
        }

        /// <summary>
        /// The new dataset gets only entries, workout data and measure source; its other members
        /// keep their default values.
        /// </summary>
        public StufentestDataset CollectData()
        {
            StufentestDataset retVal = new StufentestDataset();
            CollectData(retVal);
            return retVal;
        }

        public void Reset()
        {
            // Initialize clears the local flags and reloads captions before the frame's rows are
            // reset.
            Initialize();
            _StufensetFrame.Reset();
            _aerolutionWorkoutData = null;
            _measureDataSource = DataSource.Manual;
        }

        private void Initialize()
        {
            if (this.InvokeRequired)
            {
                this.InvokeSafe(new Action(DoInitialize));
            }
            else
            {
                DoInitialize();
            }
        }

        private void DoInitialize()
        {
            // Only the local flags are cleared here; the frame's own Show settings are not
            // changed.
            this._showSpiro = false;
            this._showLaktat = false;
            this._showBorg = false;
            this._BorgType = 0;
            this._showEnergy = false;
            this._showBlutdruck = false;
            if (EvmeVioApplication.Instance != null)
            {
                this._gbProperties.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "gbProperties");
                this._lTime.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "time");
                this._lPower.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "power");
                this._lPowerUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "powerunit");
                this._lPuls.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "puls");
                this._lPulsUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "pulsunit");
                this._lLaktat.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "laktat");
                this._lLaktatUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "laktatunit");
                this._lBlutdruck.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "blutdruck");
                this._lBlutdruckUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "blutdruckunit");
                this._lBorgskala.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "borgskala");
                this._lSpirometrie.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "spirometrie");
                this._lSpiroOUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "spiroOunit");
                this._lSpiroCO2Unit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "spiroCO2unit");
                // Stored rather than shown, because DoEntryFormatChanged picks between them by
                // Borg type.
                this._labelTextBorgskala = GlobalizationManager.Instance.GetUIString(this.GetType(), "labelBorgskala");
                this._labelTextBorgskalaAsRPE = GlobalizationManager.Instance.GetUIString(this.GetType(), "labelBorgskalaAsRPE");
                this._lFat.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "fatPercent");
                this._lFatPercentUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "fatPercentUnit");
                // Header panel uses the application's CI color as background and its background
                // color as text color.
                _headerPanel.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                _headerPanel.ForeColor = GUITools.GetColor(EvmeVioColors.Background);
            }

            // Runs even without an application instance, so visibility follows the cleared flags.
            this.EntryFormatChanged();
        }


        #endregion

        private void textBox1_Resize(object sender, EventArgs e)
        {
            // Keeps the control 10 px taller than the frame's bottom: frame top 61 and height 30
            // give 101.
            this.Height = this._StufensetFrame.Top + this._StufensetFrame.Height + 10;
        }

        internal void ResetEntries()
        {
            // These setters already update the frame, so the next two lines set the same frame
            // flags again.
            this.ShowEnergy = false;
            this.ShowSpiro = false;
            this._StufensetFrame.ShowEnergy = false;
            this._StufensetFrame.ShowSpiro = false;
            this._aerolutionWorkoutData = null;
            this._measureDataSource = DataSource.Manual;
            // The layout runs before the frame reset, so the energy and spiro captions are hidden
            // first.
            this.EntryFormatChanged();
            this._StufensetFrame.Reset();
        }

        private void DataCollector_Enter(object sender, EventArgs e)
        {
            // Enter and Leave fire when focus moves into or out of any child, so forwarding them
            // raises GotFocus and LostFocus for this control as well.
            this.OnGotFocus(e);
        }

        private void DataCollector_Leave(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }

        private delegate void SetFieldPropertiesDelegate();

        /// <summary>
        /// Matches SetPowerUnit for the marshaled call in the PowerUnit setter.
        /// </summary>
        private delegate void SetPowerUnitDelegate(int value);
    }
}
