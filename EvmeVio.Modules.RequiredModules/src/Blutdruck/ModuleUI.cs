/*
 * Lets the user type systolic and diastolic blood pressure, or receive them from a measurement
 * dialog, and checks them against configured limits. It then turns them into a scale value, a
 * warning, a summary entry and risk factor points. A text change runs ContentChanged, then
 * CheckDataValid, which stores the parsed numbers in _checkedSystole and _checkedDiastole, then
 * ProcessData, which reads those fields to update the warning label, the scale, the summary and
 * the risk factor watcher. The value -1 marks a missing or rejected reading in the fields and the
 * stored ModuleData, and shows as an empty text box. Reset and FillData switch _startWorkers off
 * while they write the text boxes, so those writes do not run that chain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;

using EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;

using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.TouchControls;

using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Modules;

namespace EvmeVio.Modules.RequiredModules.Blutdruck
{
  using Modules = EvmeVio.Localization.Modules;

  public partial class ModuleUI : ModuleUIBase
  {
    private readonly Module _module;

    /// <summary>
    /// Gates ContentChanged and the summary and risk factor update in ProcessData; it is false only
    /// while Reset or FillData write the controls themselves.
    /// </summary>
    private bool _startWorkers = true;

    /// <summary>
    /// Last accepted readings, -1 when absent or rejected; ProcessData, RefreshScale and
    /// CollectData use these rather than the text box contents.
    /// </summary>
    private double _checkedSystole = -1;
    private double _checkedDiastole = -1;

    /// <summary>
    /// Starts as an unshown dialog, so SetTallaNexData never finds it null before the button has
    /// been used.
    /// </summary>
    private MeasurementDialog _tallanexMeasurementDialog = new MeasurementDialog();


    /// <summary>
    /// Builds only the controls: _module stays null, and the localized texts and colours from
    /// Initialize are not applied.
    /// </summary>
    public ModuleUI()
    {
      InitializeComponent();
    }

    public ModuleUI(Module module)
    {
      InitializeComponent();

      _module = module;

      Initialize();
    }

    private void Initialize()
    {
      // Without an application instance, the designer's texts and colours stay in place.
      if (EvmeVioApplication.Instance != null)
      {
        _labelSystole.Text = Modules.Blutdruck_Systole;
        _labelDiastole.Text = Modules.Blutdruck_Diastole;
        _labelSystoleUnit.Text = Modules.Blutdruck_Einheit;
        _labelDiastoleUnit.Text = Modules.Blutdruck_Einheit;
        groupBox.Text = Modules.Blutdruck_Import;

        _labelSystole.ForeColor = _labelDiastole.ForeColor = _labelSystoleUnit.ForeColor = _labelDiastoleUnit.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
      }
    }

    private void TextSystoleTextChanged(object sender, EventArgs e)
    {
      ContentChanged();
    }

    private void TextDiastoleTextChanged(object sender, EventArgs e)
    {
      ContentChanged();
    }

    /// <summary>
    /// Example: a valid systole of 120 with a diastole of "abc" makes CheckDataValid fail, and both
    /// readings drop to -1 here. The scale, summary and risk factor then treat the whole
    /// measurement as missing rather than using the valid half.
    /// </summary>
    private void ContentChanged()
    {
      if (_startWorkers == true)
      {
        // Hidden first, so that ProcessData shows the warning again only if the new state maps to
        // a warning level.
        _labelWarning.Visible = false;

        if (CheckDataValid() == false)
        {
          _checkedDiastole = _checkedSystole = -1;
        }

        ProcessData();
      }
    }

    /// <summary>
    /// Parses and range-checks each text box whose Name (_textSystole, _textDiastole) matches a
    /// validation entry's Id; a box without such an entry is not read, and its field keeps its
    /// previous value. A parse error or an out-of-range value lands in the catch block, which sets
    /// the field to -1 and shows the error marker. Empty text counts as valid and gives -1.
    /// </summary>
    public override bool CheckDataValid()
    {
      bool allOk = true;

      // With no configuration nothing is parsed, so the caller gets true and the current _checked
      // values stay unchanged.
      if (Module.Configuration == null || Module.Configuration.Validations == null)
      {
        return true;
      }

      foreach (ValidationConfiguration valConfiguration in Module.Configuration.Validations)
      {
        if (valConfiguration.Id == _textSystole.Name)
        {
          try
          {
            if (_textSystole.Text != string.Empty)
            {
              _checkedSystole = double.Parse(_textSystole.Text);

              // A bound of -1 is switched off. Example: with Min 50 and Max 250, the text "300"
              // parses to 300 and exceeds Max, and "40" fails Min; either one throws into the
              // catch block, the same as unparsable text.
              if (valConfiguration.Min != -1 && _checkedSystole < valConfiguration.Min)
              {
                throw new Exception();
              }
              if (valConfiguration.Max != -1 && _checkedSystole > valConfiguration.Max)
              {
                throw new Exception();
              }

              _labelSystole.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
              _pictureErrorSystole.Visible = false;
            }
            else
            {
              _checkedSystole = -1;

              _labelSystole.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
              _pictureErrorSystole.Visible = false;
            }
          }
          catch (Exception)
          {
            allOk = false;
            _checkedSystole = -1;

            _labelSystole.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
            _pictureErrorSystole.Visible = true;
          }
        }

        if (valConfiguration.Id == _textDiastole.Name)
        {
          try
          {
            if (_textDiastole.Text != string.Empty)
            {
              _checkedDiastole = double.Parse(_textDiastole.Text);

              if (valConfiguration.Min != -1 && _checkedDiastole < valConfiguration.Min)
              {
                throw new Exception();
              }
              if (valConfiguration.Max != -1 && _checkedDiastole > valConfiguration.Max)
              {
                throw new Exception();
              }

              _labelDiastole.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
              _pictureErrorDiastole.Visible = false;
            }
            else
            {
              _checkedDiastole = -1;

              _labelDiastole.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
              _pictureErrorDiastole.Visible = false;
            }
          }
          catch (Exception)
          {
            allOk = false;
            _checkedDiastole = -1;

            _labelDiastole.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
            _pictureErrorDiastole.Visible = true;
          }
        }
      }

      return allOk;
    }

    private void ProcessData()
    {
      // The calculated state is matched against the configured scale values; the first one with
      // the same Value and a level other than None supplies the warning shown.
      int warningValue = BlutdruckCalculator.GetBlutdruckValue(_checkedSystole, _checkedDiastole);
      if (Module.Configuration != null && Module.Configuration.ScaleValues != null)
      {
        foreach (ScaleValueConfiguration scaleConfiguration in Module.Configuration.ScaleValues)
        {
          if (scaleConfiguration.Value == warningValue && scaleConfiguration.WarningLevel != Warning.WarningLevel.None)
          {
            _labelWarning.Warning = new Warning(this, scaleConfiguration.WarningLevel, scaleConfiguration.Warning);
            _labelWarning.Visible = true;
            break;
          }
        }
      }

      // The scale is refreshed even while _startWorkers is false, so FillData still updates the
      // picture.
      RefreshScale();

      // FillData calls this method with _startWorkers off, so restoring stored data updates only
      // the warning label and the scale here.
      if (_startWorkers == true)
      {
        SetSummaryData(_checkedSystole, _checkedDiastole);

        Module.RiscFactorWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "blutdruck", BlutdruckCalculator.GetBlutdruckRiscFactorPoints(_checkedSystole, _checkedDiastole));

      }
    }

    private void RefreshScale()
    {
      int stateValue = BlutdruckCalculator.GetBlutdruckValue(_checkedSystole, _checkedDiastole);
      _pictureScale.Value = stateValue;
    }

    /// <summary>
    /// Only a complete pair reaches the summary, e.g. 120 and 80 give "120 / 80" followed by the
    /// localized unit; if either is -1, the summary and the "blutdruck" warning are cleared. For a
    /// complete pair, the first scale value equal to the calculated state decides the warning: it
    /// is set when that entry has a level and non-empty text, and cleared otherwise. If no scale
    /// value matches, the existing warning is left as it is.
    /// </summary>
    private void SetSummaryData(double systole, double diastole)
    {
      if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
      {
        if (systole != -1 && diastole != -1)
        {
          EvmeVioUI.Instance.SummaryController.SetValue("blutdruck", systole + " / " + diastole + " " + Modules.Blutdruck_Einheit);

          int warningValue = BlutdruckCalculator.GetBlutdruckValue(systole, diastole);
          Configuration config = Module.Configuration;

          if (config != null && config.ScaleValues != null)
          {
            foreach (ScaleValueConfiguration scaleConfiguration in config.ScaleValues)
            {
              if (scaleConfiguration.Value == warningValue)
              {
                if (
                    scaleConfiguration.WarningLevel != Warning.WarningLevel.None
                    && scaleConfiguration.Warning != null
                    && scaleConfiguration.Warning != string.Empty
                    )
                {
                  Warning warning = new Warning(this, scaleConfiguration.WarningLevel, scaleConfiguration.Warning);
                  WarningsController.Instance.SetWarning("blutdruck", warning);
                }
                else
                {
                  WarningsController.Instance.SetWarning("blutdruck", null);
                }
                break;
              }
            }
          }
        }
        else
        {
          EvmeVioUI.Instance.SummaryController.SetValue("blutdruck", null);
          WarningsController.Instance.SetWarning("blutdruck", null);
        }
      }
    }

    /// <summary>
    /// Animation and _startWorkers are off while the boxes are cleared, so the clearing neither
    /// animates the scale nor runs ContentChanged. The summary, warnings and risk factor are not
    /// touched here.
    /// </summary>
    public override bool Reset(string id, ModuleInfo info)
    {
      _pictureScale.Animate = false;
      _startWorkers = false;

      _textDiastole.Text = _textSystole.Text = "";
      _checkedSystole = _checkedDiastole = -1;
      _labelWarning.Visible = false;
      RefreshScale();

      _startWorkers = true;
      _pictureScale.Animate = true;

      ShowInterfaceButtons();

      return base.Reset(id, info);
    }

    /// <summary>
    /// Shows the group box with the measurement button only when interfaces are available and
    /// "HealthcareManager" is one of them. Showing it grows this control and moves every child
    /// except one named _headlinePanel down by the group box height; hiding reverses both. The
    /// Visible checks keep repeated calls from shifting the layout twice.
    /// </summary>
    private void ShowInterfaceButtons()
    {
      bool buttonsVisible = EvmeVioApplication.Instance.Interfaces.InterfacesAvailable;
      buttonsVisible = buttonsVisible && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("HealthcareManager");

      if (buttonsVisible && groupBox.Visible == false)
      {
        this.groupBox.Visible = true;

        this.Height += this.groupBox.Height;

        foreach (Control c in this.Controls)
        {
          if (c.Name != "_headlinePanel")
          {
            c.Top += this.groupBox.Height;
          }
        }
      }

      this._buttonTallanex.Visible = buttonsVisible;

      if (this._buttonTallanex.Visible == false && this.groupBox.Visible == true)
      {
        this.groupBox.Visible = false;

        this.Height -= this.groupBox.Height;

        foreach (Control c in this.Controls)
        {
          if (c.Name != "_headlinePanel")
          {
            c.Top -= this.groupBox.Height;
          }
        }
      }

      this.Height = 280;
    }

    public override bool FocusFirstElement()
    {
      return _textSystole.Focus();
    }

    /// <summary>
    /// Writes the current readings into the first entry of the first dataset, adding an entry if
    /// the set is empty, so datasets must hold at least one element. Missing readings are stored as
    /// -1.
    /// </summary>
    public override bool CollectData(List<ModuleDataSet> datasets)
    {
      if (datasets != null)
      {
        ModuleDataSet dataSet = datasets[0];
        if (dataSet.DataSet.Count == 0)
        {
          dataSet.DataSet.Add(new ModuleData());
        }

        ModuleData data = dataSet.DataSet[0] as ModuleData;

        data.Diastole = _checkedDiastole;
        data.Systole = _checkedSystole;
      }

      return true;
    }

    private delegate void SetTextFieldDataDelegate(TextBox tb, string data);
    /// <summary>
    /// Setting Text raises TextChanged, so device values go through ContentChanged and validation
    /// just like typed ones. When the call comes from another thread, Invoke moves the write onto
    /// the thread that owns the text box.
    /// </summary>
    private void SetTextFieldData(TextBox tb, string data)
    {
      if (tb.InvokeRequired == true)
      {
        tb.Invoke(new SetTextFieldDataDelegate(DoSetTextFieldData), new object[] { tb, data });
      }
      else
      {
        DoSetTextFieldData(tb, data);
      }
    }

    private void DoSetTextFieldData(TextBox tb, string data)
    {
      tb.Text = data;
    }

    /// <summary>
    /// A null args only stops the dialog's timer. Otherwise nothing happens unless at least one
    /// value is submitted; then the dialog is closed, and the values go into the text boxes when
    /// the module is on screen, or straight into the first stored ModuleData entry when it is not.
    /// </summary>
    internal void SetTallaNexData(TallaNexMeasurementEventArgs args)
    {
      if (args == null)
      {
        if (_tallanexMeasurementDialog != null)
        {
          _tallanexMeasurementDialog.StopTimer();
        }
      }
      else
      {
        if (args.SubmitSystolic == true || args.SubmitDiastolic == true)
        {
          _tallanexMeasurementDialog.CloseDialog();

          if (_module.Controller.OnScreen == true)
          {
            // Each box is written on its own, so a pair submitted together runs ContentChanged
            // twice, the first time with just one new value; -1 becomes an empty box.
            if (args.SubmitSystolic == true)
            {
              this.SetTextFieldData(_textSystole, args.Systolic == -1 ? "" : args.Systolic.ToString());
            }

            if (args.SubmitDiastolic == true)
            {
              this.SetTextFieldData(_textDiastole, args.Diastolic == -1 ? "" : args.Diastolic.ToString());
            }
          }
          else
          {
            // Off screen, no controls are involved: the stored entry takes the submitted values
            // and its State is recalculated. The summary and risk factor are then updated from
            // that entry, so a value that was not submitted keeps its stored reading.
            List<ModuleDataSet> databaseData = _module.Controller.GetModuleData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);

            if (databaseData != null && databaseData.Count > 0)
            {
              ModuleDataSet data = databaseData[0];

              if (data.DataSet != null)
              {
                if (data.DataSet.Count == 0)
                {
                  data.DataSet.Add(new ModuleData());
                }

                ModuleData dataSet = data.DataSet[0] as ModuleData;

                if (args.SubmitSystolic == true)
                {
                  dataSet.Systole = args.Systolic;
                }

                if (args.SubmitDiastolic == true)
                {
                  dataSet.Diastole = args.Diastolic;
                }

                dataSet.State = BlutdruckCalculator.GetBlutdruckValue(dataSet.Systole, dataSet.Diastole);
                SetSummaryData(dataSet.Systole, dataSet.Diastole);

                Module.RiscFactorWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "blutdruck", BlutdruckCalculator.GetBlutdruckRiscFactorPoints(dataSet.Systole, dataSet.Diastole));
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Loads the first stored entry into the fields and the text boxes with _startWorkers off, so
    /// writing the boxes runs no ContentChanged and no validation. Null or empty datasets leave the
    /// fields as they were, while an entry list that is null or empty clears them. Example: Systole
    /// 130 with Diastole -1 shows "130" and an empty diastole box.
    /// </summary>
    public override bool FillData(List<ModuleDataSet> datasets)
    {
      _pictureScale.Animate = false;
      _startWorkers = false;

      if (datasets != null && datasets.Count > 0)
      {
        ModuleDataSet moduleDataSet = datasets[0];

        if (moduleDataSet.DataSet != null && moduleDataSet.DataSet.Count > 0)
        {
          ModuleData dataSet = moduleDataSet.DataSet[0] as ModuleData;

          _checkedSystole = dataSet.Systole;
          _checkedDiastole = dataSet.Diastole;

          _textDiastole.Text = _checkedDiastole == -1 ? "" : _checkedDiastole.ToString();
          _textSystole.Text = _checkedSystole == -1 ? "" : _checkedSystole.ToString();
        }
        else
        {
          _checkedSystole = _checkedDiastole = -1;
          _textSystole.Text = _textDiastole.Text = "";
        }
      }

      ProcessData();

      _startWorkers = true;
      _pictureScale.Animate = true;

      return true;
    }

    /// <summary>
    /// Pushes the summary and risk factor from the first stored entry without touching the
    /// controls; if there is no entry, both are left unchanged.
    /// </summary>
    public override bool PrepareData(List<ModuleDataSet> datasets)
    {
      if (datasets != null && datasets.Count > 0)
      {
        ModuleDataSet moduleDataSet = datasets[0];

        if (moduleDataSet.DataSet != null && moduleDataSet.DataSet.Count > 0)
        {
          ModuleData dataSet = moduleDataSet.DataSet[0] as ModuleData;
          SetSummaryData(dataSet.Systole, dataSet.Diastole);
          Module.RiscFactorWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "blutdruck", BlutdruckCalculator.GetBlutdruckRiscFactorPoints(dataSet.Systole, dataSet.Diastole));

        }
      }

      return base.PrepareData(datasets);
    }

    private void _pictureScale_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Shared Enter handler of both text boxes, the panel, the warning control and this control
    /// itself. It re-raises the event as this control's GotFocus, and _textSystole_Leave does the
    /// same for LostFocus.
    /// </summary>
    private void _textSystole_Enter(object sender, EventArgs e)
    {
      this.OnGotFocus(e);
    }

    private void _textSystole_Leave(object sender, EventArgs e)
    {
      this.OnLostFocus(e);
    }

    /// <summary>
    /// The help entry is shown before any check, so it appears even when no measurement can start.
    /// The manager service is obtained by invoking, with no arguments, the delegate the broker
    /// returns.
    /// </summary>
    private void _buttonTallanex_Click(object sender, EventArgs e)
    {
      EvmeVioUI.Instance.CheckUpController.ShowHelpId("TallaNexProducts", null);

      if (EvmeVioApplication.Instance.Interfaces.InterfacesAvailable == true && EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("HealthcareManager") == true && ModuleBroker.Instance.ServiceAvailable("HealthCareManager") == true)
      {
        IHealthCareManager manager = (IHealthCareManager)ModuleBroker.Instance.GetModuleService("HealthCareManager").DynamicInvoke(new object[0]);

        if (manager.BloodPressureMeterAvailable)

        {
          // Settings are cleared before and after the modal dialog. ShowDialog returns only once
          // the dialog is closed, for example by CloseDialog in SetTallaNexData.
          manager.ClearTallaNexSettings();

          // A new dialog is made for each measurement. SetTallaNexData closes or stops whichever
          // dialog this field currently holds.
          _tallanexMeasurementDialog = new MeasurementDialog();
          _tallanexMeasurementDialog.SetStatus(MeasurementDialog.Device.BloodPressure, MeasurementDialog.Sequence.DataTransfer);
          _tallanexMeasurementDialog.HealthCareManager = manager;

          _tallanexMeasurementDialog.ShowDialog(this);

          manager.ClearTallaNexSettings();
        }
      }
    }
  }
}
