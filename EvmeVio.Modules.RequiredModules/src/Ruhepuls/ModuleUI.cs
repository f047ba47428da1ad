/*
 * Provides the entry panel for a resting pulse and a day pulse, checks each typed value against
 * the module's configured validations, and publishes accepted values to the scale control, the
 * summary view and the data watcher. Every text change runs through ContentChanged, which
 * validates via CheckDataValid and ticks or unticks the 15-second checkbox. Ticking it starts a
 * 2000 ms timer whose tick, ProcessSekundenmessung, multiplies the pending field's value by four
 * and writes it back into that field. ProcessData then copies the checked values into the
 * published ones. The _startWorkers flag mutes this chain while Reset and FillData write the
 * boxes, and CollectData and FillData move the values to and from the first ModuleData of the
 * first dataset.
 */
namespace EvmeVio.Modules.RequiredModules.Ruhepuls
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using EvmeVio.Application;
    using EvmeVio.Application.Broker;
    using EvmeVio.Application.Globalization;
    using EvmeVio.Application.Interfaces.TallaNex;
    using HealthCareManager = EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;
    using EvmeVio.Application.Interfaces.Tanita;
    using EvmeVio.Application.Modules;
    using EvmeVio.Application.Statistics;
    using EvmeVio.GUI.Controls;
    using EvmeVio.GUI.Controls.Common;
    using EvmeVio.GUI.Controls.Dialogs;
    using EvmeVio.GUI.Controls.Modules;
    using EvmeVio.GUI.Style;

    #endregion

    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Bekanntgabe, welche Ruhepulsmessung als nächstes aktiv ist
        /// </summary>
        private enum TimerTarget { Undefined = -1, Ruhepuls = 0, Tagespuls = 1 };

        /// <summary>
        /// Delegate type that lets SetTextFieldData marshal DoSetTextFieldData onto the UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void SetTextFieldDataDelegate(TextBox tb, String data);

        /// <summary>
        /// Das zugehörige Modul
        /// </summary>
        private readonly Module _module;

        /// <summary>
        /// Die eingegebene Puls-Welt
        /// </summary>
        private Double _checkedPuls = -1;

        /// <summary>
        /// Last parsed day pulse entry, -1 when empty or rejected; ProcessSekundenmessung
        /// multiplies it in place.
        /// </summary>
        private Double _checkedTagespuls = -1;

        /// <summary>
        /// Aktuell aktiver Timer
        /// </summary>
        private TimerTarget _currentTimerTarget = TimerTarget.Undefined;

        /// <summary>
        /// Als nächstes aktiver Timer
        /// </summary>
        private TimerTarget _nextTimerTarget = TimerTarget.Undefined;

        /// <summary>
        /// Receives the value published by ProcessData and SetTallaNexData; both call it without a
        /// null check, so the Watcher setter must have run before any change is processed with
        /// _startWorkers true.
        /// </summary>
        private DataWatcher _watcher;

        /// <summary>
        /// Resting pulse as published to the scale, summary, watcher and CollectData, -1 when
        /// absent; ProcessData copies it from _checkedPuls.
        /// </summary>
        private Double _ruhepuls = -1;

        /// <summary>
        /// Gate for ContentChanged and for the summary and watcher part of ProcessData; Reset and
        /// FillData clear it while they write the text boxes so the resulting TextChanged events
        /// are ignored.
        /// </summary>
        private Boolean _startWorkers = true;

        /// <summary>
        /// Day pulse counterpart of _ruhepuls, -1 when absent.
        /// </summary>
        private Double _tagesPuls = -1;

        /// <summary>
        /// 15Sekunden-Puls Timer
        /// </summary>
        private readonly System.Windows.Forms.Timer _sekundenMessungsTimer = new System.Windows.Forms.Timer();

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleUI"/> class.
        /// </summary>
        public ModuleUI()
        {
            // This path only builds the controls: without Initialize no translations are loaded,
            // the timer gets no Tick handler, and _module stays null.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleUI"/> class.
        /// </summary>
        /// <param name="module">
        /// The module.
        /// </param>
        public ModuleUI(Module module)
        {
            this._module = module;
            this.InitializeComponent();
            // Initialize must follow InitializeComponent because it writes texts into labels and
            // the checkbox that InitializeComponent creates.
            this.Initialize();
        }
        #endregion

        /// <summary>
        /// Write-only; the instance is used only through _watcher.
        /// </summary>
        internal DataWatcher Watcher
        {
            set { this._watcher = value; }
        }
        #region Methods

        /// <summary>
        /// The initialize.
        /// </summary>
        protected void Initialize()
        {
            // Translations load only when the application singleton exists, so the control can be
            // built without a running application and then keeps the designer texts.
            if (null != EvmeVioApplication.Instance)
            {
                // Übersetzung
                this._labelPuls.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Ruhepuls");
                this._labelTagesPuls.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Tagespuls");

                this._labelPulsUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Ruhepuls.Einheit");
                this._labelTPulsUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Ruhepuls.Einheit");
                this._cb15SekundenMessung.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Sekundenmessung");
            }

            // Timer
            this._sekundenMessungsTimer.Interval = 2000;
            this._sekundenMessungsTimer.Enabled = false;
            // ProcessSekundenmessung stops the timer itself, so each start yields at most one
            // tick.
            this._sekundenMessungsTimer.Tick += this.ProcessSekundenmessung;
        }

        /// <summary>
        /// Both text boxes use this handler, so sender tells ContentChanged which field changed.
        /// </summary>
        private void _textRuhepuls_TextChanged(object sender, EventArgs e)
        {
            this.ContentChanged(sender);
        }

        /// <summary>
        /// Behandelt die eingelesenen Daten dieses Moduls
        /// </summary>
        /// <param name="sender">
        /// Aufrufer
        /// </param>
        private void ContentChanged(object sender)
        {
            if (this._startWorkers)
            {
                // The field just edited becomes _nextTimerTarget, which
                // _cb15SekundenMessung_CheckedChanged reads when the checkbox below becomes
                // ticked.
                if (sender == this._textRuhepuls)
                {
                    this._nextTimerTarget = TimerTarget.Ruhepuls;

                    // CheckDataValid reports on both fields, so an invalid day pulse also sends a
                    // resting pulse change into the else branch that clears _checkedPuls.
                    if (this.CheckDataValid())
                    {
                        // A positive value no larger than MultiplierValue is taken as a count
                        // still to be multiplied, so the box is ticked; with a MultiplierValue of,
                        // say, 30, typing 18 ticks it and 72 unticks it.
                        if ((this._checkedPuls <= Module.Configuration.MultiplierValue) && (this._checkedPuls > 0))
                        {
                            // A timer still pending for the day pulse is applied now; that writes
                            // the other box and re-enters ContentChanged, which overwrites
                            // _nextTimerTarget, so the next line restores it.
                            if (this._cb15SekundenMessung.Checked && (this._currentTimerTarget != TimerTarget.Ruhepuls))
                            {
                                this.ProcessSekundenmessung(this, new EventArgs());
                                this._nextTimerTarget = TimerTarget.Ruhepuls;
                            }

                            // CheckedChanged fires only on a change from unticked to ticked and
                            // then starts the timer; if the box is already ticked, the running
                            // timer keeps its original start.
                            this._cb15SekundenMessung.Checked = true;
                            this._cb15SekundenMessung.Refresh();
                        }
                        else
                        {
                            this._cb15SekundenMessung.Checked = false;
                            this._cb15SekundenMessung.Refresh();
                        }
                    }
                    else
                    {
                        // Both values are cleared so ProcessData publishes no resting pulse.
                        this._checkedPuls = -1;
                        this._ruhepuls = -1;

                        this._cb15SekundenMessung.Checked = false;
                    }
                }
                else if (sender == this._textTagespuls)
                {
                    this._nextTimerTarget = TimerTarget.Tagespuls;

                    if (this.CheckDataValid())
                    {
                        if ((this._checkedTagespuls <= Module.Configuration.MultiplierValue) && (this._checkedTagespuls > 0))
                        {
                            // Same hand-over as for the resting pulse: a pending resting pulse
                            // multiplication is applied first and the target restored afterwards.
                            if (this._cb15SekundenMessung.Checked && (this._currentTimerTarget != TimerTarget.Tagespuls))
                            {
                                this.ProcessSekundenmessung(this, new EventArgs());
                                this._nextTimerTarget = TimerTarget.Tagespuls;
                            }

                            this._cb15SekundenMessung.Checked = true;
                            this._cb15SekundenMessung.Refresh();
                        }
                        else
                        {
                            this._cb15SekundenMessung.Checked = false;
                            this._cb15SekundenMessung.Refresh();
                        }
                    }
                    else
                    {
                        this._checkedTagespuls = -1;
                        this._tagesPuls = -1;

                        this._cb15SekundenMessung.Checked = false;
                        this._cb15SekundenMessung.Refresh();
                    }
                }

                // Runs for every change, valid or not, so a rejected entry also reaches the scale
                // and summary as -1.
                this.ProcessData(sender);
            }
        }

        /// <summary>
        /// Copies the checked value of the changed field, or of both fields when the sender is
        /// neither text box, into the published value, redraws the scale and, unless muted, updates
        /// summary and watcher.
        /// </summary>
        private void ProcessData(object sender)
        {
            if (sender == this._textRuhepuls)
            {
                if (this._checkedPuls == -1)
                {
                    this._ruhepuls = -1;
                }
                else
                {
                    this._ruhepuls = this._checkedPuls;
                }
            }
            else if (sender == this._textTagespuls)
            {
                if (this._checkedTagespuls == -1)
                {
                    this._tagesPuls = -1;
                }
                else
                {
                    this._tagesPuls = this._checkedTagespuls;
                }
            }
            else
            {
                if (this._checkedTagespuls == -1)
                {
                    this._tagesPuls = -1;
                }
                else
                {
                    this._tagesPuls = this._checkedTagespuls;
                }

                if (this._checkedPuls == -1)
                {
                    this._ruhepuls = -1;
                }
                else
                {
                    this._ruhepuls = this._checkedPuls;
                }
            }

            this.RefreshScale();

            if (this._startWorkers)
            {
                this.SetSummaryData(this._ruhepuls, this._tagesPuls);

                // The watcher gets a single value: the resting pulse when positive, otherwise the
                // day pulse, which may itself be -1.
                if (this._ruhepuls > 0)
                {
                    this._watcher.OnDataChange(this._ruhepuls);
                }
                else
                {
                    this._watcher.OnDataChange(this._tagesPuls);
                }
            }
        }

        /// <summary>
        /// Writes each value as text such as "72 / min"; -1 sets the summary entry to null. Nothing
        /// happens when the UI singleton or its summary controller is missing.
        /// </summary>
        internal void SetSummaryData(Double puls, Double tagespuls)
        {
            if (null != EvmeVioUI.Instance && null != EvmeVioUI.Instance.SummaryController)
            {
                if (puls != -1)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("ruhepuls", puls + " / min");
                }
                else
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("ruhepuls", null);
                }

                if (tagespuls != -1)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("tagespuls", tagespuls + " / min");
                }
                else
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("tagespuls", null);
                }
            }
        }

        /// <summary>
        /// The scale follows the resting pulse and falls back to the day pulse only when the
        /// resting pulse is below 1 and the day pulse is positive; with both at -1 it shows
        /// PulsCalculator's value for -1.
        /// </summary>
        private void RefreshScale()
        {
            var pickedValue = PulsCalculator.GetPulsValue(this._ruhepuls);
            if ((this._ruhepuls < 1) && (this._tagesPuls > 0))
            {
                pickedValue = PulsCalculator.GetPulsValue(this._tagesPuls);
            }

            this._pictureScale.Value = pickedValue;
        }


        #region ModuleUIBase

        public override bool FocusFirstElement()
        {
            return this._textRuhepuls.Focus();
        }

        /// <summary>
        /// Parses and range-checks both boxes against the validations whose Id equals the box's
        /// control name, setting the checked value, label colour and error icon; returns false if
        /// either box fails, and true without parsing when no configuration or validation list
        /// exists.
        /// </summary>
        public override bool CheckDataValid()
        {
            var valid = true;
            if ((null == Module.Configuration) || (null == Module.Configuration.Validations))
            {
                return true;
            }

            foreach (var vc in Module.Configuration.Validations)
            {
                if (vc.Id == this._textRuhepuls.Name)
                {
                    try
                    {
                        if (this._textRuhepuls.Text != string.Empty)
                        {
                            // Double.Parse follows the current culture; a parse failure lands in
                            // the catch just like a range violation.
                            this._checkedPuls = Double.Parse(this._textRuhepuls.Text);

                            // A bound of -1 switches off that side of the range check.
                            if ((vc.Min != -1) && (this._checkedPuls < vc.Min))
                            {
                                throw new Exception();
                            }

                            if ((vc.Max != -1) && (this._checkedPuls > vc.Max))
                            {
                                throw new Exception();
                            }

                            // valid
                            this._labelPuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            this._pictureErrorPuls.Visible = false;
                        }
                        else
                        {
                            // An empty box counts as valid and carries no value.
                            this._checkedPuls = -1;
                            this._labelPuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            this._pictureErrorPuls.Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                        this._checkedPuls = -1;
                        this._ruhepuls = -1;
                        this._labelPuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        this._pictureErrorPuls.Visible = true;

                        valid = false;
                    }
                }

                // An entry matching the resting pulse box also arrives here, and this skips the
                // day pulse part for it.
                if (vc.Id != this._textTagespuls.Name)
                {
                    continue;
                }

                try
                {
                    if (this._textTagespuls.Text != string.Empty)
                    {
                        this._checkedTagespuls = Double.Parse(this._textTagespuls.Text);

                        if ((vc.Min != -1) && (this._checkedTagespuls < vc.Min))
                        {
                            throw new Exception();
                        }

                        if ((vc.Max != -1) && (this._checkedTagespuls > vc.Max))
                        {
                            throw new Exception();
                        }

                        // valid
                        this._labelTagesPuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                        this._pictureErrorTagesPuls.Visible = false;
                    }
                    else
                    {
                        this._checkedTagespuls = -1;
                        this._labelTagesPuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                        this._pictureErrorTagesPuls.Visible = false;
                    }
                }
                catch (Exception)
                {
                    this._checkedTagespuls = -1;
                    this._labelTagesPuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                    this._pictureErrorTagesPuls.Visible = true;
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Only the resting pulse is required; any non-empty text passes, even text that
        /// CheckDataValid rejects.
        /// </summary>
        public override bool CheckRequiredFields()
        {
            if (this._textRuhepuls.Text == string.Empty)
            {
                return false;
            }

            return true;
        }

        public override bool Reset(String id, ModuleInfo info)
        {
            // With animation off the scale jumps straight to the cleared value.
            this._pictureScale.Animate = false;

            // With workers off, clearing the boxes raises TextChanged without running
            // ContentChanged, so summary and watcher keep their values; only the scale is redrawn
            // below.
            this._startWorkers = false;
            this._textRuhepuls.Text = "";
            this._textTagespuls.Text = "";
            this._checkedPuls = -1;
            this._checkedTagespuls = -1;
            this._ruhepuls = -1;
            this._tagesPuls = -1;
            this._startWorkers = true;

            this.RefreshScale();
            this._pictureScale.Animate = true;

            return base.Reset(id, info);
        }

        /// <summary>
        /// Starts, restarts or stops the single-shot timer from the checkbox state and the two
        /// targets; the ifs run one after another on the same fields.
        /// </summary>
        private void _cb15SekundenMessung_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._cb15SekundenMessung.Checked)
            {
                this._sekundenMessungsTimer.Stop();
                this._sekundenMessungsTimer.Enabled = false;
            }

            // Ticked while a timer for another field runs: that field's multiplication is applied
            // at once and the timer is rebound to the new target; the targets then match, so the
            // next if restarts it again.
            if (this._cb15SekundenMessung.Checked && (this._nextTimerTarget != this._currentTimerTarget) &&
                this._sekundenMessungsTimer.Enabled)
            {
                this._sekundenMessungsTimer.Stop();
                this.ProcessSekundenmessung(this, new EventArgs());

                this._currentTimerTarget = this._nextTimerTarget;

                this._sekundenMessungsTimer.Interval = 2000;
                this._sekundenMessungsTimer.Enabled = true;
                this._sekundenMessungsTimer.Start();
            }

            // Ticked with an unchanged target: the 2000 ms wait starts over.
            if (this._cb15SekundenMessung.Checked && (this._currentTimerTarget == this._nextTimerTarget))
            {
                this._sekundenMessungsTimer.Stop();
                this._sekundenMessungsTimer.Interval = 2000;
                this._sekundenMessungsTimer.Enabled = true;
                this._sekundenMessungsTimer.Start();
            }

            // Ticked for a new target with no timer running, the usual case when ContentChanged
            // ticks the box: the timer is bound to that target and started.
            if (this._cb15SekundenMessung.Checked && (this._currentTimerTarget != this._nextTimerTarget) &&
                !this._sekundenMessungsTimer.Enabled)
            {
                this._currentTimerTarget = this._nextTimerTarget;
                this._sekundenMessungsTimer.Interval = 2000;
                this._sekundenMessungsTimer.Enabled = true;
                this._sekundenMessungsTimer.Start();
            }
        }

        /// <summary>
        /// Timer tick, also called directly to flush a pending measurement. The target is reset
        /// before the box is written, so the TextChanged that follows re-enters ContentChanged with
        /// nothing pending; the limit check leaves a value above MultiplierValue unmultiplied.
        /// </summary>
        private void ProcessSekundenmessung(object sender, EventArgs e)
        {
            this._sekundenMessungsTimer.Stop();
            this._sekundenMessungsTimer.Enabled = false;

            // Unticking raises CheckedChanged, which also stops the timer.
            this._cb15SekundenMessung.Checked = false;
            this._cb15SekundenMessung.Refresh();

            switch (this._currentTimerTarget)
            {
                case TimerTarget.Ruhepuls:
                    this._currentTimerTarget = TimerTarget.Undefined;
                    if (this._checkedPuls > 0 && this._checkedPuls <= Module.Configuration.MultiplierValue)
                    {
                        // Multiplies in place and publishes: a checked 18 becomes 72 in
                        // _checkedPuls, _ruhepuls and the text box.
                        this._textRuhepuls.Text = (this._ruhepuls = (this._checkedPuls *= 4)).ToString();
                    }

                    break;
                case TimerTarget.Tagespuls:
                    this._currentTimerTarget = TimerTarget.Undefined;
                    if (this._checkedTagespuls > 0 && this._checkedTagespuls <= Module.Configuration.MultiplierValue)
                    {
                        this._textTagespuls.Text = (this._tagesPuls = (this._checkedTagespuls *= 4)).ToString();
                    }

                    break;
            }
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            // sicherstellen das der Wert bei 15SekundenMessung korrekt berechnet wird
            if (this._sekundenMessungsTimer.Enabled)
            {
                // A pending timer is flushed so the stored value already includes the
                // multiplication by four.
                this._sekundenMessungsTimer.Stop();
                this.ProcessSekundenmessung(this, new EventArgs());
            }


            // Only the first entry of the first dataset is used; datasets[0] is read without a
            // count check, so a non-null list must hold at least one dataset.
            if (datasets != null)
            {
                var dataset = datasets[ 0 ];
                if (dataset.DataSet.Count == 0)
                {
                    dataset.DataSet.Add(new ModuleData());
                }

                var data = dataset.DataSet[ 0 ] as ModuleData;
                data.Ruhepuls = this._ruhepuls;
                data.Tagespuls = this._tagesPuls;
                // Together with SekundenMessung this lets FillData rebuild the resting pulse: when
                // the flag is true, FillData sets it to four times EingabePuls.
                data.EingabePuls = this._checkedPuls;
                data.SekundenMessung = this._cb15SekundenMessung.Checked;
            }

            return true;
        }

        /// <summary>
        /// Thread save set textbox data
        /// </summary>
        private void SetTextFieldData(TextBox tb, String data)
        {
            // Invoke blocks the calling thread until the UI thread has set the text, which then
            // raises TextChanged and the usual ContentChanged chain there.
            if (tb.InvokeRequired)
            {
                tb.Invoke(new SetTextFieldDataDelegate(this.DoSetTextFieldData), new object[] { tb, data });
            }
            else
            {
                this.DoSetTextFieldData(tb, data);
            }
        }

        /// <summary>
        /// Invoked settextbox data
        /// </summary>
        private void DoSetTextFieldData(TextBox tb, String data)
        {
            tb.Text = data;
        }


        /// <summary>
        /// TallaNex Manager
        /// </summary>
        /// <param name="args">
        /// Event Test
        /// </param>
        internal void SetTallaNexData(HealthCareManager.TallaNexMeasurementEventArgs args)
        {
            // Only pulse submissions are handled. On screen the value goes through the text box
            // and the normal validation path; a pulse of -1 clears the box.
            if (args.SubmitPulse)
            {
                if (this._module.Controller.OnScreen)
                {
                    this.SetTextFieldData(this._textRuhepuls, args.Pulse != -1 ? args.Pulse.ToString() : "");
                }
                else
                {
                    // Off screen, the stored data of the current customer is edited directly,
                    // bypassing validation and the text boxes.
                    List<ModuleDataSet> datasets = this._module.Controller.GetModuleData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                    if (datasets != null)
                    {
                        if (datasets.Count > 0)
                        {
                            ModuleDataSet dataset = datasets[ 0 ];
                            if (dataset.DataSet != null)
                            {
                                if (dataset.DataSet.Count == 0)
                                {
                                    dataset.DataSet.Add(new ModuleData());
                                }

                                ModuleData data = dataset.DataSet[ 0 ] as ModuleData;

                                // SekundenMessung is cleared so FillData does not multiply the
                                // device value by four when the module is shown again.
                                data.EingabePuls = data.Ruhepuls = args.Pulse;
                                data.SekundenMessung = false;

                                data.State = PulsCalculator.GetPulsValue(data.Ruhepuls);

                                this.SetSummaryData(data.Ruhepuls, data.Tagespuls);
                                this._watcher.OnDataChange(data.Ruhepuls);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the first stored entry into the boxes with workers muted, then publishes it once
        /// through ProcessData.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // Unticking first stops any pending timer, so no multiplication from the previous
            // entry hits the loaded values.
            this._cb15SekundenMessung.Checked = false;
            this._pictureScale.Animate = false;

            this._startWorkers = false;
            if (datasets != null)
            {
                if (datasets.Count > 0)
                {
                    var dataset = datasets[ 0 ];
                    if (dataset.DataSet != null)
                    {
                        if (dataset.DataSet.Count > 0)
                        {
                            var data = dataset.DataSet[ 0 ] as ModuleData;

                            // The day pulse has no separate input value, so both its checked and
                            // published values come from Tagespuls.
                            this._checkedPuls = data.EingabePuls;
                            this._ruhepuls = data.Ruhepuls;
                            this._tagesPuls = data.Tagespuls;
                            this._checkedTagespuls = data.Tagespuls;

                            // With the 15-second flag saved, the entered value is multiplied:
                            // EingabePuls 18 loads as 72.
                            if (data.SekundenMessung && (this._checkedPuls != -1))
                            {
                                this._ruhepuls = this._checkedPuls *= 4;
                            }

                            // Values below 1, including -1, show as an empty box.
                            this._textRuhepuls.Text = this._ruhepuls < 1 ? "" : this._ruhepuls.ToString();
                            this._textTagespuls.Text = this._tagesPuls < 1 ? "" : this._tagesPuls.ToString();
                        }
                        else
                        {
                            // An empty dataset clears all four values; a null or empty list leaves
                            // the previous values in place.
                            this._tagesPuls = this._ruhepuls = this._checkedPuls = this._checkedTagespuls = -1;
                        }
                    }
                }
            }

            this._startWorkers = true;

            // Passing the control itself makes ProcessData take both fields from their checked
            // values, so _ruhepuls ends equal to _checkedPuls before scale, summary and watcher
            // are updated.
            this.ProcessData(this);
            this._pictureScale.Animate = true;

            return true;
        }

        /// <summary>
        /// Pushes the stored values to the summary without touching the controls, then defers to
        /// the base handling.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                if (datasets.Count > 0)
                {
                    var dataset = datasets[ 0 ];
                    if (dataset.DataSet != null)
                    {
                        if (dataset.DataSet.Count > 0)
                        {
                            var data = dataset.DataSet[ 0 ] as ModuleData;

                            this.SetSummaryData(data.Ruhepuls, data.Tagespuls);
                        }
                    }
                }
            }

            return base.PrepareData(datasets);
        }
        #endregion

        /// <summary>
        /// Enter and Leave of the resting pulse box, the checkbox and the control itself are routed
        /// here, raising the control's own GotFocus and LostFocus events.
        /// </summary>
        private void _textRuhepuls_Enter(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        private void _textRuhepuls_Leave(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }
        #endregion


        #region Focus

        public override bool FocusCurrentElement()
        {
            return base.FocusCurrentElement();
        }

        #endregion

        /// <summary>
        /// Day pulse box counterpart of _textRuhepuls_Enter, with the same effect.
        /// </summary>
        private void _tbTagesPuls_Enter(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        private void _tbTagesPuls_Leave(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }
    }
}
