/*
 * Connects a generic test module to a WinForms panel that takes one value either as typed text
 * (Integer or Double) or as a ten-step scale (Scale10), and shows a history chart next to it.
 * InitializeUi must run first: it stores the module and configuration, chooses which panel is
 * visible and creates the validator that the text path depends on. FillData loads a stored value
 * into the controls, CollectData writes the current value back into the first ModuleData of each
 * matching dataset, and Reset clears everything. Each value change schedules a debounced chart
 * refresh: a one-shot timer starts a background worker, which loads history once and renders an
 * image that is then set on the UI thread.
 */
namespace EvmeVio.Modules.OptionalModules.SimpleTest
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Localization;
    using EvmeVio.Application.Broker;
    using EvmeVio.Application.Modules;
    using EvmeVio.Application.Statistics;
    using EvmeVio.GUI.Controls;
    using EvmeVio.GUI.Controls.Common;
    using EvmeVio.GUI.Controls.Common.PopupControls;
    using EvmeVio.GUI.Controls.Modules;
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Style.Charts;

    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Used only to log exceptions raised while the chart is loaded or rendered on the worker
        /// thread.
        /// </summary>
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ModuleUI));

        // für Messwertwiederholung
        readonly bool _processData = true;
        /// <summary>
        /// Shared with the caller and changed in place: Scale10 sets Unit to "%", and the worker
        /// replaces a null Unit with an empty string.
        /// </summary>
        private ModuleUIConfiguration _config;

        // Verlaufsgrafik
        private List<KeyValuePair<DateTime, double>> _diagramValues;
        /// <summary>
        /// Starts at double.MinValue, which serves as the "no value" marker here and in
        /// ValueValidator.
        /// </summary>
        double _currentValue = double.MinValue;

        private Module _module;
        /// <summary>
        /// Created on the first refresh and reused afterwards; each refresh only resets its due
        /// time.
        /// </summary>
        private System.Threading.Timer _timer;
        /// <summary>
        /// Stays null for Scale10, and several methods use that as the sign that there is no text
        /// input to validate.
        /// </summary>
        private ValueValidator _validator;

        /// <summary>
        /// The error icon stays hidden until a validation fails.
        /// </summary>
        public ModuleUI()
        {
            this.InitializeComponent();
            this.labelDescription.ForeColor = EvmeVioStyle.Gray_50;
            this._pictureError.Visible = false;
        }

        /// <summary>
        /// UI-Elemente werden auf Grundlage von Konfigurationswerten eingestellt.
        /// </summary>
        public void InitializeUi(Module module, ModuleUIConfiguration config)
        {
            this._config = config;
            this._module = module;

            // The layout assumes a 70 px high description at a base height of 200; any taller text
            // adds its overflow plus 10 px. For example, text 100 px high gives 200 + 30 + 10 =
            // 240.
            this.Height = 200;
            this.labelDescription.Text = config.Description;
            var textSize = this.CreateGraphics().MeasureString(config.Description, this.labelDescription.Font, this.labelDescription.Width);
            if (textSize.Height > 70)
            {
                this.Height = (int)(200 + (textSize.Height - 70)) + 10;
            }

            switch (config.ValueType)
            {
                case UserModuleValueType.Integer:
                case UserModuleValueType.Double:
                    this._panelData.Visible = true;
                    this._panelScale.Visible = false;
                    this._validator = new ValueValidator
                    {
                        MaxValue = config.MaxValue,
                        MinValue = config.MinValue,
                        ValueType = config.ValueType
                    };
                    this._labelUnit.Text = config.Unit + ":";

                    break;

                case UserModuleValueType.Scale10:
                    this._panelData.Visible = false;
                    this._panelScale.Visible = true;
                    // The scale's 10-step values are stored as 10..100, so the chart's unit is
                    // forced to percent.
                    this._config.Unit = "%";
                    this._scale.ScaleStructureType = ScaleType.Custom;
                    break;
            }
        }

        /// <summary>
        /// Each ModuleData dataset with at least one entry fills the controls from its first entry;
        /// if that entry is not a ModuleData, the controls are cleared instead.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > -1)
            {
                // primary = wird in DB gespeichert, secondary = wird bereitgestellt
                var primaries = datasets.Where(d => d.DataType == typeof(ModuleData) && d.DataSet != null && d.DataSet.Count > 0);
                foreach (var primary in primaries)
                {
                    var data = primary.DataSet[0] as ModuleData;
                    if (data != null)
                    {
                        // Einzelwert aus primary Dataset herausholen
                        this.SetValue(data.DataValue);
                        continue;
                    }

                    this.ClearValues();
                }
            }

            return base.FillData(datasets);
        }

        /// <summary>
        /// Puts the UI back into its empty state and shows the chart with no values. Because
        /// _diagramValues is set to null, the next render loads the history again.
        /// </summary>
        private void ClearValues()
        {
            this._textValue.Text = string.Empty;
            this._scale.Value = -1;

            // Verlauf löschen
            this._diagramValues = null;
            this._pictureDiagram.Image = DiagramRenderer.GetDiagramImage(this._config?.Unit, false);

            // Skala löschen
            this._rb10_0.Checked = false;
            this._rb10_1.Checked = false;
            this._rb10_2.Checked = false;
            this._rb10_3.Checked = false;
            this._rb10_4.Checked = false;
            this._rb10_5.Checked = false;
            this._rb10_6.Checked = false;
            this._rb10_7.Checked = false;
            this._rb10_8.Checked = false;
            this._rb10_9.Checked = false;
        }

        /// <summary>
        /// May be called from another thread, so it re-enters on the UI thread to read the text box
        /// and toggle the error icon.
        /// </summary>
        public override bool CheckDataValid()
        {
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new Func<bool>(this.CheckDataValid));
            }

            // Scale10 has no validator, so the base class decides.
            if (this._validator == null)
            {
                this._pictureError.Visible = false;
                return base.CheckDataValid();
            }

            double value;
            var isValid = this._validator.GetValidatedValue(this._textValue.Text, out value);
            this._pictureError.Visible = !isValid;
            return isValid;
        }

        private void SetValue(double value)
        {
            switch (this._config.ValueType)
            {
                case UserModuleValueType.Scale10:
                    // Maps a stored percent value to a scale index. For example, 70 gives 7 - 1 =
                    // 6, which checks _rb10_6 and clears the other buttons.
                    this._scale.Value = ((int)value / 10) - 1;
                    this._rb10_0.Checked = this._scale.Value == 0;
                    this._rb10_1.Checked = this._scale.Value == 1;
                    this._rb10_2.Checked = this._scale.Value == 2;
                    this._rb10_3.Checked = this._scale.Value == 3;
                    this._rb10_4.Checked = this._scale.Value == 4;
                    this._rb10_5.Checked = this._scale.Value == 5;
                    this._rb10_6.Checked = this._scale.Value == 6;
                    this._rb10_7.Checked = this._scale.Value == 7;
                    this._rb10_8.Checked = this._scale.Value == 8;
                    this._rb10_9.Checked = this._scale.Value == 9;
                    this._textValue.Text = string.Empty;
                    break;

                case UserModuleValueType.Integer:
                case UserModuleValueType.Double:
                    // Wert hineinschreiben
                    if (value == double.MinValue)
                    {
                        this._textValue.Text = string.Empty;
                    }
                    else
                    {
                        this._textValue.Text = value.ToString();
                    }

                    this._scale.Value = -1;
                    break;
            }

            this.RefreshDiagram();
        }

        /// <summary>
        /// Debounces chart rendering: each call pushes the one-shot timer 500 ms into the future,
        /// so a burst of changes renders only once. The callback runs on a thread-pool thread and
        /// passes the current check's date and _currentValue to the worker. If the worker is still
        /// busy, that tick starts nothing.
        /// </summary>
        private void RefreshDiagram()
        {
            if (this._timer == null)
            {
                this._timer = new System.Threading.Timer(o =>
                {
                    if (!this._loadDiagramDataWorker.IsBusy)
                    {
                        this._loadDiagramDataWorker.RunWorkerAsync(new KeyValuePair<DateTime, double>(ModuleBroker.Instance.CurrentCheck.CheckDate.Date, this._currentValue));
                    }
                });
            }

            this._timer.Change(500, -1);
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            this.ClearValues();
            return base.Reset(id, info);
        }

        /// <summary>
        /// Needs InitializeUi to have run, because it reads _module and _config. An empty dataset
        /// gets a new ModuleData, so every matching dataset receives the value.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                // primary = wird in DB gespeichert, secondary = wird bereitgestellt
                var primaries = datasets.Where(d => d.DataType == typeof(ModuleData));
                foreach (var primary in primaries)
                {
                    if (primary.DataSet.Count == 0)
                    {
                        primary.DataSet.Add(new ModuleData());
                    }

                    var data = primary.DataSet[0] as ModuleData;
                    if (data != null)
                    {
                        data.ModuleId = this._module.ID;
                        data.DataValue = this.GetValue();
                    }
                }
            }
            return base.CollectData(datasets);
        }

        /// <summary>
        /// Wert aus den Controls holen.
        /// </summary>
        private double GetValue()
        {
            switch (this._config.ValueType)
            {
                case UserModuleValueType.Scale10:
                    // Reverses SetValue: index 6 gives 70. An unset scale (-1) gives 0.
                    return ((this._scale.Value + 1) * 10);

                case UserModuleValueType.Integer:
                case UserModuleValueType.Double:

                    // Goes through the validator, so an Integer value comes back rounded and empty
                    // text comes back as double.MinValue.
                    if (this._validator != null)
                    {
                        double value;
                        this._validator.GetValidatedValue(this._textValue.Text, out value);
                        return value;
                    }

                    return double.MinValue;
            }

            return double.MinValue;
        }

        /// <summary>
        /// Only text that passes validation updates the chart. Empty text also counts as valid and
        /// passes double.MinValue on.
        /// </summary>
        private void _textValue_TextChanged(object sender, EventArgs e)
        {
            double value;
            if (this._validator != null && this._validator.GetValidatedValue(this._textValue.Text, out value))
            {
                this._pictureError.Visible = false;
                this.ProcessValueChanged(value);
            }
            else
            {
                this._pictureError.Visible = true;
            }
        }

        /// <summary>
        /// Both the text box and the scale buttons feed their new value through this method to
        /// store it for the chart and schedule a refresh.
        /// </summary>
        protected virtual void ProcessValueChanged(double v)
        {
            this._currentValue = v;
            this.RefreshDiagram();
        }

        /// <summary>
        /// Shows the current chart image at full size in a popup anchored to the thumbnail.
        /// </summary>
        private void _pictureDiagram_Click(object sender, EventArgs e)
        {
            new Popup(new PictureBox
            {
                SizeMode = PictureBoxSizeMode.AutoSize,
                Image = this._pictureDiagram.Image,
                BorderStyle = BorderStyle.FixedSingle
            }).Show(this._pictureDiagram);
        }

        /// <summary>
        /// Runs on a background thread. The history is loaded only while _diagramValues is null and
        /// is reused for later renders until ClearValues resets it. Any exception is logged and
        /// leaves Result null, so the completion handler clears the image.
        /// </summary>
        private void _loadDiagramDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e != null && e.Argument != null && this._config != null && this._module != null)
                {
                    var input = (KeyValuePair<DateTime, double>)e.Argument;
                    if (this._diagramValues == null)
                    {
                        this._diagramValues = ModuleData.LoadDiagramValues(input, this._module, this._config.ValueType);
                    }
                    if (this._config.Unit == null)
                    {
                        this._config.Unit = string.Empty;
                    }

                    e.Result = DiagramRenderer.GetDiagramImage(this._config.Unit, this._diagramValues, input, false);
                }
            }
            catch (Exception exc)
            {
                this._logger.Error(exc);
                if (e != null)
                {
                    e.Result = null;
                }
            }
        }

        private void _loadDiagramDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker is started from a timer thread with no WinForms synchronization context,
            // so this event may arrive off the UI thread and has to be marshalled before the
            // picture box is touched.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => this._loadDiagramDataWorker_RunWorkerCompleted(sender, e)));
                return;
            }

            if (e == null)
            {
                this._pictureDiagram.Image = null;
                return;
            }
            this._pictureDiagram.Image = (Image)e.Result;
        }

        /// <summary>
        /// Converts a button index to a percent value. For example, index 4 stores scale value 4
        /// and passes (4 + 1) * 10 = 50 on.
        /// </summary>
        private void ProcessScaleValueChanged(int i)
        {
            if (!this._processData)
            {
                return;
            }
            this._scale.Value = i;
            this.ProcessValueChanged((i + 1) * 10);
        }

        /// <summary>
        /// Each radio handler acts only when its button becomes checked. When the selection moves,
        /// the button losing its check also raises CheckedChanged, and without this test that event
        /// would be handled too.
        /// </summary>
        private void _rb10_0_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_0.Checked)
            {
                this.ProcessScaleValueChanged(0);
            }
        }

        private void _rb10_1_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_1.Checked)
            {
                this.ProcessScaleValueChanged(1);
            }
        }

        private void _rb10_2_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_2.Checked)
            {
                this.ProcessScaleValueChanged(2);
            }
        }
        private void _rb10_3_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_3.Checked)
            {
                this.ProcessScaleValueChanged(3);
            }
        }

        private void _rb10_4_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_4.Checked)
            {
                this.ProcessScaleValueChanged(4);
            }
        }

        private void _rb10_5_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_5.Checked)
            {
                this.ProcessScaleValueChanged(5);
            }
        }

        private void _rb10_6_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_6.Checked)
            {
                this.ProcessScaleValueChanged(6);
            }
        }

        private void _rb10_7_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_7.Checked)
            {
                this.ProcessScaleValueChanged(7);
            }
        }

        private void _rb10_8_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_8.Checked)
            {
                this.ProcessScaleValueChanged(8);
            }
        }

        private void _rb10_9_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rb10_9.Checked)
            {
                this.ProcessScaleValueChanged(9);
            }
        }
    }
}
