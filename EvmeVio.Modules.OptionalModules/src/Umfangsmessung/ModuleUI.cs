/*
 * User control for twelve body circumference inputs and a waist-to-hip ratio worked out from them,
 * with colored scales for the waist and for the ratio. A user edit in any input box runs
 * textChanged. That calls CheckDataValid, which parses each configured field into its _checked
 * value (or -1), and then ProcessData, which recomputes the WHR, informs the risk and waist
 * watchers, and refreshes the summary and the scales. FillData, Reset and CollectData clear
 * _startWorkers while they run, so writing to the boxes does not start that chain again.
 * PrepareData only refreshes the summary from stored data. The scales need the current customer's
 * gender, and with no customer they are set to -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.RequiredModules.Risikofaktoren;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.OptionalModules.Umfangsmessung {
  /// <summary>
  /// Screen for body circumferences. Each measured value lives in a _checked field; -1 means "not
  /// entered or rejected", and every consumer treats -1 as absent.
  /// </summary>
  public class ModuleUI : ModuleUIBase {
    #region Fields (14) 

    /// <summary>
    /// -1 is the shared sentinel for "no value"; saving, summary, text boxes and scales all test
    /// against it.
    /// </summary>
    private double _checkedBrust = -1;
    /// <summary>
    /// Each of these uses the same -1 sentinel as _checkedBrust. They are written only through the
    /// out parameter in CheckDataValid, in FillData and in ClearVars.
    /// </summary>
    private double _checkedHals = -1;
    private double _checkedHuefte = -1;
    private double _checkedOberarmL = -1;
    private double _checkedOberarmR = -1;
    private double _checkedOberschenkelL = -1;
    private double _checkedOberschenkelR = -1;
    private double _checkedTaille = -1;
    private double _checkedUnterarmL = -1;
    private double _checkedUnterarmR = -1;
    private double _checkedWadeL = -1;
    private double _checkedWadeR = -1;
    /// <summary>
    /// Waist-to-hip ratio; -1 when it cannot be calculated.
    /// </summary>
    private double _whr = -1;
    /// <summary>
    /// False while values are written into the text boxes programmatically. Their TextChanged
    /// handlers then skip validation and recalculation, so loading or resetting does not overwrite
    /// the fields it is filling.
    /// </summary>
    private bool _startWorkers = true;

    #endregion Fields 

    #region Constructors (1) 

    public ModuleUI() {
      InitializeComponent();
    }

    #endregion Constructors 

    #region Properties (2) 

    /// <summary>
    /// Optional. ProcessData sends waist risk points through it only when it is set and a customer
    /// is current.
    /// </summary>
    public RiscFactorWatcher RiscWatcher { get; set; }

    /// <summary>
    /// Optional. ProcessData passes it the waist value after each user edit.
    /// </summary>
    public WaistWatcher WaistWatcher { get; set; }

    #endregion Properties 

    #region Methods (14) 

    /// <summary>
    /// The globalization lookup runs only when an application instance exists, so the control can
    /// also load without one, with its designer texts.
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      if (EvmeVioApplication.Instance != null) {
        _labelBrust.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Brust");
        _labelTaille.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Taille");
        _labelHuefte.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Huefte");
        _labelWHR.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "WHR");
        _labelHals.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Hals");
        _labelOberarm.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Oberarm");

        _labelUnterarm.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Unterarm");

        _labelOberschenkel.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Oberschenkel");

        _labelWade.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Wade");

        // Every unit label uses the same "Einheit" key, so all of them always show the same unit
        // text.
        _labelBrustUnit.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
        _labelTailleUnit.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
        _labelHuefteUnit.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
        _labelHalsUnit.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
        _labelOberarmUnitLeft.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
        _labelOberarmUnitRight.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");

        _labelUnterarmUnitLeft.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
        _labelUnterarmUnitRight.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");

        _labelOberschenkelUnitLeft.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
        _labelOberschenkelUnitRight.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");

        _labelWadeUnitLeft.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
        _labelWadeUnitRight.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");

        // The group box caption and the left and right column headers are localized in the same
        // way.
        _untergruppe.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Untergruppe");

        _labelPositionLeft.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "PositionLeft");
        _labelPositionRight.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "PositionRight");

      }
      base.OnLoad(e);
    }

    /// <summary>
    /// Entering any field is forwarded as a focus event of the whole module.
    /// </summary>
    private void ModuleUI_Enter(object sender, EventArgs e) {
      // Subscribed to this control's own Enter event and to the nine boxes inside the _untergruppe
      // group box.
      this.OnGotFocus(new EventArgs());
    }

    /// <summary>
    /// Only fields that have a validation entry are parsed and copied into their _checked field. A
    /// field with no entry keeps its previous value. With no configuration at all, nothing is
    /// parsed and the result is true.
    /// </summary>
    public override bool CheckDataValid() {
      // Without configuration, the method returns before touching any field, so error markers and
      // _checked values stay as they were.
      if (Module.Configuration == null) return true;
      if (Module.Configuration.Validations == null) return true;
      bool result = true;
      // Ids are compared with the text boxes' Name values; an entry with Id "_textTaille" checks
      // the waist box. If two entries share an Id, both run: the later one sets the _checked
      // value, and a failure in either makes the result false.
      foreach (ValidationConfiguration validation in Module.Configuration.Validations) {
        if (validation.Id == this._textBrust.Name) {
          // &= instead of an early return, so every configured field is checked and gets its error
          // marker, even after one has failed.
          result &= CheckTextfield(validation, this._textBrust, this._labelBrust, this._pictureErrorBrust, out this._checkedBrust);
        } else if (validation.Id == this._textTaille.Name) {
          result &= CheckTextfield(validation, this._textTaille, this._labelTaille, this._pictureErrorTaille, out this._checkedTaille);
        } else if (validation.Id == this._textHuefte.Name) {
          result &= CheckTextfield(validation, this._textHuefte, this._labelHuefte, this._pictureErrorHuefte, out this._checkedHuefte);

        } else if (validation.Id == this._textHals.Name) {
          result &= CheckTextfield(validation, this._textHals, this._labelHals, this._pictureErrorHals, out this._checkedHals);

        } else if (validation.Id == this._textOberarmL.Name) {
          // Left and right share one row label, so the label color shows whichever side was
          // checked last. Each side keeps its own error picture.
          result &= CheckTextfield(validation, this._textOberarmL, this._labelOberarm, this._pictureErrorOberarmL, out this._checkedOberarmL);

        } else if (validation.Id == this._textOberarmR.Name) {
          result &= CheckTextfield(validation, this._textOberarmR, this._labelOberarm, this._pictureErrorOberarmR, out this._checkedOberarmR);

        } else if (validation.Id == this._textUnterarmL.Name) {
          result &= CheckTextfield(validation, this._textUnterarmL, this._labelUnterarm, this._pictureErrorUnterarmL, out this._checkedUnterarmL);

        } else if (validation.Id == this._textUnterarmR.Name) {
          result &= CheckTextfield(validation, this._textUnterarmR, this._labelUnterarm, this._pictureErrorUnterarmR, out this._checkedUnterarmR);

        } else if (validation.Id == this._textOberschenkelL.Name) {
          result &= CheckTextfield(validation, this._textOberschenkelL, this._labelOberschenkel, this._pictureErrorOberschenkelL, out this._checkedOberschenkelL);

        } else if (validation.Id == this._textOberschenkelR.Name) {
          result &= CheckTextfield(validation, this._textOberschenkelR, this._labelOberschenkel, this._pictureErrorOberschenkelR, out this._checkedOberschenkelR);

        } else if (validation.Id == this._textWadeL.Name) {
          result &= CheckTextfield(validation, this._textWadeL, this._labelWade, this._pictureErrorWadeL, out this._checkedWadeL);

        } else if (validation.Id == this._textWadeR.Name) {
          result &= CheckTextfield(validation, this._textWadeR, this._labelWade, this._pictureErrorWadeR, out this._checkedWadeR);
        }
      }
      return result;
    }

    /// <summary>
    /// Returns false only for text that is non-empty and fails to parse or falls outside the
    /// configured limits. An empty box counts as valid and yields -1. A Min or Max of -1 disables
    /// that bound. The value is parsed with the current culture, so the decimal separator follows
    /// the system settings.
    /// </summary>
    private bool CheckTextfield(ValidationConfiguration field, TextBox textfield, Label label, PictureBox errorPic, out double val) {
      bool result = true;
      try {
        // The test is against string.Empty, so text made only of spaces goes to Parse, fails, and
        // is marked as an error.
        if (textfield.Text != string.Empty) {
          // Parse uses the current culture, and text such as "12a" throws a FormatException that
          // lands in the catch below.
          val = double.Parse(textfield.Text);
          // Throwing sends both range failures and parse errors down the same catch path, which
          // sets val to -1 and shows the error marker.
          if (field.Min != -1 && val < field.Min) throw new Exception();
          if (field.Max != -1 && val > field.Max) throw new Exception();
          // A valid value clears any earlier error color and marker on this row.
          label.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
          errorPic.Visible = false;
        } else {
          label.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
          errorPic.Visible = false;
          val = -1;
        }
      } catch (Exception) {
        // The out value is assigned on every path. On failure the _checked field becomes -1, not
        // its previous value.
        val = -1;
        result = false;
        label.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
        errorPic.Visible = true;
      }
      return result;
    }

    /// <summary>
    /// Workers stay off while the values are copied, so no TextChanged-driven recalculation can run
    /// in between. Only the first element of a matching data set is written, and it is created when
    /// the set is empty.
    /// </summary>
    public override bool CollectData(List<ModuleDataSet> datasets) {
      this._startWorkers = false;
      if(datasets != null && datasets.Count > 0) {
        foreach(ModuleDataSet set in datasets) {
          // Only sets whose type is exactly this module's ModuleData are written, and other sets
          // in the list are left alone.
          if(set.DataType == typeof(EvmeVio.Modules.OptionalModules.Umfangsmessung.ModuleData)) {         
            if(set.DataSet.Count == 0) {
              set.DataSet.Add(new EvmeVio.Modules.OptionalModules.Umfangsmessung.ModuleData());
            }
            ModuleData dataObj = (set.DataSet[0] as EvmeVio.Modules.OptionalModules.Umfangsmessung.ModuleData);
            // The _checked fields are copied as they stand, so a box that failed validation is
            // saved as -1.
            dataObj.Brust = this._checkedBrust;
            dataObj.Hals = this._checkedHals;
            dataObj.Huefte = this._checkedHuefte;
            dataObj.OberarmL = this._checkedOberarmL;
            dataObj.OberarmR = this._checkedOberarmR;
            dataObj.OberschenkelL = this._checkedOberschenkelL;
            dataObj.OberschenkelR = this._checkedOberschenkelR;
            dataObj.Taille = this._checkedTaille;
            dataObj.UnterarmL = this._checkedUnterarmL;
            dataObj.UnterarmR = this._checkedUnterarmR;
            dataObj.WadeL = this._checkedWadeL;
            dataObj.WadeR = this._checkedWadeR;
            // WHR is saved as ProcessData last worked it out or as FillData loaded it.
            dataObj.WHR = this._whr;
            // The current scale positions are stored alongside the raw values.
            dataObj.ScaleValueTaille = this._pictureScaleTaille.Value;
            dataObj.ScaleValueWHR = this._pictureScaleWHR.Value;
          }
        }
      }

      this._startWorkers = true;
      return base.CollectData(datasets);
    }

    /// <summary>
    /// Shared TextChanged handler for all input boxes. Any edit revalidates every field and
    /// recomputes everything derived from them.
    /// </summary>
    private void textChanged(object sender, EventArgs e) {
      if(this._startWorkers) {
        this.CheckDataValid();
        // ProcessData runs even when CheckDataValid returned false; rejected fields already hold
        // -1 and count as absent.
        this.ProcessData();
      }
    }

    /// <summary>
    /// The WHR, the diabetes risk points and the waist watcher are updated only while workers run.
    /// The summary and the scales are refreshed in every case, using whatever values are current.
    /// </summary>
    private void ProcessData() {
      if(this._startWorkers) {
        // Example: waist 90 and hip 100 give the Calculator its two inputs; either one at -1 leads
        // to a -1 result, which shows as an empty box.
        this._whr = Calculator.GetWHR(this._checkedTaille, this._checkedHuefte);
        // The text uses the current culture's default double formatting.
        this._textWHR.Text = this._whr == -1 ? "" : this._whr.ToString();
        if(RiscWatcher != null && ModuleBroker.Instance.CurrentCustomer != null) {
          // Requires a current customer; the risk points come from the waist value alone,
          // including -1.
          RiscWatcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, "diabetes.taillenumfang", Calculator.GetDiabetesRiscPoints(this._checkedTaille));
        }
        if (WaistWatcher != null) {
          // Inside this block _startWorkers is always true.
          WaistWatcher.OnDataChange(this._checkedTaille, this._startWorkers);
        }
      }
      // The summary covers only chest, waist, hip and WHR, and the limb and neck values appear
      // only in the boxes and the saved data.
      this.RefreshSummary(this._checkedBrust, this._checkedHuefte, this._checkedTaille, this._whr);
      this.RefreshScales();

    }

    /// <summary>
    /// Without a customer there is no gender to grade against, so both scales are set to -1.
    /// </summary>
    private void RefreshScales() {
      // The customer is read on every call, so a change of customer shows at the next refresh.
      Application.DataObjects.Customer cust = ModuleBroker.Instance.CurrentCustomer;
      if (cust == null) {
        // Animation follows _startWorkers, so values set while loading or resetting jump into
        // place, while user edits animate. It is switched back on right after the value is set.
        this._pictureScaleWHR.Animate = this._startWorkers;
        this._pictureScaleWHR.Value = -1;
        this._pictureScaleWHR.Animate = true;

        this._pictureScaleTaille.Animate = this._startWorkers;
        this._pictureScaleTaille.Value = -1;
        this._pictureScaleTaille.Animate = true;

        return;
      }

      // Both scales depend on the customer's gender as well as the measured values.
      int scaleValue = Calculator.GetScaleValueWHR(_whr, cust.Gender);
      
      this._pictureScaleWHR.Animate = this._startWorkers;
      this._pictureScaleWHR.Value = scaleValue;
      this._pictureScaleWHR.Animate = true;

      int scaleValue2 = Calculator.GetScaleValueTaille(_checkedTaille, cust.Gender);
      this._pictureScaleTaille.Animate = this._startWorkers;
      this._pictureScaleTaille.Value = scaleValue2;
      this._pictureScaleTaille.Animate = true;
    }

    /// <summary>
    /// Writes -1 as an empty box. Callers must switch workers off first, or every assignment fires
    /// textChanged.
    /// </summary>
    private void FillTextFields() {
      // ToString uses the current culture, the same culture CheckTextfield parses with, so a value
      // written here can be parsed back on the next edit.
      this._textBrust.Text = this._checkedBrust == -1 ? "" : this._checkedBrust.ToString();
      this._textHals.Text = this._checkedHals == -1 ? "" : this._checkedHals.ToString();
      this._textHuefte.Text = this._checkedHuefte == -1 ? "" : this._checkedHuefte.ToString();
      this._textOberarmL.Text = this._checkedOberarmL == -1 ? "" : this._checkedOberarmL.ToString();
      this._textOberarmR.Text = this._checkedOberarmR == -1 ? "" : this._checkedOberarmR.ToString();
      this._textOberschenkelL.Text = this._checkedOberschenkelL == -1 ? "" : this._checkedOberschenkelL.ToString();
      this._textOberschenkelR.Text = this._checkedOberschenkelR == -1 ? "" : this._checkedOberschenkelR.ToString();
      this._textTaille.Text = this._checkedTaille == -1 ? "" : this._checkedTaille.ToString();
      this._textUnterarmL.Text = this._checkedUnterarmL == -1 ? "" : this._checkedUnterarmL.ToString();
      this._textUnterarmR.Text = this._checkedUnterarmR == -1 ? "" : this._checkedUnterarmR.ToString();
      this._textWadeL.Text = this._checkedWadeL == -1 ? "" : this._checkedWadeL.ToString();
      this._textWadeR.Text = this._checkedWadeR == -1 ? "" : this._checkedWadeR.ToString();
      // The read-only WHR box is filled from _whr here as well, since it has no handler of its
      // own.
      this._textWHR.Text = this._whr == -1 ? "" : this._whr.ToString();
    }

    /// <summary>
    /// Resets every measurement and the WHR to the -1 sentinel.
    /// </summary>
    private void ClearVars() {
      this._checkedBrust = this._checkedHals = this._checkedHuefte = this._checkedOberarmL = this._checkedOberarmR = this._checkedOberschenkelL = this._checkedOberschenkelR = this._checkedTaille = this._checkedUnterarmL = this._checkedUnterarmR = this._checkedWadeL = this._checkedWadeR = this._whr = -1;
    }

    /// <summary>
    /// Only updates the summary from stored data; the fields and the scales are left alone.
    /// </summary>
    public override bool PrepareData(List<ModuleDataSet> datasets) {
      // Unlike FillData, sets that are null, empty or hold another record type are simply skipped,
      // and nothing is cleared.
      if(datasets != null && datasets.Count > 0) {
        foreach(ModuleDataSet set in datasets) {
          if(set.DataType == typeof(EvmeVio.Modules.OptionalModules.Umfangsmessung.ModuleData) && set.DataSet != null && set.DataSet.Count > 0) {
            ModuleData dataObj = (set.DataSet[0] as ModuleData);
            if (dataObj != null)
              this.RefreshSummary(dataObj.Brust, dataObj.Huefte, dataObj.Taille, dataObj.WHR);
          }
        }
      }

      return base.PrepareData(datasets);
    }

    /// <summary>
    /// Builds "Label: value unit, " parts only for values that are not -1, then cuts the trailing
    /// ", ". Example: chest 100 and WHR 0.9 give "Brust: 100 cm, WHR: 0.9". An empty text clears
    /// the summary entry by passing null.
    /// </summary>
    private void RefreshSummary(double brust, double huefte, double taille, double whr) {
      string text = "";
      if(brust != -1) text += Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Brust") + ": " +
      brust.ToString() + " " + Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit") + ", ";
      if(taille != -1) text += Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Taille") + ": " +
      taille.ToString() + " " + Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit") + ", ";
      if(huefte != -1) text += Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Huefte") + ": " +
      huefte.ToString() + " " + Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit") + ", ";
      if(whr != -1) text += Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "WHR") + ": " +
      whr.ToString() + ", ";
      if(text != string.Empty) {
        // Removes the separator of the last part; text is non-empty here, so it holds at least one
        // ", ".
        text = text.Substring(0, text.Length - 2);
        if(EvmeVioUI.Instance.SummaryController != null)
          EvmeVioUI.Instance.SummaryController.SetValue("umfangsmessung", text);
      } else {
        // The string cast gives the null argument an explicit type for the SetValue call.
        if(EvmeVioUI.Instance.SummaryController != null) EvmeVioUI.Instance.SummaryController.SetValue("umfangsmessung", (string)null);

      }
    }

    /// <summary>
    /// Order matters: the sentinels must be set before FillTextFields, and workers stay off so that
    /// clearing the boxes does not trigger validation.
    /// </summary>
    public override bool Reset(string id, ModuleInfo info) {
      this._startWorkers = false;
      ClearVars();
      FillTextFields();
      // With workers off, the scales jump to their values without animation. ProcessData is not
      // called here, so the summary entry and both watchers are not told about the cleared values.
      RefreshScales();
      this._startWorkers = true;
      return base.Reset(id, info);
    }

    /// <summary>
    /// Takes the stored values as they are, WHR included, without revalidating or recalculating. A
    /// missing or empty set, or a null object, clears everything to -1.
    /// </summary>
    public override bool FillData(List<ModuleDataSet> datasets) {
      // Workers stay off for the whole load: the text assignments in FillTextFields fire
      // textChanged, which then does nothing.
      this._startWorkers = false;
      if(datasets != null && datasets.Count > 0) {
        foreach(ModuleDataSet set in datasets) {
          // When several sets match, each one overwrites the fields, so the last matching set
          // wins.
          if(set.DataType == typeof(ModuleData)) {            
            if(set.DataSet != null && set.DataSet.Count > 0) {
              ModuleData dataObj = (set.DataSet[0] as ModuleData);
              if(dataObj != null) {
                this._checkedBrust = dataObj.Brust;
                this._checkedHals = dataObj.Hals;
                this._checkedHuefte = dataObj.Huefte;
                this._checkedOberarmL = dataObj.OberarmL;
                this._checkedOberarmR = dataObj.OberarmR;
                this._checkedOberschenkelL = dataObj.OberschenkelL;
                this._checkedOberschenkelR = dataObj.OberschenkelR;
                this._checkedTaille = dataObj.Taille;
                this._checkedUnterarmL = dataObj.UnterarmL;
                this._checkedUnterarmR = dataObj.UnterarmR;
                this._checkedWadeL = dataObj.WadeL;
                this._checkedWadeR = dataObj.WadeR;
                this._whr = dataObj.WHR;
              } else {
                this.ClearVars();
              }
            } else {
              this.ClearVars();
            }
          }
        }
      } else {
        this.ClearVars();
      }
            
      // Runs after the loop, so a data list without a matching set leaves the previous values on
      // screen.
      this.FillTextFields();
      // The loaded values are graded without animation. The summary and the watchers are not
      // refreshed here.
      this.RefreshScales();
      
      this._startWorkers = true;
      return base.FillData(datasets);
    }

    #endregion Methods 

    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The component container is disposed only on explicit disposal, not on the finalizer path.
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.ScaleStructure scaleStructure2 = new EvmeVio.GUI.Controls.ScaleStructure();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock7 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock8 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock9 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock10 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock11 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock12 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
      this._labelBrustUnit = new System.Windows.Forms.Label();
      this._textBrust = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelBrust = new System.Windows.Forms.Label();
      this._labelTailleUnit = new System.Windows.Forms.Label();
      this._textTaille = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelTaille = new System.Windows.Forms.Label();
      this._labelHuefteUnit = new System.Windows.Forms.Label();
      this._textHuefte = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelHuefte = new System.Windows.Forms.Label();
      this._labelOberarmUnitLeft = new System.Windows.Forms.Label();
      this._textOberarmL = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelOberarm = new System.Windows.Forms.Label();
      this._labelOberarmUnitRight = new System.Windows.Forms.Label();
      this._textOberarmR = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelUnterarmUnitRight = new System.Windows.Forms.Label();
      this._textUnterarmR = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelUnterarmUnitLeft = new System.Windows.Forms.Label();
      this._textUnterarmL = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelUnterarm = new System.Windows.Forms.Label();
      this._labelOberschenkelUnitRight = new System.Windows.Forms.Label();
      this._textOberschenkelR = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelOberschenkelUnitLeft = new System.Windows.Forms.Label();
      this._textOberschenkelL = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelOberschenkel = new System.Windows.Forms.Label();
      this._labelWadeUnitRight = new System.Windows.Forms.Label();
      this._textWadeR = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelWadeUnitLeft = new System.Windows.Forms.Label();
      this._textWadeL = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelWade = new System.Windows.Forms.Label();
      this._labelHalsUnit = new System.Windows.Forms.Label();
      this._textHals = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._labelHals = new System.Windows.Forms.Label();
      this._labelPositionLeft = new System.Windows.Forms.Label();
      this._labelPositionRight = new System.Windows.Forms.Label();
      this._pictureScaleTaille = new EvmeVio.GUI.Controls.Common.ScaleControl();
      this._pictureScaleWHR = new EvmeVio.GUI.Controls.Common.ScaleControl();
      this._labelWHR = new System.Windows.Forms.Label();
      this._textWHR = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
      this._untergruppe = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
      this._pictureErrorOberarmL = new System.Windows.Forms.PictureBox();
      this._pictureErrorOberarmR = new System.Windows.Forms.PictureBox();
      this._pictureErrorHals = new System.Windows.Forms.PictureBox();
      this._pictureErrorUnterarmL = new System.Windows.Forms.PictureBox();
      this._pictureErrorWadeR = new System.Windows.Forms.PictureBox();
      this._pictureErrorUnterarmR = new System.Windows.Forms.PictureBox();
      this._pictureErrorWadeL = new System.Windows.Forms.PictureBox();
      this._pictureErrorOberschenkelL = new System.Windows.Forms.PictureBox();
      this._pictureErrorOberschenkelR = new System.Windows.Forms.PictureBox();
      this._pictureErrorHuefte = new System.Windows.Forms.PictureBox();
      this._pictureErrorTaille = new System.Windows.Forms.PictureBox();
      this._pictureErrorBrust = new System.Windows.Forms.PictureBox();
      this._untergruppe.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorOberarmL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorOberarmR)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorHals)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorUnterarmL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorWadeR)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorUnterarmR)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorWadeL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorOberschenkelL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorOberschenkelR)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorHuefte)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorTaille)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorBrust)).BeginInit();
      this.SuspendLayout();
      // 
      // _labelBrustUnit
      // 
      this._labelBrustUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelBrustUnit.AutoSize = true;
      this._labelBrustUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelBrustUnit.Location = new System.Drawing.Point(252, 51);
      this._labelBrustUnit.Name = "_labelBrustUnit";
      this._labelBrustUnit.Size = new System.Drawing.Size(20, 13);
      this._labelBrustUnit.TabIndex = 8;
      this._labelBrustUnit.Text = "cm";
      // 
      // _textBrust
      // 
      this._textBrust.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textBrust.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textBrust.Location = new System.Drawing.Point(177, 47);
      this._textBrust.Name = "_textBrust";
      this._textBrust.Size = new System.Drawing.Size(73, 23);
      this._textBrust.TabIndex = 1;
      this._textBrust.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // _labelBrust
      // 
      this._labelBrust.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelBrust.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelBrust.Location = new System.Drawing.Point(64, 47);
      this._labelBrust.Name = "_labelBrust";
      this._labelBrust.Size = new System.Drawing.Size(104, 23);
      this._labelBrust.TabIndex = 6;
      this._labelBrust.Text = "Brust";
      this._labelBrust.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelTailleUnit
      // 
      this._labelTailleUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelTailleUnit.AutoSize = true;
      this._labelTailleUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelTailleUnit.Location = new System.Drawing.Point(252, 82);
      this._labelTailleUnit.Name = "_labelTailleUnit";
      this._labelTailleUnit.Size = new System.Drawing.Size(20, 13);
      this._labelTailleUnit.TabIndex = 21;
      this._labelTailleUnit.Text = "cm";
      // 
      // _textTaille
      // 
      this._textTaille.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textTaille.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textTaille.Location = new System.Drawing.Point(177, 77);
      this._textTaille.Name = "_textTaille";
      this._textTaille.Size = new System.Drawing.Size(73, 23);
      this._textTaille.TabIndex = 2;
      this._textTaille.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // _labelTaille
      // 
      this._labelTaille.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelTaille.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelTaille.Location = new System.Drawing.Point(63, 77);
      this._labelTaille.Name = "_labelTaille";
      this._labelTaille.Size = new System.Drawing.Size(104, 22);
      this._labelTaille.TabIndex = 19;
      this._labelTaille.Text = "Taille";
      this._labelTaille.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelHuefteUnit
      // 
      this._labelHuefteUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelHuefteUnit.AutoSize = true;
      this._labelHuefteUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelHuefteUnit.Location = new System.Drawing.Point(252, 114);
      this._labelHuefteUnit.Name = "_labelHuefteUnit";
      this._labelHuefteUnit.Size = new System.Drawing.Size(20, 13);
      this._labelHuefteUnit.TabIndex = 25;
      this._labelHuefteUnit.Text = "cm";
      // 
      // _textHuefte
      // 
      this._textHuefte.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textHuefte.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textHuefte.Location = new System.Drawing.Point(177, 110);
      this._textHuefte.Name = "_textHuefte";
      this._textHuefte.Size = new System.Drawing.Size(73, 23);
      this._textHuefte.TabIndex = 3;
      this._textHuefte.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // _labelHuefte
      // 
      this._labelHuefte.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelHuefte.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelHuefte.Location = new System.Drawing.Point(63, 110);
      this._labelHuefte.Name = "_labelHuefte";
      this._labelHuefte.Size = new System.Drawing.Size(104, 23);
      this._labelHuefte.TabIndex = 23;
      this._labelHuefte.Text = "Hüfte";
      this._labelHuefte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelOberarmUnitLeft
      // 
      this._labelOberarmUnitLeft.AutoSize = true;
      this._labelOberarmUnitLeft.BackColor = System.Drawing.Color.Transparent;
      this._labelOberarmUnitLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelOberarmUnitLeft.Location = new System.Drawing.Point(202, 106);
      this._labelOberarmUnitLeft.Name = "_labelOberarmUnitLeft";
      this._labelOberarmUnitLeft.Size = new System.Drawing.Size(20, 13);
      this._labelOberarmUnitLeft.TabIndex = 29;
      this._labelOberarmUnitLeft.Text = "cm";
      // 
      // _textOberarmL
      // 
      this._textOberarmL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textOberarmL.Location = new System.Drawing.Point(126, 101);
      this._textOberarmL.Name = "_textOberarmL";
      this._textOberarmL.Size = new System.Drawing.Size(73, 23);
      this._textOberarmL.TabIndex = 7;
      this._textOberarmL.TextChanged += new System.EventHandler(this.textChanged);
      this._textOberarmL.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelOberarm
      // 
      this._labelOberarm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelOberarm.Location = new System.Drawing.Point(13, 101);
      this._labelOberarm.Name = "_labelOberarm";
      this._labelOberarm.Size = new System.Drawing.Size(105, 24);
      this._labelOberarm.TabIndex = 27;
      this._labelOberarm.Text = "Oberarm";
      this._labelOberarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelOberarmUnitRight
      // 
      this._labelOberarmUnitRight.AutoSize = true;
      this._labelOberarmUnitRight.BackColor = System.Drawing.Color.Transparent;
      this._labelOberarmUnitRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelOberarmUnitRight.Location = new System.Drawing.Point(368, 106);
      this._labelOberarmUnitRight.Name = "_labelOberarmUnitRight";
      this._labelOberarmUnitRight.Size = new System.Drawing.Size(20, 13);
      this._labelOberarmUnitRight.TabIndex = 32;
      this._labelOberarmUnitRight.Text = "cm";
      // 
      // _textOberarmR
      // 
      this._textOberarmR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textOberarmR.Location = new System.Drawing.Point(289, 101);
      this._textOberarmR.Name = "_textOberarmR";
      this._textOberarmR.Size = new System.Drawing.Size(73, 23);
      this._textOberarmR.TabIndex = 8;
      this._textOberarmR.TextChanged += new System.EventHandler(this.textChanged);
      this._textOberarmR.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelUnterarmUnitRight
      // 
      this._labelUnterarmUnitRight.AutoSize = true;
      this._labelUnterarmUnitRight.BackColor = System.Drawing.Color.Transparent;
      this._labelUnterarmUnitRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelUnterarmUnitRight.Location = new System.Drawing.Point(368, 138);
      this._labelUnterarmUnitRight.Name = "_labelUnterarmUnitRight";
      this._labelUnterarmUnitRight.Size = new System.Drawing.Size(20, 13);
      this._labelUnterarmUnitRight.TabIndex = 39;
      this._labelUnterarmUnitRight.Text = "cm";
      // 
      // _textUnterarmR
      // 
      this._textUnterarmR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textUnterarmR.Location = new System.Drawing.Point(289, 133);
      this._textUnterarmR.Name = "_textUnterarmR";
      this._textUnterarmR.Size = new System.Drawing.Size(73, 23);
      this._textUnterarmR.TabIndex = 10;
      this._textUnterarmR.TextChanged += new System.EventHandler(this.textChanged);
      this._textUnterarmR.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelUnterarmUnitLeft
      // 
      this._labelUnterarmUnitLeft.AutoSize = true;
      this._labelUnterarmUnitLeft.BackColor = System.Drawing.Color.Transparent;
      this._labelUnterarmUnitLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelUnterarmUnitLeft.Location = new System.Drawing.Point(202, 138);
      this._labelUnterarmUnitLeft.Name = "_labelUnterarmUnitLeft";
      this._labelUnterarmUnitLeft.Size = new System.Drawing.Size(20, 13);
      this._labelUnterarmUnitLeft.TabIndex = 36;
      this._labelUnterarmUnitLeft.Text = "cm";
      // 
      // _textUnterarmL
      // 
      this._textUnterarmL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textUnterarmL.Location = new System.Drawing.Point(126, 133);
      this._textUnterarmL.Name = "_textUnterarmL";
      this._textUnterarmL.Size = new System.Drawing.Size(73, 23);
      this._textUnterarmL.TabIndex = 9;
      this._textUnterarmL.TextChanged += new System.EventHandler(this.textChanged);
      this._textUnterarmL.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelUnterarm
      // 
      this._labelUnterarm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelUnterarm.Location = new System.Drawing.Point(14, 133);
      this._labelUnterarm.Name = "_labelUnterarm";
      this._labelUnterarm.Size = new System.Drawing.Size(104, 24);
      this._labelUnterarm.TabIndex = 34;
      this._labelUnterarm.Text = "Unterarm";
      this._labelUnterarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelOberschenkelUnitRight
      // 
      this._labelOberschenkelUnitRight.AutoSize = true;
      this._labelOberschenkelUnitRight.BackColor = System.Drawing.Color.Transparent;
      this._labelOberschenkelUnitRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelOberschenkelUnitRight.Location = new System.Drawing.Point(368, 170);
      this._labelOberschenkelUnitRight.Name = "_labelOberschenkelUnitRight";
      this._labelOberschenkelUnitRight.Size = new System.Drawing.Size(20, 13);
      this._labelOberschenkelUnitRight.TabIndex = 46;
      this._labelOberschenkelUnitRight.Text = "cm";
      // 
      // _textOberschenkelR
      // 
      this._textOberschenkelR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textOberschenkelR.Location = new System.Drawing.Point(289, 165);
      this._textOberschenkelR.Name = "_textOberschenkelR";
      this._textOberschenkelR.Size = new System.Drawing.Size(73, 23);
      this._textOberschenkelR.TabIndex = 12;
      this._textOberschenkelR.TextChanged += new System.EventHandler(this.textChanged);
      this._textOberschenkelR.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelOberschenkelUnitLeft
      // 
      this._labelOberschenkelUnitLeft.AutoSize = true;
      this._labelOberschenkelUnitLeft.BackColor = System.Drawing.Color.Transparent;
      this._labelOberschenkelUnitLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelOberschenkelUnitLeft.Location = new System.Drawing.Point(202, 170);
      this._labelOberschenkelUnitLeft.Name = "_labelOberschenkelUnitLeft";
      this._labelOberschenkelUnitLeft.Size = new System.Drawing.Size(20, 13);
      this._labelOberschenkelUnitLeft.TabIndex = 43;
      this._labelOberschenkelUnitLeft.Text = "cm";
      // 
      // _textOberschenkelL
      // 
      this._textOberschenkelL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textOberschenkelL.Location = new System.Drawing.Point(126, 165);
      this._textOberschenkelL.Name = "_textOberschenkelL";
      this._textOberschenkelL.Size = new System.Drawing.Size(73, 23);
      this._textOberschenkelL.TabIndex = 11;
      this._textOberschenkelL.TextChanged += new System.EventHandler(this.textChanged);
      this._textOberschenkelL.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelOberschenkel
      // 
      this._labelOberschenkel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelOberschenkel.Location = new System.Drawing.Point(14, 165);
      this._labelOberschenkel.Name = "_labelOberschenkel";
      this._labelOberschenkel.Size = new System.Drawing.Size(104, 24);
      this._labelOberschenkel.TabIndex = 41;
      this._labelOberschenkel.Text = "Oberschenkel";
      this._labelOberschenkel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelWadeUnitRight
      // 
      this._labelWadeUnitRight.AutoSize = true;
      this._labelWadeUnitRight.BackColor = System.Drawing.Color.Transparent;
      this._labelWadeUnitRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelWadeUnitRight.Location = new System.Drawing.Point(368, 202);
      this._labelWadeUnitRight.Name = "_labelWadeUnitRight";
      this._labelWadeUnitRight.Size = new System.Drawing.Size(20, 13);
      this._labelWadeUnitRight.TabIndex = 53;
      this._labelWadeUnitRight.Text = "cm";
      // 
      // _textWadeR
      // 
      this._textWadeR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textWadeR.Location = new System.Drawing.Point(289, 197);
      this._textWadeR.Name = "_textWadeR";
      this._textWadeR.Size = new System.Drawing.Size(73, 23);
      this._textWadeR.TabIndex = 14;
      this._textWadeR.TextChanged += new System.EventHandler(this.textChanged);
      this._textWadeR.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelWadeUnitLeft
      // 
      this._labelWadeUnitLeft.AutoSize = true;
      this._labelWadeUnitLeft.BackColor = System.Drawing.Color.Transparent;
      this._labelWadeUnitLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelWadeUnitLeft.Location = new System.Drawing.Point(202, 202);
      this._labelWadeUnitLeft.Name = "_labelWadeUnitLeft";
      this._labelWadeUnitLeft.Size = new System.Drawing.Size(20, 13);
      this._labelWadeUnitLeft.TabIndex = 50;
      this._labelWadeUnitLeft.Text = "cm";
      // 
      // _textWadeL
      // 
      this._textWadeL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textWadeL.Location = new System.Drawing.Point(126, 197);
      this._textWadeL.Name = "_textWadeL";
      this._textWadeL.Size = new System.Drawing.Size(73, 23);
      this._textWadeL.TabIndex = 13;
      this._textWadeL.TextChanged += new System.EventHandler(this.textChanged);
      this._textWadeL.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelWade
      // 
      this._labelWade.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelWade.Location = new System.Drawing.Point(14, 197);
      this._labelWade.Name = "_labelWade";
      this._labelWade.Size = new System.Drawing.Size(104, 24);
      this._labelWade.TabIndex = 48;
      this._labelWade.Text = "Wade";
      this._labelWade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelHalsUnit
      // 
      this._labelHalsUnit.AutoSize = true;
      this._labelHalsUnit.BackColor = System.Drawing.Color.Transparent;
      this._labelHalsUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelHalsUnit.Location = new System.Drawing.Point(202, 44);
      this._labelHalsUnit.Name = "_labelHalsUnit";
      this._labelHalsUnit.Size = new System.Drawing.Size(20, 13);
      this._labelHalsUnit.TabIndex = 57;
      this._labelHalsUnit.Text = "cm";
      // 
      // _textHals
      // 
      this._textHals.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textHals.Location = new System.Drawing.Point(127, 38);
      this._textHals.Name = "_textHals";
      this._textHals.Size = new System.Drawing.Size(73, 23);
      this._textHals.TabIndex = 6;
      this._textHals.TextChanged += new System.EventHandler(this.textChanged);
      this._textHals.Enter += new System.EventHandler(this.ModuleUI_Enter);
      // 
      // _labelHals
      // 
      this._labelHals.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelHals.Location = new System.Drawing.Point(6, 38);
      this._labelHals.Name = "_labelHals";
      this._labelHals.Size = new System.Drawing.Size(112, 24);
      this._labelHals.TabIndex = 55;
      this._labelHals.Text = "Hals";
      this._labelHals.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelPositionLeft
      // 
      this._labelPositionLeft.BackColor = System.Drawing.Color.Transparent;
      this._labelPositionLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelPositionLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
      this._labelPositionLeft.Location = new System.Drawing.Point(124, 75);
      this._labelPositionLeft.Name = "_labelPositionLeft";
      this._labelPositionLeft.Size = new System.Drawing.Size(75, 27);
      this._labelPositionLeft.TabIndex = 59;
      this._labelPositionLeft.Text = "Links";
      this._labelPositionLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // _labelPositionRight
      // 
      this._labelPositionRight.BackColor = System.Drawing.Color.Transparent;
      this._labelPositionRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelPositionRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
      this._labelPositionRight.Location = new System.Drawing.Point(287, 75);
      this._labelPositionRight.Name = "_labelPositionRight";
      this._labelPositionRight.Size = new System.Drawing.Size(75, 27);
      this._labelPositionRight.TabIndex = 60;
      this._labelPositionRight.Text = "Rechts";
      this._labelPositionRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // _pictureScaleTaille
      // 
      this._pictureScaleTaille.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._pictureScaleTaille.Animate = true;
      scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6};
      scaleStructure1.Id = null;
      this._pictureScaleTaille.CustomStructure = scaleStructure1;
      this._pictureScaleTaille.Location = new System.Drawing.Point(324, 78);
      this._pictureScaleTaille.Name = "_pictureScaleTaille";
      this._pictureScaleTaille.RenderValue = true;
      this._pictureScaleTaille.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.GreenYellowRed;
      this._pictureScaleTaille.Size = new System.Drawing.Size(273, 21);
      this._pictureScaleTaille.TabIndex = 61;
      this._pictureScaleTaille.TabStop = false;
      this._pictureScaleTaille.Value = -1;
      // 
      // _pictureScaleWHR
      // 
      this._pictureScaleWHR.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._pictureScaleWHR.Animate = true;
      scaleStructure2.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
                defaultScaleBlock7,
                defaultScaleBlock8,
                defaultScaleBlock9,
                defaultScaleBlock10,
                defaultScaleBlock11,
                defaultScaleBlock12};
      scaleStructure2.Id = null;
      this._pictureScaleWHR.CustomStructure = scaleStructure2;
      this._pictureScaleWHR.Location = new System.Drawing.Point(324, 150);
      this._pictureScaleWHR.Name = "_pictureScaleWHR";
      this._pictureScaleWHR.RenderValue = true;
      this._pictureScaleWHR.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.GreenYellowRed;
      this._pictureScaleWHR.Size = new System.Drawing.Size(273, 21);
      this._pictureScaleWHR.TabIndex = 62;
      this._pictureScaleWHR.TabStop = false;
      this._pictureScaleWHR.Value = -1;
      // 
      // _labelWHR
      // 
      this._labelWHR.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelWHR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._labelWHR.Location = new System.Drawing.Point(64, 150);
      this._labelWHR.Name = "_labelWHR";
      this._labelWHR.Size = new System.Drawing.Size(104, 23);
      this._labelWHR.TabIndex = 63;
      this._labelWHR.Text = "WHR";
      this._labelWHR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _textWHR
      // 
      this._textWHR.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textWHR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textWHR.Location = new System.Drawing.Point(176, 150);
      this._textWHR.Name = "_textWHR";
      this._textWHR.ReadOnly = true;
      this._textWHR.Size = new System.Drawing.Size(73, 23);
      this._textWHR.TabIndex = 4;
      // 
      // _untergruppe
      // 
      this._untergruppe.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._untergruppe.BackColor = System.Drawing.Color.White;
      this._untergruppe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this._untergruppe.Collapsible = false;
      this._untergruppe.Controls.Add(this._labelHals);
      this._untergruppe.Controls.Add(this._labelOberarm);
      this._untergruppe.Controls.Add(this._textOberarmL);
      this._untergruppe.Controls.Add(this._labelOberarmUnitLeft);
      this._untergruppe.Controls.Add(this._pictureErrorOberarmL);
      this._untergruppe.Controls.Add(this._textOberarmR);
      this._untergruppe.Controls.Add(this._labelPositionRight);
      this._untergruppe.Controls.Add(this._labelOberarmUnitRight);
      this._untergruppe.Controls.Add(this._labelPositionLeft);
      this._untergruppe.Controls.Add(this._pictureErrorOberarmR);
      this._untergruppe.Controls.Add(this._pictureErrorHals);
      this._untergruppe.Controls.Add(this._labelUnterarm);
      this._untergruppe.Controls.Add(this._labelHalsUnit);
      this._untergruppe.Controls.Add(this._textUnterarmL);
      this._untergruppe.Controls.Add(this._textHals);
      this._untergruppe.Controls.Add(this._labelUnterarmUnitLeft);
      this._untergruppe.Controls.Add(this._pictureErrorUnterarmL);
      this._untergruppe.Controls.Add(this._pictureErrorWadeR);
      this._untergruppe.Controls.Add(this._textUnterarmR);
      this._untergruppe.Controls.Add(this._labelWadeUnitRight);
      this._untergruppe.Controls.Add(this._labelUnterarmUnitRight);
      this._untergruppe.Controls.Add(this._textWadeR);
      this._untergruppe.Controls.Add(this._pictureErrorUnterarmR);
      this._untergruppe.Controls.Add(this._pictureErrorWadeL);
      this._untergruppe.Controls.Add(this._labelOberschenkel);
      this._untergruppe.Controls.Add(this._labelWadeUnitLeft);
      this._untergruppe.Controls.Add(this._textOberschenkelL);
      this._untergruppe.Controls.Add(this._textWadeL);
      this._untergruppe.Controls.Add(this._labelOberschenkelUnitLeft);
      this._untergruppe.Controls.Add(this._labelWade);
      this._untergruppe.Controls.Add(this._pictureErrorOberschenkelL);
      this._untergruppe.Controls.Add(this._pictureErrorOberschenkelR);
      this._untergruppe.Controls.Add(this._textOberschenkelR);
      this._untergruppe.Controls.Add(this._labelOberschenkelUnitRight);
      this._untergruppe.FillWidth = -1;
      this._untergruppe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._untergruppe.GroupBackColor = System.Drawing.Color.White;
      this._untergruppe.GroupBackColorLight = System.Drawing.Color.White;
      this._untergruppe.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
      this._untergruppe.IsCollapsed = false;
      this._untergruppe.Location = new System.Drawing.Point(50, 199);
      this._untergruppe.Name = "_untergruppe";
      this._untergruppe.NotCollapsedHeight = 0;
      this._untergruppe.Size = new System.Drawing.Size(581, 243);
      this._untergruppe.TabIndex = 5;
      this._untergruppe.TabStop = false;
      this._untergruppe.Text = "Weitere Umfangsmessungen";
      // 
      // _pictureErrorOberarmL
      // 
      this._pictureErrorOberarmL.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorOberarmL.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorOberarmL.Image")));
      this._pictureErrorOberarmL.Location = new System.Drawing.Point(232, 102);
      this._pictureErrorOberarmL.Name = "_pictureErrorOberarmL";
      this._pictureErrorOberarmL.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorOberarmL.TabIndex = 30;
      this._pictureErrorOberarmL.TabStop = false;
      this._pictureErrorOberarmL.Visible = false;
      // 
      // _pictureErrorOberarmR
      // 
      this._pictureErrorOberarmR.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorOberarmR.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorOberarmR.Image")));
      this._pictureErrorOberarmR.Location = new System.Drawing.Point(395, 102);
      this._pictureErrorOberarmR.Name = "_pictureErrorOberarmR";
      this._pictureErrorOberarmR.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorOberarmR.TabIndex = 33;
      this._pictureErrorOberarmR.TabStop = false;
      this._pictureErrorOberarmR.Visible = false;
      // 
      // _pictureErrorHals
      // 
      this._pictureErrorHals.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorHals.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorHals.Image")));
      this._pictureErrorHals.Location = new System.Drawing.Point(233, 40);
      this._pictureErrorHals.Name = "_pictureErrorHals";
      this._pictureErrorHals.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorHals.TabIndex = 58;
      this._pictureErrorHals.TabStop = false;
      this._pictureErrorHals.Visible = false;
      // 
      // _pictureErrorUnterarmL
      // 
      this._pictureErrorUnterarmL.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorUnterarmL.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorUnterarmL.Image")));
      this._pictureErrorUnterarmL.Location = new System.Drawing.Point(232, 134);
      this._pictureErrorUnterarmL.Name = "_pictureErrorUnterarmL";
      this._pictureErrorUnterarmL.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorUnterarmL.TabIndex = 37;
      this._pictureErrorUnterarmL.TabStop = false;
      this._pictureErrorUnterarmL.Visible = false;
      // 
      // _pictureErrorWadeR
      // 
      this._pictureErrorWadeR.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorWadeR.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorWadeR.Image")));
      this._pictureErrorWadeR.Location = new System.Drawing.Point(395, 198);
      this._pictureErrorWadeR.Name = "_pictureErrorWadeR";
      this._pictureErrorWadeR.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorWadeR.TabIndex = 54;
      this._pictureErrorWadeR.TabStop = false;
      this._pictureErrorWadeR.Visible = false;
      // 
      // _pictureErrorUnterarmR
      // 
      this._pictureErrorUnterarmR.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorUnterarmR.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorUnterarmR.Image")));
      this._pictureErrorUnterarmR.Location = new System.Drawing.Point(395, 134);
      this._pictureErrorUnterarmR.Name = "_pictureErrorUnterarmR";
      this._pictureErrorUnterarmR.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorUnterarmR.TabIndex = 40;
      this._pictureErrorUnterarmR.TabStop = false;
      this._pictureErrorUnterarmR.Visible = false;
      // 
      // _pictureErrorWadeL
      // 
      this._pictureErrorWadeL.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorWadeL.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorWadeL.Image")));
      this._pictureErrorWadeL.Location = new System.Drawing.Point(232, 198);
      this._pictureErrorWadeL.Name = "_pictureErrorWadeL";
      this._pictureErrorWadeL.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorWadeL.TabIndex = 51;
      this._pictureErrorWadeL.TabStop = false;
      this._pictureErrorWadeL.Visible = false;
      // 
      // _pictureErrorOberschenkelL
      // 
      this._pictureErrorOberschenkelL.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorOberschenkelL.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorOberschenkelL.Image")));
      this._pictureErrorOberschenkelL.Location = new System.Drawing.Point(232, 166);
      this._pictureErrorOberschenkelL.Name = "_pictureErrorOberschenkelL";
      this._pictureErrorOberschenkelL.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorOberschenkelL.TabIndex = 44;
      this._pictureErrorOberschenkelL.TabStop = false;
      this._pictureErrorOberschenkelL.Visible = false;
      // 
      // _pictureErrorOberschenkelR
      // 
      this._pictureErrorOberschenkelR.BackColor = System.Drawing.Color.Transparent;
      this._pictureErrorOberschenkelR.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorOberschenkelR.Image")));
      this._pictureErrorOberschenkelR.Location = new System.Drawing.Point(395, 166);
      this._pictureErrorOberschenkelR.Name = "_pictureErrorOberschenkelR";
      this._pictureErrorOberschenkelR.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorOberschenkelR.TabIndex = 47;
      this._pictureErrorOberschenkelR.TabStop = false;
      this._pictureErrorOberschenkelR.Visible = false;
      // 
      // _pictureErrorHuefte
      // 
      this._pictureErrorHuefte.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._pictureErrorHuefte.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorHuefte.Image")));
      this._pictureErrorHuefte.Location = new System.Drawing.Point(282, 110);
      this._pictureErrorHuefte.Name = "_pictureErrorHuefte";
      this._pictureErrorHuefte.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorHuefte.TabIndex = 26;
      this._pictureErrorHuefte.TabStop = false;
      this._pictureErrorHuefte.Visible = false;
      // 
      // _pictureErrorTaille
      // 
      this._pictureErrorTaille.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._pictureErrorTaille.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorTaille.Image")));
      this._pictureErrorTaille.Location = new System.Drawing.Point(282, 79);
      this._pictureErrorTaille.Name = "_pictureErrorTaille";
      this._pictureErrorTaille.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorTaille.TabIndex = 22;
      this._pictureErrorTaille.TabStop = false;
      this._pictureErrorTaille.Visible = false;
      // 
      // _pictureErrorBrust
      // 
      this._pictureErrorBrust.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._pictureErrorBrust.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorBrust.Image")));
      this._pictureErrorBrust.Location = new System.Drawing.Point(283, 52);
      this._pictureErrorBrust.Name = "_pictureErrorBrust";
      this._pictureErrorBrust.Size = new System.Drawing.Size(20, 20);
      this._pictureErrorBrust.TabIndex = 18;
      this._pictureErrorBrust.TabStop = false;
      this._pictureErrorBrust.Visible = false;
      // 
      // ModuleUI
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._textWHR);
      this.Controls.Add(this._pictureScaleWHR);
      this.Controls.Add(this._pictureScaleTaille);
      this.Controls.Add(this._labelWHR);
      this.Controls.Add(this._pictureErrorHuefte);
      this.Controls.Add(this._labelHuefteUnit);
      this.Controls.Add(this._textHuefte);
      this.Controls.Add(this._labelHuefte);
      this.Controls.Add(this._pictureErrorTaille);
      this.Controls.Add(this._labelTailleUnit);
      this.Controls.Add(this._textTaille);
      this.Controls.Add(this._labelTaille);
      this.Controls.Add(this._pictureErrorBrust);
      this.Controls.Add(this._labelBrustUnit);
      this.Controls.Add(this._textBrust);
      this.Controls.Add(this._labelBrust);
      this.Controls.Add(this._untergruppe);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ModuleUI";
      this.Size = new System.Drawing.Size(686, 457);
      this.Enter += new System.EventHandler(this.ModuleUI_Enter);
      this.Controls.SetChildIndex(this._untergruppe, 0);
      this.Controls.SetChildIndex(this._labelBrust, 0);
      this.Controls.SetChildIndex(this._textBrust, 0);
      this.Controls.SetChildIndex(this._labelBrustUnit, 0);
      this.Controls.SetChildIndex(this._pictureErrorBrust, 0);
      this.Controls.SetChildIndex(this._labelTaille, 0);
      this.Controls.SetChildIndex(this._textTaille, 0);
      this.Controls.SetChildIndex(this._labelTailleUnit, 0);
      this.Controls.SetChildIndex(this._pictureErrorTaille, 0);
      this.Controls.SetChildIndex(this._labelHuefte, 0);
      this.Controls.SetChildIndex(this._textHuefte, 0);
      this.Controls.SetChildIndex(this._labelHuefteUnit, 0);
      this.Controls.SetChildIndex(this._pictureErrorHuefte, 0);
      this.Controls.SetChildIndex(this._labelWHR, 0);
      this.Controls.SetChildIndex(this._pictureScaleTaille, 0);
      this.Controls.SetChildIndex(this._pictureScaleWHR, 0);
      this.Controls.SetChildIndex(this._textWHR, 0);
      this._untergruppe.ResumeLayout(false);
      this._untergruppe.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorOberarmL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorOberarmR)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorHals)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorUnterarmL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorWadeR)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorUnterarmR)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorWadeL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorOberschenkelL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorOberschenkelR)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorHuefte)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorTaille)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._pictureErrorBrust)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #endregion

    private System.ComponentModel.IContainer components;
    private Label _labelBrustUnit;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBrust;
    private Label _labelBrust;
    private PictureBox _pictureErrorBrust;
    private PictureBox _pictureErrorTaille;
    private Label _labelTailleUnit;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textTaille;
    private Label _labelTaille;
    private PictureBox _pictureErrorHuefte;
    private Label _labelHuefteUnit;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textHuefte;
    private Label _labelHuefte;
    private PictureBox _pictureErrorOberarmL;
    private Label _labelOberarmUnitLeft;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textOberarmL;
    private Label _labelOberarm;
    private PictureBox _pictureErrorOberarmR;
    private Label _labelOberarmUnitRight;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textOberarmR;
    private PictureBox _pictureErrorUnterarmR;
    private Label _labelUnterarmUnitRight;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textUnterarmR;
    private PictureBox _pictureErrorUnterarmL;
    private Label _labelUnterarmUnitLeft;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textUnterarmL;
    private Label _labelUnterarm;
    private PictureBox _pictureErrorOberschenkelR;
    private Label _labelOberschenkelUnitRight;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textOberschenkelR;
    private PictureBox _pictureErrorOberschenkelL;
    private Label _labelOberschenkelUnitLeft;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textOberschenkelL;
    private Label _labelOberschenkel;
    private PictureBox _pictureErrorWadeR;
    private Label _labelWadeUnitRight;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textWadeR;
    private PictureBox _pictureErrorWadeL;
    private Label _labelWadeUnitLeft;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textWadeL;
    private Label _labelWade;
    private PictureBox _pictureErrorHals;
    private Label _labelHalsUnit;
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textHals;
    private Label _labelHals;
    private Label _labelPositionLeft;
    private Label _labelPositionRight;
    /// <summary>
    /// The Value of each scale control is what CollectData stores as ScaleValueTaille and
    /// ScaleValueWHR, so the saved scale index is the one last shown.
    /// </summary>
    private ScaleControl _pictureScaleTaille;
    private ScaleControl _pictureScaleWHR;
    private Label _labelWHR;
    /// <summary>
    /// Read-only output for the ratio. It has no TextChanged handler, so writing to it never starts
    /// validation.
    /// </summary>
    private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textWHR;
    private FilledGroupBox _untergruppe;

  }
}
