/*
 * Shows one back check area's tests A and B and their force ratio as rows of force, recommendation
 * and score, with a coloured scale per row and a ratio shown as two percentages. Values arrive
 * three ways: stored records through FillData, device results through DataReceived, and typed
 * forces through the TextChanged handlers and ProcessManualInput. All three end in ProcessData,
 * which fills the boxes and scales, colours the body view and updates the summary. CollectData
 * reads the boxes back into the record, turning empty text into -1. The _processData flag
 * separates programmatic loads (false) from live typing (true), and Module and Configuration must
 * be assigned by BackCheckModule before any data arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.Modules.MuscleChecks.Summary;
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Localization;

namespace EvmeVio.Modules.BackCheck.MeasureModule
{
  /// <summary>
  /// One instance is created and owned by each BackCheckModule, which hands it device results and
  /// returns it as the module's user interface.
  /// </summary>
  public class ModuleUI : ModuleUIBase
  {
    #region Initialization

    /// <summary>
    /// While false, programmatic text changes must not count as manual input. The TextChanged
    /// handlers return early, and ProcessData may overwrite the force boxes. Every path that sets
    /// it false sets it back to true before returning.
    /// </summary>
    private bool _processData = true;

    public ModuleUI()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Set by BackCheckModule's constructor. It is the body view module for both body view calls,
    /// creates empty data objects in CollectData and keys the summary entry.
    /// </summary>
    internal BackCheckModule Module { get; set; }
    /// <summary>
    /// Set by BackCheckModule.Configure from the description file. ResetValue tolerates null here,
    /// but DataReceived and ProcessManualInput dereference it directly.
    /// </summary>
    internal BackCheckModuleConfiguration Configuration { get; set; }

    /// <summary>
    /// Clears the screen before the base reset, so no values from the previous session remain.
    /// </summary>
    public override bool Reset(string id, ModuleInfo info)
    {
      // ResetValue runs first so the base reset sees an empty screen.
      ResetValue();
      return base.Reset(id, info);
    }

    /// <summary>
    /// The flag is dropped first, so clearing the boxes does not trigger manual-input processing.
    /// Animation is off while the scales are set to -1.
    /// </summary>
    public void ResetValue()
    {
      _processData = false;
      // Animation is off so the scales jump to -1 instead of sliding there.
      this._scaleA.Animate = this._scaleB.Animate = this._scaleR.Animate = false;
      this._scaleA.Value1st = this._scaleB.Value1st = this._scaleR.Value1st = -1;
      this._textScoreA.Text = this._textRecommendedA.Text = this._textValueA.Text = string.Empty;
      this._textScoreB.Text = this._textRecommendedB.Text = this._textValueB.Text = string.Empty;
      this._textScoreR.Text = this._textRecommendedR.Text = this._textValueR.Text = string.Empty;
      this._scaleA.Value2nd = this._scaleB.Value2nd = this._scaleR.Value2nd = -1;
      this._scaleA.Animate = this._scaleB.Animate = this._scaleR.Animate = true;
      // If no configuration is present, the recommended ratio box still shows 1.0.
      _textRecommendedR.Text = string.Format("{0:N1}", Configuration?.Input?.OptimalAbRatio ?? 1);
      _textRelationRecommendationDisplay.Text = _textRelationValueDisplay.Text = string.Empty;

      // The designer texts for these labels are replaced by the configured display names, or by
      // empty text without a configuration.
      _labelTestA.Text = Configuration?.Input?.TestA?.DisplayName ?? "";
      _labelTestB.Text = Configuration?.Input?.TestB?.DisplayName ?? "";
      // Restored last, after every box has been cleared, so none of the clears above counted as
      // typing.
      _processData = true;
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// The body diagram is coloured from stored scores before the text fields are filled. A side
    /// with no recommendation (-1) uses the relation colour instead of its own score. datasets must
    /// have at least one entry, and its first record must be a BackCheckModuleData.
    /// </summary>
    public override bool PrepareData(List<ModuleDataSet> datasets)
    {
      // PrepareData does not go through ProcessData; the flag is held false only while the body
      // view is coloured.
      _processData = false;

      if (datasets == null)
      {
        return false;
      }

      // Only the first data set and its first record are read.
      var d = datasets[0];
      if (d.DataSet != null && d.DataSet.Count > 0)
      {
        BackCheckModuleData info = (BackCheckModuleData)d.DataSet[0];
        if (info != null)
        {
          // The same ratio arithmetic as ProcessData, so a stored record colours the body the same
          // way the live screen did. Example: ForceA 50, recommendation 0.8 and ForceB 40 give
          // 62.5 - 40 = 22.5, which is positive.
          var ratioMeasured = info.ForceA / info.ForceRelationRecommendation;
          var ratioOptimal = info.ForceB;
          var ratioCombination = ratioMeasured - ratioOptimal;
          var relationScoreColor = BackCheckScaleConverter.ConvertRelationScaleValueToMatchingColorForABScale( 
                                      BackCheckScaleConverter.GetRelationScaleIndex(info.ForceRelationScore, ratioCombination > 0));
          // A side whose recommendation is -1 takes the relation colour; a manually entered side
          // is stored that way, because ProcessManualInput passes -1 for both single
          // recommendations.
          var valueIndex1 = info.ForceARecommendation == -1 ? relationScoreColor : BackCheckScaleConverter.GetScaleIndex(info.ForceAScore);
          var valueIndex2 = info.ForceBRecommendation == -1 ? relationScoreColor : BackCheckScaleConverter.GetScaleIndex(info.ForceBScore);

          BodyView.SetMuscleValues(Module, valueIndex1, false, valueIndex2, false);
        }
      }
      _processData = true;
      return true;
    }

    /// <summary>
    /// The reverse of FillData. Every empty text box is stored as -1, and other text is parsed in
    /// the current culture. An empty dataset list gets a fresh data object first, so the record
    /// always exists afterwards.
    /// </summary>
    public override bool CollectData(List<ModuleDataSet> datasets)
    {
      // Null returns before the flag is touched, so the flag is not changed on that path.
      if (datasets == null)
      {
        return false;
      }

      // Held false while the record is filled; the try/finally restores it even when a
      // double.Parse throws, and the exception still reaches the caller.
      _processData = false;
      try
      {
      var d = datasets[0];
      if (d.DataSet.Count == 0)
      {
        // Module.CreateDataObject supplies the empty record, so Module must be assigned before the
        // first collection.
        d.DataSet.Add(Module.CreateDataObject(d.DataType));
      }

      BackCheckModuleData info = (BackCheckModuleData)d.DataSet[0];
      // The hidden relation boxes are collected too, so the stored ratio, recommendation and score
      // are the N1-rounded values ProcessData wrote into them.
      info.ForceA = _textValueA.Text == string.Empty ? -1 : double.Parse(_textValueA.Text);
      info.ForceARecommendation = _textRecommendedA.Text == string.Empty ? -1 : double.Parse(_textRecommendedA.Text);
      info.ForceAScore = _textScoreA.Text == string.Empty ? -1 : double.Parse(_textScoreA.Text);
      info.ForceB = _textValueB.Text == string.Empty ? -1 : double.Parse(_textValueB.Text);
      info.ForceBRecommendation = _textRecommendedB.Text == string.Empty ? -1 : double.Parse(_textRecommendedB.Text);
      info.ForceBScore = _textScoreB.Text == string.Empty ? -1 : double.Parse(_textScoreB.Text);
      info.ForceRelation = _textValueR.Text == string.Empty ? -1 : double.Parse(_textValueR.Text);
      info.ForceRelationRecommendation = _textRecommendedR.Text == string.Empty ? -1 : double.Parse(_textRecommendedR.Text);
      info.ForceRelationScore = _textScoreR.Text == string.Empty ? -1 : double.Parse(_textScoreR.Text);
      }
      finally
      {
        _processData = true;
      }
      return true;
    }

    /// <summary>
    /// All paths end in ProcessData. A missing or empty record set clears every row by passing -1
    /// for all nine values.
    /// </summary>
    public override bool FillData(List<ModuleDataSet> datasets)
    {
      if (datasets == null)
      {
        return false;
      }

      // False makes ProcessData rewrite the force boxes and set the scales without animation.
      _processData = false;
      var d = datasets[0];
      if (d.DataSet != null && d.DataSet.Count > 0)
      {
        BackCheckModuleData info = (BackCheckModuleData)d.DataSet[0];
        if (info != null)
        {
          // The stored values go back through the same path as device data, so the relation text
          // and body view are recomputed, not stored.
          ProcessData(info.ForceA, info.ForceARecommendation, info.ForceAScore, info.ForceB, info.ForceBRecommendation, info.ForceBScore, info.ForceRelation, info.ForceRelationRecommendation, info.ForceRelationScore);
          _processData = true;
          return true;
        }
        // A null first record is treated like an empty set: every row is cleared.
        this.ProcessData(-1, -1, -1, -1,-1, -1,-1, -1, -1);
        _processData = true;
        return true;
      }
      
      this.ProcessData(-1, -1, -1, -1,-1, -1,-1, -1, -1);
      _processData = true;
      return true;
    }

    #endregion

    #region Process data
    /// <summary>
    /// Device events may arrive on another thread. The call is marshalled to the UI thread before
    /// any control is touched. A missing area or group leaves the screen unchanged. A missing
    /// single test is passed as -1, which clears only that row.
    /// </summary>
    internal void DataReceived(BackCheckDataChangeEventArgs args)
    {
      // Invoke blocks until the UI thread has run the call, and the return keeps this thread away
      // from the controls.
      if (InvokeRequired)
      {
        Invoke(new Action<BackCheckDataChangeEventArgs>(DataReceived), args);
        return;
      }
      if (args.BackCheckResult.Areas == null) return;
      // FirstOrDefault takes the first match, so when two areas share a RegionName the later one
      // is ignored; the same holds for groups and measurements below.
      var backCheckArea = args.BackCheckResult.Areas.FirstOrDefault(item => item.RegionName == Configuration.Input.TestGroupAreaName);
      if (backCheckArea == null) return;

      var testGroupData = backCheckArea.MeasurementGroups.FirstOrDefault(group => group.Name == Configuration.Input.TestGroupName);
      if (testGroupData == null) return;

      // A test that is missing from the group is allowed here; it turns into -1 values below.
      var testA = testGroupData.Measurements.FirstOrDefault(m => m.Name == Configuration.Input.TestA.Id);
      var testB = testGroupData.Measurements.FirstOrDefault(m => m.Name == Configuration.Input.TestB.Id);

      _processData = false;

      // The relation values are passed unchanged from the group, so the device's own -1 decides
      // whether the relation row is cleared.
      ProcessData(
              
        measureAForceValue: testA?.ForceValue ?? -1,
        measureAForceRecommendation: testA?.ForceRecommendation ?? -1,
        measureAMeasurementScore: testA?.MeasurementScore ?? -1,

        measureBForceValue: testB?.ForceValue ?? -1,
        measureBForceRecommendation: testB?.ForceRecommendation ?? -1,
        measureBMeasurementScore: testB?.MeasurementScore ?? -1,

        resultGroupForceRelation: testGroupData.ForceRelation,
        resultGroupForceRelationRecommendation: testGroupData.ForceRelationRecommendation,
        resultGroupForceRelationScore: testGroupData.ForceRelationScore);
      // Back to true, so the user's later edits in the force boxes count as manual input again.
      _processData = true;

    }

    /// <summary>
    /// -1 means "no value" for every argument. A force of -1 clears its whole row, scale included.
    /// A recommendation or score of -1 blanks only that box.
    /// </summary>
    private void ProcessData(double measureAForceValue,  double measureAForceRecommendation,  double measureAMeasurementScore,
                             double measureBForceValue, double measureBForceRecommendation, double measureBMeasurementScore,
                             double resultGroupForceRelation, double resultGroupForceRelationRecommendation,double resultGroupForceRelationScore)
    {
      // Scales animate only for live manual input (flag true). Bulk loads and resets set values
      // without animation. Animation is switched back on at the end.
      this._scaleA.Animate = this._scaleB.Animate = this._scaleR.Animate = _processData;
      // A force of -1 means the test has no result: the scale is hidden as well as set to -1, so
      // the scale shows nothing.
      if (measureAForceValue == -1)
      {
        _scaleA.Render1stValue = false;
        _scaleA.Value1st = -1;
        _textRecommendedA.Text = _textScoreA.Text = string.Empty;
        // The force boxes are rewritten only when the values come from outside. During manual
        // input the user's own text stays as typed, which also avoids re-raising TextChanged.
        if (!_processData)
          _textValueA.Text = string.Empty;
      }
      else
      {
        // When the force is present, each box is filled or blanked separately, so a force without
        // a recommendation shows only force and score.
        _textRecommendedA.Text = measureAForceRecommendation == -1 ? string.Empty : string.Format("{0:N1}", measureAForceRecommendation);
        if (!_processData)
          _textValueA.Text = measureAForceValue == -1 ? string.Empty : string.Format("{0:N1}", measureAForceValue);
        _textScoreA.Text = measureAMeasurementScore == -1 ? string.Empty : string.Format("{0:N1}", measureAMeasurementScore);
        // Render1stValue is switched back on here because a previous empty pass may have hidden
        // it.
        _scaleA.Render1stValue = true;
        // The scale position comes from the score, not from the force.
        _scaleA.Value1st = BackCheckScaleConverter.GetScaleIndex(measureAMeasurementScore);
      }

      // Row B follows exactly the same rules as row A.
      if (measureBForceValue == -1)
      {
        _scaleB.Render1stValue = false;
        _scaleB.Value1st = -1;
        _textRecommendedB.Text = _textScoreB.Text = string.Empty;
        if (!_processData)
          _textValueB.Text = string.Empty;
      }
      else
      {
        _textRecommendedB.Text = measureBForceRecommendation == -1 ? string.Empty : string.Format("{0:N1}", measureBForceRecommendation);
        if (!_processData)
          _textValueB.Text = measureBForceValue == -1 ? string.Empty : string.Format("{0:N1}", measureBForceValue);
        _textScoreB.Text = measureBMeasurementScore == -1 ? string.Empty : string.Format("{0:N1}", measureBMeasurementScore);
        _scaleB.Render1stValue = true;
        _scaleB.Value1st = BackCheckScaleConverter.GetScaleIndex(measureBMeasurementScore);
      }

      // Without a measured relation the hidden value boxes and both ratio displays are cleared
      // together.
      if (resultGroupForceRelation == -1)
      {
        _scaleR.Render1stValue = false;
        _scaleR.Value1st = -1;
        _textRecommendedR.Text = _textScoreR.Text = _textValueR.Text = string.Empty;
        _textRelationRecommendationDisplay.Text = _textRelationValueDisplay.Text = string.Empty;
      }
      else
      {
        // These three boxes are hidden but are the ones CollectData stores, so their N1 text is
        // what ends up in the record.
        _textRecommendedR.Text = resultGroupForceRelationRecommendation == -1 ? string.Empty : string.Format("{0:N1}", resultGroupForceRelationRecommendation);
        _textValueR.Text = resultGroupForceRelation == -1 ? string.Empty : string.Format("{0:N1}", resultGroupForceRelation);
        _textScoreR.Text = resultGroupForceRelationScore == -1 ? string.Empty : string.Format("{0:N1}", resultGroupForceRelationScore);

        // ratioCombination only chooses which branch below writes the relation text and which side
        // flag goes to GetRelationScaleIndex. Example from manual input: forces 50 and 40 with
        // optimal 1.0 give 50 / 1.0 - 40 = 10, which is positive, so with a recommendation of 1.0
        // the else branch writes "100:80".
        var ratioMeasured = measureAForceValue / resultGroupForceRelationRecommendation;
        var ratioOptimal = measureBForceValue;
        var ratioCombination = ratioMeasured - ratioOptimal;

        // The recommended ratio is shown as percent against 100. Example: 0.8 gives "80:100".
        _textRelationRecommendationDisplay.Text = string.Format("{0:N0}:{1:N0}", Math.Round(resultGroupForceRelationRecommendation * 100, 0), 100);
        // The measured relation is written on the side that keeps the other side at 100. With a
        // recommendation above 1 it is relation*100:100, e.g. 1.2 gives "120:100". Otherwise it is
        // 100/relation:100.
        if (ratioCombination <= 0 || resultGroupForceRelationRecommendation > 1)
        {
          _textRelationValueDisplay.Text = string.Format("{0:N0}:{1:N0}",
                                            resultGroupForceRelationRecommendation > 1 ? resultGroupForceRelation * 100 : 100 / resultGroupForceRelation, 100);
          // In this branch ratioCombination > 0 can only hold when the recommendation is above 1.
          _scaleR.Value1st = BackCheckScaleConverter.GetRelationScaleIndex(resultGroupForceRelationScore, ratioCombination > 0);
        }
        else
        {
          // Here the measured side is the second number. Example: relation 1.25 gives "100:80".
          _textRelationValueDisplay.Text = string.Format("{0:N0}:{1:N0}",
                                            100, Math.Round(100 / resultGroupForceRelation, 0));
          // The side flag is fixed to true here, because this branch is only reached when
          // ratioCombination is positive.
          _scaleR.Value1st = BackCheckScaleConverter.GetRelationScaleIndex(resultGroupForceRelationScore, true);
        }
        // The relation scale is rendered only when a relation exists, which the body view check
        // below relies on.
        _scaleR.Render1stValue = true;

      }
      // If neither single scale has a value, both body regions take the colour mapped from the
      // relation scale. If the relation is not rendered either, both get -1.
      if(_scaleA.Value1st == -1 && _scaleB.Value1st == -1)
      {
        // The relation index goes through the same converter PrepareData uses, so live and stored
        // data colour the body alike.
        var relationScoreColor = BackCheckScaleConverter.ConvertRelationScaleValueToMatchingColorForABScale( _scaleR.Value1st);
        // Example: a device result with no single tests but a relation colours both body sides
        // with the relation colour; with no relation either, both sides get -1.
        UpdateBodyView(_scaleR.Render1stValue ? relationScoreColor : -1, _scaleR.Render1stValue ? relationScoreColor : -1);
      } else
        UpdateBodyView(_scaleA.Render1stValue ? _scaleA.Value1st : -1, _scaleB.Render1stValue ? _scaleB.Value1st : -1);
      // Animation is restored unconditionally, so the next load starts from the animated state.
      this._scaleA.Animate = this._scaleB.Animate = this._scaleR.Animate = true;
      // The summary always reflects the boxes as just written, including cleared rows.
      SetSummaryData(_scaleA, _scaleB, _scaleR);
    }

    private void UpdateBodyView(int value1, int value2)
    {
      BodyView.SetMuscleValues(Module, value1, false, value2, false);
    }
    #endregion

    #region UI Events
    private void _line_Click(object sender, EventArgs e)
    {

    }


    /// <summary>
    /// If parsing fails, the score text turns red. The other fields keep their last values until
    /// valid input arrives.
    /// </summary>
    private void _textValueA_TextChanged(object sender, EventArgs e)
    {
      // Programmatic writes into the force boxes fire TextChanged too; the flag stops them from
      // being taken as typing.
      if (!_processData)
        return;

      try
      {
        ProcessManualInput();
        _textScoreA.ForeColor = EvmeVioStyle.DefaultTextColor;
      }
      catch (Exception)
      {
        // Only the score colour of the edited row shows the error; row B's colour is left alone.
        _textScoreA.ForeColor = Color.Red;
      }
    }

    /// <summary>
    /// Builds the three rows from what was typed. Either force box empty gives -1 for the ratio and
    /// score. Recommendation and score for A and B are passed as -1, so only the relation row gets
    /// a recommendation. double.Parse uses the current culture and throws on non-numeric text; the
    /// TextChanged handlers catch that.
    /// </summary>
    private void ProcessManualInput()
    {
      // An empty box is treated as no value, not as zero, so typing into one box alone gives no
      // ratio.
      double weightA = _textValueA.Text == string.Empty ? -1 : double.Parse(_textValueA.Text);
      double weightB = _textValueB.Text == string.Empty ? -1 : double.Parse(_textValueB.Text);
      // weightB of 0 is not caught here: double division then gives infinity, or NaN when weightA
      // is also 0, instead of an exception.
      double ratio = weightA == -1 || weightB == -1 ? -1 : weightA / weightB;
      // The configured ratio is passed to ProcessData as the relation recommendation, so the ratio
      // display and PrepareData use it as the target.
      double optimalRatio = Configuration.Input.OptimalAbRatio;
      // The score falls linearly from 10 at the optimal ratio to 0 when the ratio is off by half
      // the optimal, and goes negative beyond that. Example: optimal 1.0, ratio 1.25 gives 10 -
      // 0.25/0.5*10 = 5.
      double abScore = ratio == -1 ? -1 : 10.0 - (Math.Abs(ratio - optimalRatio) / (optimalRatio / 2) * 10.0);

      // A and B get no recommendation or score of their own, so their score boxes stay blank and
      // the relation score carries the rating.
      ProcessData(weightA, -1, -1, weightB, -1, -1, ratio, optimalRatio, abScore);
    }

    private void _textValueB_TextChanged(object sender, EventArgs e)
    {
      // Same guard as row A; either box triggers a full recompute from both boxes.
      if (!_processData)
        return;

      try
      {
        ProcessManualInput();
        _textScoreB.ForeColor = EvmeVioStyle.DefaultTextColor;
      }
      catch (Exception)
      {
        _textScoreB.ForeColor = Color.Red;
      }
    }
    #endregion

    #region SummaryInformation
    /// <summary>
    /// Only the short A|B line is pushed to the summary. It is skipped when no summary controller
    /// exists.
    /// </summary>
    private void SetSummaryData(ScaleControl2 _scaleA, ScaleControl2 _scaleB, ScaleControl2 _scaleR)
    {
      // Skipped during early setup, before the UI singleton or its summary controller exists.
      if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
      {
        string fullStringA = this.GetValueString(_textValueA.Text, _textRecommendedA.Text, _textScoreA.Text);
        string fullStringB = this.GetValueString(_textValueB.Text, _textRecommendedB.Text, _textScoreB.Text);
        string fullStringR = this.GetValueString(_textValueR.Text, _textRecommendedR.Text, _textScoreR.Text);

        // The entry is keyed by Module.ID, so each back check module instance has its own summary
        // line.
        EvmeVioUI.Instance.SummaryController.SetValue(Module.ID,
          this.GetShortSummaryValue(_textValueA.Text, _textRecommendedA.Text, _textValueB.Text, _textRecommendedB.Text));
      }
    }

    /// <summary>
    /// Returns null only when both forces are empty. An empty recommendation leaves out its
    /// bracket, e.g. "52.0kg(60.0kg) | 48.0kg".
    /// </summary>
    private string GetShortSummaryValue(string valueA, string recommendedA, string valueB, string recommendedB)
    {
      // One empty force still produces a line; only when both are empty does the summary get null.
      if (string.IsNullOrEmpty(valueA) && string.IsNullOrEmpty(valueB))
      {
        return null;
      }

      string fullValString = string.Empty;

      if (string.IsNullOrEmpty(recommendedA))
      {
        fullValString = valueA + "kg";
      }
      else
      {
        // Values are inserted as displayed, already in N1 format, so no further rounding happens
        // here.
        fullValString = string.Format("{0}kg({1}kg)", valueA, recommendedA);
      }

      if (string.IsNullOrEmpty(recommendedB))
      {
        fullValString = string.Format("{0} | {1}kg", fullValString, valueB);
      }
      else
      {
        fullValString = string.Format("{0} | {1}", fullValString, string.Format("{0}kg({1}kg)", valueB, recommendedB));
      }

      return fullValString;
    }

    /// <summary>
    /// Returns null when force and recommendation are both empty. The score appears only when
    /// present.
    /// </summary>
    private string GetValueString(string force, string recommendedForce, string score)
    {
      // Example: force "52.0", recommendation "60.0" and score "7.5" give "52.0kg (60.0kg | 7.5)".
      if (string.IsNullOrEmpty(force) && string.IsNullOrEmpty(recommendedForce))
      {
        return null;
      }

      // Without a score, the bracket appears only when a recommendation exists.
      if (string.IsNullOrEmpty(score))
      {
        if (string.IsNullOrEmpty(recommendedForce))
        {
          return force + "kg";
        }
        return force + "kg (" + recommendedForce + "kg)";
      }
      return force + "kg (" + recommendedForce + "kg | " + score + ")";
    }

    #endregion

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #endregion Component Designer generated code



    #region Windows Form Designer generated code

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
      EvmeVio.GUI.Controls.ScaleStructure scaleStructure3 = new EvmeVio.GUI.Controls.ScaleStructure();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock13 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock14 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock15 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock16 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock17 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock18 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
      this._scaleA = new EvmeVio.GUI.Controls.Common.ScaleControl2();
      this._line = new EvmeVio.GUI.Controls.Common.HorizontalLine();
      this._labelTestB = new System.Windows.Forms.Label();
      this._labelTestA = new System.Windows.Forms.Label();
      this._textValueA = new System.Windows.Forms.TextBox();
      this._textRecommendedA = new System.Windows.Forms.TextBox();
      this._textValueB = new System.Windows.Forms.TextBox();
      this._textRecommendedB = new System.Windows.Forms.TextBox();
      this._textScoreA = new System.Windows.Forms.TextBox();
      this._textScoreB = new System.Windows.Forms.TextBox();
      this._labelValue = new System.Windows.Forms.Label();
      this._labelRecommended = new System.Windows.Forms.Label();
      this._labelScore = new System.Windows.Forms.Label();
      this._scaleB = new EvmeVio.GUI.Controls.Common.ScaleControl2();
      this._scaleR = new EvmeVio.GUI.Controls.Common.ScaleControl2();
      this._textScoreR = new System.Windows.Forms.TextBox();
      this._textRecommendedR = new System.Windows.Forms.TextBox();
      this._textValueR = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this._textRelationValueDisplay = new System.Windows.Forms.TextBox();
      this._textRelationRecommendationDisplay = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // _scaleA
      // 
      this._scaleA.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._scaleA.Animate = true;
      scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
      scaleStructure1.Id = null;
      this._scaleA.CustomStructure = scaleStructure1;
      this._scaleA.Location = new System.Drawing.Point(387, 58);
      this._scaleA.Name = "_scaleA";
      this._scaleA.Render1stValue = true;
      this._scaleA.Render2ndValue = false;
      this._scaleA.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
      this._scaleA.Size = new System.Drawing.Size(303, 21);
      this._scaleA.TabIndex = 14;
      this._scaleA.Value1st = -1;
      this._scaleA.Value2nd = -1;
      // 
      // _line
      // 
      this._line.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._line.Location = new System.Drawing.Point(100, 110);
      this._line.Name = "_line";
      this._line.Size = new System.Drawing.Size(590, 19);
      this._line.TabIndex = 21;
      this._line.Click += new System.EventHandler(this._line_Click);
      // 
      // _labelTestB
      // 
      this._labelTestB.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelTestB.Location = new System.Drawing.Point(49, 85);
      this._labelTestB.Name = "_labelTestB";
      this._labelTestB.Size = new System.Drawing.Size(158, 22);
      this._labelTestB.TabIndex = 23;
      this._labelTestB.Text = "Rechts";
      this._labelTestB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _labelTestA
      // 
      this._labelTestA.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelTestA.Location = new System.Drawing.Point(52, 59);
      this._labelTestA.Name = "_labelTestA";
      this._labelTestA.Size = new System.Drawing.Size(155, 22);
      this._labelTestA.TabIndex = 22;
      this._labelTestA.Text = "Links";
      this._labelTestA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _textValueA
      // 
      this._textValueA.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textValueA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textValueA.Location = new System.Drawing.Point(217, 59);
      this._textValueA.Name = "_textValueA";
      this._textValueA.Size = new System.Drawing.Size(44, 23);
      this._textValueA.TabIndex = 24;
      this._textValueA.TextChanged += new System.EventHandler(this._textValueA_TextChanged);
      // 
      // _textRecommendedA
      // 
      this._textRecommendedA.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textRecommendedA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textRecommendedA.Location = new System.Drawing.Point(267, 58);
      this._textRecommendedA.Name = "_textRecommendedA";
      this._textRecommendedA.ReadOnly = true;
      this._textRecommendedA.Size = new System.Drawing.Size(44, 23);
      this._textRecommendedA.TabIndex = 25;
      this._textRecommendedA.TabStop = false;
      // 
      // _textValueB
      // 
      this._textValueB.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textValueB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textValueB.Location = new System.Drawing.Point(217, 85);
      this._textValueB.Name = "_textValueB";
      this._textValueB.Size = new System.Drawing.Size(44, 23);
      this._textValueB.TabIndex = 26;
      this._textValueB.TextChanged += new System.EventHandler(this._textValueB_TextChanged);
      // 
      // _textRecommendedB
      // 
      this._textRecommendedB.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textRecommendedB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textRecommendedB.Location = new System.Drawing.Point(267, 84);
      this._textRecommendedB.Name = "_textRecommendedB";
      this._textRecommendedB.ReadOnly = true;
      this._textRecommendedB.Size = new System.Drawing.Size(44, 23);
      this._textRecommendedB.TabIndex = 27;
      this._textRecommendedB.TabStop = false;
      // 
      // _textScoreA
      // 
      this._textScoreA.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textScoreA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textScoreA.Location = new System.Drawing.Point(317, 58);
      this._textScoreA.Name = "_textScoreA";
      this._textScoreA.ReadOnly = true;
      this._textScoreA.Size = new System.Drawing.Size(44, 23);
      this._textScoreA.TabIndex = 28;
      this._textScoreA.TabStop = false;
      // 
      // _textScoreB
      // 
      this._textScoreB.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textScoreB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textScoreB.Location = new System.Drawing.Point(317, 85);
      this._textScoreB.Name = "_textScoreB";
      this._textScoreB.ReadOnly = true;
      this._textScoreB.Size = new System.Drawing.Size(44, 23);
      this._textScoreB.TabIndex = 29;
      this._textScoreB.TabStop = false;
      // 
      // _labelValue
      // 
      this._labelValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelValue.Location = new System.Drawing.Point(214, 33);
      this._labelValue.Name = "_labelValue";
      this._labelValue.Size = new System.Drawing.Size(47, 22);
      this._labelValue.TabIndex = 30;
      this._labelValue.Text = "Ist (Kg)";
      this._labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _labelRecommended
      // 
      this._labelRecommended.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelRecommended.Location = new System.Drawing.Point(264, 33);
      this._labelRecommended.Name = "_labelRecommended";
      this._labelRecommended.Size = new System.Drawing.Size(47, 22);
      this._labelRecommended.TabIndex = 31;
      this._labelRecommended.Text = "Soll";
      this._labelRecommended.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _labelScore
      // 
      this._labelScore.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._labelScore.Location = new System.Drawing.Point(317, 33);
      this._labelScore.Name = "_labelScore";
      this._labelScore.Size = new System.Drawing.Size(47, 22);
      this._labelScore.TabIndex = 32;
      this._labelScore.Text = "Punkte";
      this._labelScore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _scaleB
      // 
      this._scaleB.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._scaleB.Animate = true;
      scaleStructure2.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock7,
        defaultScaleBlock8,
        defaultScaleBlock9,
        defaultScaleBlock10,
        defaultScaleBlock11,
        defaultScaleBlock12};
      scaleStructure2.Id = null;
      this._scaleB.CustomStructure = scaleStructure2;
      this._scaleB.Location = new System.Drawing.Point(387, 85);
      this._scaleB.Name = "_scaleB";
      this._scaleB.Render1stValue = true;
      this._scaleB.Render2ndValue = false;
      this._scaleB.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Colored100PercentScale;
      this._scaleB.Size = new System.Drawing.Size(303, 21);
      this._scaleB.TabIndex = 33;
      this._scaleB.Value1st = -1;
      this._scaleB.Value2nd = -1;
      // 
      // _scaleR
      // 
      this._scaleR.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._scaleR.Animate = true;
      scaleStructure3.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock13,
        defaultScaleBlock14,
        defaultScaleBlock15,
        defaultScaleBlock16,
        defaultScaleBlock17,
        defaultScaleBlock18};
      scaleStructure3.Id = null;
      this._scaleR.CustomStructure = scaleStructure3;
      this._scaleR.Location = new System.Drawing.Point(387, 152);
      this._scaleR.Name = "_scaleR";
      this._scaleR.Render1stValue = true;
      this._scaleR.Render2ndValue = false;
      this._scaleR.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedToGreenToRed0To10Scale;
      this._scaleR.Size = new System.Drawing.Size(303, 21);
      this._scaleR.TabIndex = 38;
      this._scaleR.Value1st = -1;
      this._scaleR.Value2nd = -1;
      // 
      // _textScoreR
      // 
      this._textScoreR.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textScoreR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textScoreR.Location = new System.Drawing.Point(14, 32);
      this._textScoreR.Name = "_textScoreR";
      this._textScoreR.ReadOnly = true;
      this._textScoreR.Size = new System.Drawing.Size(44, 23);
      this._textScoreR.TabIndex = 37;
      this._textScoreR.TabStop = false;
      this._textScoreR.Visible = false;
      // 
      // _textRecommendedR
      // 
      this._textRecommendedR.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textRecommendedR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textRecommendedR.Location = new System.Drawing.Point(14, 62);
      this._textRecommendedR.Name = "_textRecommendedR";
      this._textRecommendedR.ReadOnly = true;
      this._textRecommendedR.Size = new System.Drawing.Size(67, 23);
      this._textRecommendedR.TabIndex = 36;
      this._textRecommendedR.TabStop = false;
      this._textRecommendedR.Visible = false;
      // 
      // _textValueR
      // 
      this._textValueR.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textValueR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textValueR.Location = new System.Drawing.Point(64, 33);
      this._textValueR.Name = "_textValueR";
      this._textValueR.ReadOnly = true;
      this._textValueR.Size = new System.Drawing.Size(40, 23);
      this._textValueR.TabIndex = 35;
      this._textValueR.TabStop = false;
      this._textValueR.Visible = false;
      // 
      // label4
      // 
      this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.label4.Location = new System.Drawing.Point(97, 150);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(110, 22);
      this.label4.TabIndex = 34;
      this.label4.Text = "Verhältnis";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label1
      // 
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.label1.Location = new System.Drawing.Point(214, 126);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(47, 22);
      this.label1.TabIndex = 39;
      this.label1.Text = "Ist";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label2
      // 
      this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.label2.Location = new System.Drawing.Point(291, 126);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(47, 22);
      this.label2.TabIndex = 40;
      this.label2.Text = "Soll";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _textRelationValueDisplay
      // 
      this._textRelationValueDisplay.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textRelationValueDisplay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textRelationValueDisplay.Location = new System.Drawing.Point(217, 150);
      this._textRelationValueDisplay.Name = "_textRelationValueDisplay";
      this._textRelationValueDisplay.ReadOnly = true;
      this._textRelationValueDisplay.Size = new System.Drawing.Size(67, 23);
      this._textRelationValueDisplay.TabIndex = 41;
      this._textRelationValueDisplay.TabStop = false;
      // 
      // _textRelationRecommendationDisplay
      // 
      this._textRelationRecommendationDisplay.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this._textRelationRecommendationDisplay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._textRelationRecommendationDisplay.Location = new System.Drawing.Point(294, 150);
      this._textRelationRecommendationDisplay.Name = "_textRelationRecommendationDisplay";
      this._textRelationRecommendationDisplay.ReadOnly = true;
      this._textRelationRecommendationDisplay.Size = new System.Drawing.Size(67, 23);
      this._textRelationRecommendationDisplay.TabIndex = 42;
      this._textRelationRecommendationDisplay.TabStop = false;
      // 
      // ModuleUI
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._textRelationRecommendationDisplay);
      this.Controls.Add(this._textRelationValueDisplay);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this._scaleR);
      this.Controls.Add(this._textScoreR);
      this.Controls.Add(this._textRecommendedR);
      this.Controls.Add(this._textValueR);
      this.Controls.Add(this.label4);
      this.Controls.Add(this._scaleB);
      this.Controls.Add(this._labelScore);
      this.Controls.Add(this._labelRecommended);
      this.Controls.Add(this._labelValue);
      this.Controls.Add(this._textScoreB);
      this.Controls.Add(this._textScoreA);
      this.Controls.Add(this._textRecommendedB);
      this.Controls.Add(this._textValueB);
      this.Controls.Add(this._textRecommendedA);
      this.Controls.Add(this._textValueA);
      this.Controls.Add(this._labelTestB);
      this.Controls.Add(this._labelTestA);
      this.Controls.Add(this._scaleA);
      this.Controls.Add(this._line);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.Name = "ModuleUI";
      this.Size = new System.Drawing.Size(715, 202);
      this.Controls.SetChildIndex(this._line, 0);
      this.Controls.SetChildIndex(this._scaleA, 0);
      this.Controls.SetChildIndex(this._labelTestA, 0);
      this.Controls.SetChildIndex(this._labelTestB, 0);
      this.Controls.SetChildIndex(this._textValueA, 0);
      this.Controls.SetChildIndex(this._textRecommendedA, 0);
      this.Controls.SetChildIndex(this._textValueB, 0);
      this.Controls.SetChildIndex(this._textRecommendedB, 0);
      this.Controls.SetChildIndex(this._textScoreA, 0);
      this.Controls.SetChildIndex(this._textScoreB, 0);
      this.Controls.SetChildIndex(this._labelValue, 0);
      this.Controls.SetChildIndex(this._labelRecommended, 0);
      this.Controls.SetChildIndex(this._labelScore, 0);
      this.Controls.SetChildIndex(this._scaleB, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this._textValueR, 0);
      this.Controls.SetChildIndex(this._textRecommendedR, 0);
      this.Controls.SetChildIndex(this._textScoreR, 0);
      this.Controls.SetChildIndex(this._scaleR, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this._textRelationValueDisplay, 0);
      this.Controls.SetChildIndex(this._textRelationRecommendationDisplay, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region Private Fields
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The A and B scales show the score index from BackCheckScaleConverter.GetScaleIndex, with -1
    /// for no value, and ProcessData reads Value1st back to decide the body view colour.
    /// </summary>
    private EvmeVio.GUI.Controls.Common.ScaleControl2 _scaleA;
    private EvmeVio.GUI.Controls.Common.HorizontalLine _line;
    private System.Windows.Forms.Label _labelTestB;
    private System.Windows.Forms.Label _labelTestA;
    private System.Windows.Forms.TextBox _textValueA;
    private System.Windows.Forms.TextBox _textRecommendedA;
    private System.Windows.Forms.TextBox _textValueB;
    private System.Windows.Forms.TextBox _textRecommendedB;
    private System.Windows.Forms.TextBox _textScoreA;
    private System.Windows.Forms.TextBox _textScoreB;
    private System.Windows.Forms.Label _labelValue;
    private System.Windows.Forms.Label _labelRecommended;
    private System.Windows.Forms.Label _labelScore;
    private ScaleControl2 _scaleB;
    /// <summary>
    /// Uses a red-to-green-to-red structure (set in InitializeComponent), so both too low and too
    /// high a ratio show red.
    /// </summary>
    private ScaleControl2 _scaleR;
    /// <summary>
    /// These three relation boxes are hidden; they hold the numbers CollectData stores, while the
    /// two display boxes show the ratio as percentages.
    /// </summary>
    private System.Windows.Forms.TextBox _textScoreR;
    private System.Windows.Forms.TextBox _textRecommendedR;
    private System.Windows.Forms.TextBox _textValueR;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// Both display boxes are derived text; CollectData never reads them, and they are rebuilt on
    /// each ProcessData pass.
    /// </summary>
    private System.Windows.Forms.TextBox _textRelationValueDisplay;
    private System.Windows.Forms.TextBox _textRelationRecommendationDisplay;
    #endregion
  }
}
