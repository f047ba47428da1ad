/*
 * A WinForms row control for one stage of a step test. Its text boxes and Borg combo route
 * TextChanged, Enter-key and focus events into shared handlers. ValueChanged calls Checkdata to
 * parse every field into backing fields, set the validity flags and colour fields red or black. It
 * then raises EntryDrawable, and raises EntryFilled once until ReAllowSpawn. The Show* and Time
 * setters rerun the left-to-right layout, which also caches the x positions exposed to the caller.
 * FillData and CollectData move values to and from EntryData with -1 as "no value", and _dontparse
 * stops parsing while the code itself writes into the boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    public partial class StufensetEntry : UserControl
    {
        /// <summary>
        /// Horizontal gap in pixels that DoEntryModeChanged leaves after each field it places.
        /// </summary>
        internal const int FIELD_SPACE = 10;

        /// <summary>
        /// InitializeComponent must run before Init, because Init writes into the text boxes the
        /// designer code creates.
        /// </summary>
        public StufensetEntry()
        {
            InitializeComponent();
            Init();
        }

        #region Properties

        /// <summary>
        /// The getter parses _tbWatt on every call instead of returning _Power, so it reflects
        /// typed text at once, and unparsable or empty text gives -1.
        /// </summary>
        public double Power
        {
            get
            {
                double eintrag;
                GetValueFromTextBox(ref _tbWatt, out eintrag, -1);
                return eintrag;
            }

            // Values of -1 or below are shown as an empty box. The TextChanged raised here still
            // reaches ValueChanged, but _dontparse makes it skip Checkdata.
            set
            {
                _dontparse = true;
                _tbWatt.Text = value > -1 ? value.ToString() : string.Empty;
                _Power = value;
                _dontparse = false;
            }
        }

        /// <summary>
        /// Not displayed; only carried from FillData into CollectData.
        /// </summary>
        public double RQValue { get; set; }

        /// <summary>
        /// While true, ValueChanged does not raise EntryFilled. It is set after the event fires
        /// once and by FillData, and cleared by ReAllowSpawn.
        /// </summary>
        public bool NewEntrySpawned
        {
            get
            {
                return _entrySpawned;
            }
            set
            {
                _entrySpawned = value;
            }
        }

        /// <summary>
        /// Read live from the pulse box, while most other *XPos values return positions cached by
        /// the last DoEntryModeChanged run.
        /// </summary>
        public int PulsXPos
        {
            get
            {
                return _tbPuls.Left;
            }
        }

        public int PulsFieldWidth
        {
            get
            {
                return _tbPuls.Width;
            }
        }

        /// <summary>
        /// -1 whenever the last layout hid the lactate field; BlutdruckXPos and BorgXPos follow the
        /// same rule.
        /// </summary>
        public int LaktatXPos
        {
            get
            {
                return _laktatXPos;
            }
        }

        public int LaktatFieldWidth
        {
            get
            {
                return _tbLaktat.Width;
            }
        }

        public int BlutdruckXPos
        {
            get
            {
                return _blutdruckXPos;
            }
        }

        public int BlutdrockFieldWidth
        {
            get
            {
                return _tbBlutdruck.Width;
            }
        }

        public int BorgXPos
        {
            get
            {
                return _borgXPos;
            }
        }

        public int BorgFieldWidth
        {
            get
            {
                return _cbBorg.Width;
            }
        }

        public int FatXPos
        {
            get
            {
                return _fatXPos;
            }
        }

        public int FatPercentFieldWidth
        {
            get
            {
                return _tbFatPercent.Width;
            }
        }

        public int FatValueXPos
        {
            get
            {
                return _fatValueXPos;
            }
        }

        public int CarbsXPos
        {
            get
            {
                return _carbsXPos;
            }
        }

        public int CarbsValueXPos
        {
            get
            {
                return _carbsValueXPos;
            }
        }

        public int EnergyPos
        {
            get
            {
                return _energyXPos;
            }
        }


        /// <summary>
        /// Starts at -1 and is only assigned while spiro fields are shown; hiding them later leaves
        /// the last position in place.
        /// </summary>
        public int SpiroOXPos
        {
            get
            {
                return _SpiroOXPos;
            }
        }

        public int SpiroCO2XPos
        {
            get
            {
                return _SpiroCO2XPos;
            }
        }

        #endregion

        #region Steering properties

        /// <summary>
        /// Each Show* setter reruns the whole layout. ShowSpiro also decides whether the spiro
        /// values must be valid before EntryDrawable is raised.
        /// </summary>
        public bool ShowSpiro
        {
            get
            {
                return _showSpiro;
            }

            set
            {
                _showSpiro = value;

                EntryModeChanged();
            }
        }

        /// <summary>
        /// Legt fest, ob das BORG-Feld angezeigt wird. 
        /// </summary>
        public bool ShowBorg
        {
            get
            {
                return _showBorg;
            }

            set
            {
                _showBorg = value;
                EntryModeChanged();
            }
        }

        /// <summary>
        /// Legt fest, ob das LACTAT-Feld angezeigt wird. 
        /// </summary>
        public bool ShowLaktat
        {
            get
            {
                return _showLaktat;
            }

            set
            {
                _showLaktat = value;
                EntryModeChanged();
            }
        }

        /// <summary>
        /// Legt fest, ob das Blutdruck-Feld angezeigt wird.
        /// </summary>
        public bool ShowBlutdruck
        {
            get
            {
                return _showBlutdruck;
            }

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

        #endregion

        #region Data properties

        /// <summary>
        /// Stored only and copied into EntryData; the step label is set separately through
        /// StepDescription.
        /// </summary>
        public int Number
        {
            get
            {
                return _number;
            }

            set
            {
                _number = value;
            }
        }

        /// <summary>
        /// Minutes with a fractional part, e.g. 2.5 for 2:30.
        /// </summary>
        public double Time
        {
            get
            {
                return _time;
            }

            // EntryModeChanged formats the time first, then this line overwrites it, with the
            // localized "Startpuls" text for 0. That write is not guarded by _dontparse, so
            // Checkdata reparses the label. If the text does not parse, _time keeps its value and
            // the label turns red.
            set
            {
                _time = value;
                EntryModeChanged();
                _lZeit.Text = _time == 0 ? GlobalizationManager.Instance.GetUIString(GetType(), "Startpuls") : FormatTime(_time);
            }
        }

       
        public int Puls
        {
            get
            {
                return _Puls;
            }

            // Unlike Power, negative values are written as text, so -1 appears as "-1" rather than
            // an empty box.
            set
            {
                _Puls = value;
                _dontparse = true;
                _tbPuls.Text = value.ToString();
                _dontparse = false;
            }
        }

        /// <summary>
        /// Sets or gets the current Blutdruck.
        /// </summary>
        public string Blutdruck
        {
            get
            {
                return _tbBlutdruck.Text;
            }

            // Kept only as free text; it is never parsed or validated, and null becomes an empty
            // box.
            set
            {
                _tbBlutdruck.Text = value ?? string.Empty;
            }
        }

        public double SpiroO
        {
            get
            {
                return _SpiroO2;
            }

            // Sets only the backing field; the text box is untouched, so the next Checkdata
            // reparses the box and replaces this value. The same holds for SpiroCO2, Laktat and
            // the fat, carb and energy setters.
            set
            {
                _SpiroO2 = value;
            }
        }

        public double SpiroCO2
        {
            get
            {
                return _SpiroCO2;
            }

            set
            {
                _SpiroCO2 = value;
            }
        }

        /// <summary>
        /// Sets or gets the current Laktat.
        /// </summary>
        public double Laktat
        {
            get
            {
                return _Laktat;
            }

            set
            {
                _Laktat = value;
            }
        }

        /// <summary>
        /// Sets or gets the current Borg.
        /// </summary>
        public int Borg
        {
            // Returns the value cached by the last Checkdata or FillData, not the combo's current
            // selection.
            get
            {
                return _Borg;
            }

            // Writes only to the combo; _Borg catches up when Checkdata or FillData next runs.
            set
            {
                _cbBorg.BorgValue = value;
            }
        }

        /// <summary>
        /// Sets or gets the current Borg type enum.
        /// </summary>
        public int BorgType
        {
            get
            {
                return _BorgType;
            }

            set
            {
                _BorgType = value;
                // 0 selects the Borg scale; any other value selects RPE.
                _cbBorg.BorgOrRPE = _BorgType == 0 ? BorgInput.ScaleType.Borg : BorgInput.ScaleType.RPE;
            }
        }


        public double FatPercent
        {
            get
            {
                return _fatPercent;
            }

            set
            {
                _fatPercent = value;
            }
        }

        public double FatValue
        {
            get
            {
                return _fatValue;
            }

            set
            {
                _fatValue = value;
            }
        }

        public double CarbsPercent
        {
            get
            {
                return _carbsPercent;
            }

            set
            {
                _carbsPercent = value;
            }
        }

        public double CarbsValue
        {
            get
            {
                return _carbsValue;
            }

            set
            {
                _carbsValue = value;
            }
        }

        public double Energy
        {
            get
            {
                return _energy;
            }

            set
            {
                _energy = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised through OnEntryFilled at most once per spawn cycle, when pulse and power are both
        /// in range.
        /// </summary>
        public event EventHandler EntryFilled;

        /// <summary>
        /// Raised on every ValueChanged while power is valid and, if spiro is shown, spiro is valid
        /// too, so handlers may see it many times.
        /// </summary>
        public event EventHandler EntryDrawable;

        #endregion

        #region Init

        private void Init()
        {
            // Starts every box empty, so missing values parse to -1 in Checkdata.
            _tbSpiroO.Text = _tbSpiroCO2.Text = _tbWatt.Text = _tbLaktat.Text = _tbBlutdruck.Text = _tbPuls.Text = _tbFatPercent.Text =
                _tbFatValue.Text = _tbCarbValue.Text = _tbCarbPercent.Text = _tbEnergy.Text = string.Empty;

            if (GlobalizationManager.Instance != null)
            {
                var timeunit = GlobalizationManager.Instance.GetUIString(GetType(), "TimeUnit");
            }
        }

        #endregion

        #region Data handling

        /// <summary>
        /// Checkdata runs first so the copied fields come from the current box texts. Values set
        /// through the data property setters alone are replaced by what the boxes hold.
        /// </summary>
        public EntryData CollectData()
        {
            Checkdata();

            EntryData e = new EntryData
            {
                Number = this._number,
                Blutdruck = string.Empty
            };

            // Guards the copy so Blutdruck keeps its empty-string default if the box text is null.
            if (_tbBlutdruck.Text != null)
            {
                e.Blutdruck = _tbBlutdruck.Text;
            }

            e.BorgValue = _Borg;
            e.BorgType = _BorgType;
            e.Laktat = _Laktat;
            e.Power = _Power;
            e.Puls = _Puls;
            e.Time = _time;
            e.VCO2 = _SpiroCO2;
            e.VO2 = _SpiroO2;

            e.FatPercent = _fatPercent;
            e.FatValue = _fatValue;
            e.CarbValue = _carbsValue;
            e.CarbPercent = _carbsPercent;
            e.Energy = _energy;
            e.RQValue = RQValue;

            e.Time = _time;

            return e;
        }

        /// <summary>
        /// A null entry leaves the row unchanged.
        /// </summary>
        public void FillData(EntryData entry)
        {
            if (entry == null)
            {
                return;
            }

            // _dontparse keeps each TextChanged below from reparsing half-filled boxes.
            // _entrySpawned is set before any text is written so those ValueChanged calls cannot
            // raise EntryFilled for a loaded row.
            _dontparse = true;
            _entrySpawned = true;
            _number = entry.Number;
            _tbBlutdruck.Text = entry.Blutdruck;

            _BorgType = entry.BorgType;
            _cbBorg.BorgOrRPE = entry.BorgType == 0 ? BorgInput.ScaleType.Borg : BorgInput.ScaleType.RPE;

            _Borg = entry.BorgValue;
            _cbBorg.BorgValue = entry.BorgValue;
            // Any lactate of -1 or below becomes an empty box and a stored -1; the power, pulse
            // and spiro branches below follow the same rule.
            _tbLaktat.Text = entry.Laktat > -1 ? entry.Laktat.ToString() : string.Empty;
            _Laktat = entry.Laktat > -1 ? entry.Laktat : -1;

            if (entry.Power > -1)
            {
                _tbWatt.Text = entry.Power.ToString();
                _Power = entry.Power;
            }
            else
            {
                _tbWatt.Text = string.Empty;
                _Power = -1;
            }

            if (entry.Puls > -1)
            {
                _tbPuls.Text = entry.Puls.ToString();
                _Puls = entry.Puls;
            }
            else
            {
                _tbPuls.Text = string.Empty;
                _Puls = -1;
            }

            // When Time is -1 or below, both the label and _time keep their previous values
            // instead of being cleared.
            if (entry.Time > -1)
            {
                _lZeit.Text = FormatTime(entry.Time);
                _time = entry.Time;
            }

            if (entry.VCO2 > -1)
            {
                _tbSpiroCO2.Text = entry.VCO2.ToString();
                _SpiroCO2 = entry.VCO2;
            }
            else
            {
                _tbSpiroCO2.Text = string.Empty;
                _SpiroCO2 = -1;
            }

            if (entry.VO2 > -1)
            {
                _tbSpiroO.Text = entry.VO2.ToString();
                _SpiroO2 = entry.VO2;
            }
            else
            {
                _tbSpiroO.Text = string.Empty;
                _SpiroO2 = -1;
            }

            _fatPercent = entry.FatPercent;
            // Only exactly -1 empties these read-only boxes. The current culture matches the
            // default culture that double.TryParse uses when Checkdata reads them back.
            _tbFatPercent.Text = _fatPercent == -1 ? string.Empty : _fatPercent.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _fatValue = entry.FatValue;
            _tbFatValue.Text = _fatValue == -1 ? string.Empty : _fatValue.ToString(System.Globalization.CultureInfo.CurrentCulture);

            _carbsPercent = entry.CarbPercent;
            _tbCarbPercent.Text = _carbsPercent == -1 ? string.Empty : _carbsPercent.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _carbsValue = entry.CarbValue;
            _tbCarbValue.Text = _carbsValue == -1 ? string.Empty : _carbsValue.ToString(System.Globalization.CultureInfo.CurrentCulture);

            _energy = entry.Energy;
            _tbEnergy.Text = _energy == -1 ? string.Empty : _energy.ToString(System.Globalization.CultureInfo.CurrentCulture);

            RQValue = entry.RQValue;

            _dontparse = false;
        }

        #endregion

        /// <summary>
        /// Re-arms EntryFilled so the next valid pulse and power pair raises it again.
        /// </summary>
        public void ReAllowSpawn()
        {
            _entrySpawned = false;
        }

        #region Privates

        /// <summary>
        /// If called off the UI thread, the layout is handed to InvokeSafe and this call returns;
        /// otherwise it runs directly.
        /// </summary>
        private void EntryModeChanged()
        {
            if (this.InvokeRequired)
            {
                this.InvokeSafe(DoEntryModeChanged);
                return;
            }

            DoEntryModeChanged();
        }

        /// <summary>
        /// Text of the bold step label, "1." in the designer layout.
        /// </summary>
        public string StepDescription
        {
            get
            {
                return _labelStep.Text;
            }

            set
            {
                _labelStep.Text = value;
            }
        }

        /// <summary>
        /// Places visible fields left to right after the pulse box and caches each left edge. With
        /// designer sizes the pulse box ends at 219, so xpos starts at 229. Lactate goes at 229,
        /// blood pressure at 289, Borg (56 wide) at 349 and O2 at 415, then CO2 at 475.
        /// </summary>
        private void DoEntryModeChanged()
        {
            SuspendLayout();

            // Guards the rewrite of _lZeit further down from triggering a reparse.
            _dontparse = true;

            _tbLaktat.Visible = _showLaktat;
            _tbBlutdruck.Visible = _showBlutdruck;
            _cbBorg.Visible = _showBorg;
            _tbSpiroO.Visible = _showSpiro;
            _tbSpiroCO2.Visible = _showSpiro;

            _tbFatPercent.Visible = _tbFatValue.Visible = _tbCarbValue.Visible = _tbCarbPercent.Visible = _tbEnergy.Visible = _showEnergy;

            // Overrides the group assignment above, so the carb percent box stays hidden and is
            // never placed; the carb value box takes the next slot after fat value.
            _tbCarbPercent.Visible = false;

            int xpos = _tbPuls.Right + FIELD_SPACE;

            if (_showLaktat)
            {
                _tbLaktat.Left = xpos;
                _laktatXPos = xpos;
                xpos += _tbLaktat.Size.Width + FIELD_SPACE;
            }
            else
            {
                _laktatXPos = -1;
            }

            if (_showBlutdruck)
            {
                _tbBlutdruck.Left = xpos;
                _blutdruckXPos = xpos;
                xpos += _tbBlutdruck.Size.Width + FIELD_SPACE;
            }
            else
            {
                _blutdruckXPos = -1;
            }

            if (_showBorg)
            {
                _cbBorg.Left = xpos;
                _borgXPos = xpos;
                xpos += _cbBorg.Size.Width + FIELD_SPACE;
            }
            else
            {
                _borgXPos = -1;
            }

            if (_showSpiro)
            {
                _tbSpiroO.Left = xpos;
                _SpiroOXPos = xpos;
                xpos += _tbSpiroO.Width + FIELD_SPACE;
                _tbSpiroCO2.Left = xpos;
                _SpiroCO2XPos = xpos;
                xpos += _tbSpiroCO2.Width + FIELD_SPACE;
            }

            if (_showEnergy)
            {
                _tbFatPercent.Left = _fatXPos = xpos;
                xpos += _tbFatPercent.Width + FIELD_SPACE;

                _tbFatValue.Left = _fatValueXPos = xpos;
                xpos += _tbFatValue.Width + FIELD_SPACE;

                _tbCarbValue.Left = _carbsValueXPos = xpos;
                xpos += _tbCarbValue.Width + FIELD_SPACE;

                _tbEnergy.Left = _energyXPos = xpos;
                xpos += _tbEnergy.Width + FIELD_SPACE;
            }

            // With the default _time of 0 this shows "0:00"; the Time setter then replaces that
            // for a zero time.
            if (_time > -1)
            {
                _lZeit.Text = FormatTime(_time);
            }

            // Passing true lets the pending layout apply at once with the new positions.
            ResumeLayout(true);

            _dontparse = false;
        }

        /// <summary>
        /// Fires the EntryFilled-Event.
        /// </summary>
        protected void OnEntryFilled()
        {
            // Does nothing when no handler is attached.
            if (this.EntryFilled != null)
            {
                this.EntryFilled(this, new EventArgs());
            }
        }

        /// <summary>
        /// Handles value changes in the input fields.
        /// </summary>
        /// <param name="sender">The changed field.</param>
        /// <param name="e">Ignored.</param>
        private void ValueChanged(object sender, EventArgs e)
        {
            // When the code itself is writing boxes, parsing is skipped, but both event checks
            // still run on the flags from the last Checkdata.
            if (!_dontparse)
            {
                Checkdata();
            }

            // With ShowSpiro false the spiro values are ignored here, so a valid power alone is
            // enough.
            if (_PowerOK && (!_showSpiro || _SpiroOK) && this.EntryDrawable != null)
            {
                this.EntryDrawable(this, new EventArgs());
            }

            if (_PulsOK && _PowerOK && !_entrySpawned)
            {
                // The flag is set before raising the event so any ValueChanged caused by a handler
                // cannot fire it again. Focus then returns to the field that changed, which may be
                // the Borg combo.
                _entrySpawned = true;
                OnEntryFilled();

                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Statische Methode zum parsen des wertes aus einem textfeld in eine double variable.
        /// </summary>
        /// <param name="textBox">Das Textfeld, in das geschrieben wurde.</param>
        /// <param name="target">Der Zielwert double.</param>
        /// <param name="errorValue">Fehlerwert bei nicht parbarem Feldwert</param>
        private static void GetValueFromTextBox(ref EvmeVio.GUI.Controls.TouchControls.OskTextBox textBox, out double target, double errorValue)
        {
            // Uses the current culture, so under a comma-decimal culture "12,5" gives 12.5. Empty
            // or invalid text gives errorValue.
            if (!double.TryParse(textBox.Text, out target))
            {
                target = errorValue;
            }
        }

        /// <summary>
        /// Statische Methode zum parsen des wertes aus einem textfeld in eine int variable.
        /// </summary>
        /// <param name="textBox">Das Textfeld, in das geschrieben wurde.</param>
        /// <param name="target">Der Zielwert int.</param>
        /// <param name="errorValue">Fehlerwert bei nicht parbarem Feldwert</param>
        private static void GetValueFromTextBox(ref EvmeVio.GUI.Controls.TouchControls.OskTextBox textBox, out int target, int errorValue)
        {
            // Text such as "72.5" does not parse as an int and yields errorValue.
            if (!int.TryParse(textBox.Text, out target))
            {
                target = errorValue;
            }
        }

        /// <summary>
        /// Liest die Zeitangabe des Eintrages in eine Zeitvariable ein.
        /// </summary>
        private void GetTimeFromTextBox()
        {
            // Both "m:ss" and whole minutes are prefixed with "0:" to read as hours. For example,
            // "2:30" becomes "0:2:30" and gives 2 + 30/60 = 2.5, and "15" becomes "0:15:00" and
            // gives 15.
            TimeSpan ts;

            if (TimeSpan.TryParse(_lZeit.Text.Contains(":") ? "0:" + _lZeit.Text : "0:" + _lZeit.Text + ":00", out ts))
            {
                // If the prefixed parse yields any hours, the text is parsed again without the
                // prefix. Only the Minutes and Seconds components feed _time, so whole hours never
                // count.
                if (ts.Hours > 0)
                {
                    TimeSpan.TryParse(_lZeit.Text, out ts);
                }

                _time = ts.Minutes + (ts.Seconds / 60f);
                _timeOK = true;
            }
            else
            {
                // On failure _time keeps its previous value; only the flag marks the label as
                // invalid.
                _timeOK = false;
            }
        }

        /// <summary>
        /// Überprüft die Werte in den Textfeldern auf Einhalten der Vorgaben.
        /// </summary>
        private void Checkdata()
        {
            // Flags are reset before parsing so no stale true survives a parse that fails.
            _timeOK = false;
            GetTimeFromTextBox();

            _PulsOK = false;
            GetValueFromTextBox(ref _tbPuls, out _Puls, -1);

            _PowerOK = false;
            GetValueFromTextBox(ref _tbWatt, out _Power, -1);

            _LaktatOK = false;
            GetValueFromTextBox(ref _tbLaktat, out _Laktat, -1);

            _Borg = _cbBorg.BorgValue;

            GetValueFromTextBox(ref _tbSpiroO, out _SpiroO2, -1);
            GetValueFromTextBox(ref _tbSpiroCO2, out _SpiroCO2, -1);

            // The read-only output boxes are parsed too, so their displayed text, as set by
            // FillData, is what CollectData hands back.
            GetValueFromTextBox(ref _tbFatPercent, out _fatPercent, -1);
            GetValueFromTextBox(ref _tbFatValue, out _fatValue, -1);
            GetValueFromTextBox(ref _tbCarbPercent, out _carbsPercent, -1);
            GetValueFromTextBox(ref _tbCarbValue, out _carbsValue, -1);
            GetValueFromTextBox(ref _tbEnergy, out _energy, -1);



            // Pulse must be 25 to 229, power from 0 up to but not including 500, and lactate
            // strictly between 0 and 25. _LaktatOK only drives the colour, since the events test
            // pulse, power and spiro.
            _PulsOK = _Puls > 24 && _Puls < 230;
            _PowerOK = _Power >= 0 && _Power < 500;
            _LaktatOK = _Laktat > 0 && _Laktat < 25;

            // Both gas values must lie strictly between 0 and 5.
            _SpiroOK = _SpiroO2 > 0 && _SpiroCO2 > 0 && _SpiroCO2 < 5 && _SpiroO2 < 5;

            _tbLaktat.ForeColor = _LaktatOK ? Color.Black : Color.Red;
            _tbPuls.ForeColor = _PulsOK ? Color.Black : Color.Red;
            _tbWatt.ForeColor = _PowerOK ? Color.Black : Color.Red;
            _lZeit.ForeColor = _timeOK ? Color.Black : Color.Red;

            // Colouring uses a looser test than _SpiroOK: an empty box (-1) is red, while exactly
            // 0 or 5 stays black even though _SpiroOK is false.
            if (_SpiroO2 < 0 || _SpiroO2 > 5)
            {
                _tbSpiroO.ForeColor = Color.Red;
            }
            else
            {
                _tbSpiroO.ForeColor = Color.Black;
            }

            if (_SpiroCO2 < 0 || _SpiroCO2 > 5)
            {
                _tbSpiroCO2.ForeColor = Color.Red;
            }
            else
            {
                _tbSpiroCO2.ForeColor = Color.Black;
            }
        }


        /// <summary>
        /// Fängt Enter zum Absenden der Messdaten ab.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDownEvent(object sender, KeyEventArgs e)
        {
            // Other keys pass through untouched. Enter reruns ValueChanged with a parse, so
            // EntryFilled can fire without a text change, and marking it handled stops further
            // processing of the key.
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            ValueChanged(sender, e);
            e.Handled = true;
        }

        /// <summary>
        /// Wired to both Enter and Leave of the fields and of the row itself, so GotFocus listeners
        /// on the row are notified when focus arrives and when it goes.
        /// </summary>
        private void StufensetEntryEnter(object sender, EventArgs e)
        {
            this.OnGotFocus(new EventArgs());
        }

        /// <summary>
        /// Truncates rather than rounds: 2.5 gives "2:30", 0.75 gives "0:45" and 1.999 gives
        /// "1:59".
        /// </summary>
        private static string FormatTime(double time)
        {
            int timeMin = (int)time;
            int timeSec = (int)((time - timeMin) * 60);

            return timeMin + ":" + timeSec.ToString("D2");
        }

        #endregion

        #region Privates
        // fields
        private int _SpiroCO2XPos = -1;
        /// <summary>
        /// -1 means the spiro fields have not been laid out yet.
        /// </summary>
        private int _SpiroOXPos = -1;

        /// <summary>
        /// -1 marks "no value", both for display and in EntryData.
        /// </summary>
        private double _fatPercent = -1;
        private double _fatValue = -1;
        private double _carbsPercent = -1;
        private double _carbsValue = -1;
        private double _energy = -1;

        /// <summary>
        /// -1 marks a field hidden by the last layout.
        /// </summary>
        private int _blutdruckXPos = -1;
        private int _borgXPos = -1;
        private int _laktatXPos = -1;

        private int _fatXPos = 0;
        private int _fatValueXPos = 0;
        private int _energyXPos = 0;

        private int _carbsXPos = 0;
        private int _carbsValueXPos = 0;


        /// <summary>
        /// True while this class writes into the boxes itself, so ValueChanged skips Checkdata.
        /// </summary>
        private bool _dontparse = false;
        private bool _entrySpawned = false;

        private int _number = 0;

        #endregion

        #region Fields

        /// <summary>
        /// These take effect only once EntryModeChanged runs through a Show* or Time setter; until
        /// then the designer's own visibility applies.
        /// </summary>
        private bool _showBlutdruck = false;
        private bool _showBorg = false;
        private bool _showLaktat = false;
        private bool _showSpiro = false;
        private bool _showEnergy = false;

        private bool _timeOK;
        /// <summary>
        /// 0 is shown as the localized start-pulse text by the Time setter.
        /// </summary>
        private double _time = 0;
        private int _Borg;

        private int _BorgType = 0;

        private double _Laktat;

        private bool _LaktatOK = false;

        private double _Power;

        private bool _PowerOK = false;

        private int _Puls;

        private bool _PulsOK = false;

        /// <summary>
        /// Both start at 0, so _SpiroOK stays false until valid spiro text is parsed.
        /// </summary>
        private double _SpiroCO2;
        private double _SpiroO2;

        private bool _SpiroOK = false;

        #endregion

        private delegate void SetFieldPropertiesDelegate();
    }
}
