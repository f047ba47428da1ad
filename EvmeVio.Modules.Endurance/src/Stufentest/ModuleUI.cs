/*
 * Drives a UI module that binds a properties panel and a data-collector diagram to one
 * StufentestDataset, and converts that dataset to and from the host's ModuleDataSet lists.
 * FillData copies stored entries, settings and Aerolution workout values into _currentDataset and
 * pushes it into both controls. CollectData rebuilds the dataset from the controls and writes it
 * back into the supplied lists. Control events re-collect the dataset and forward it to watchers,
 * but only after FillData has finished and set _watchersActive. Aerolution measurements start from
 * the interface buttons after several checks, and their result replaces the dataset with the
 * measured steps.
 */
namespace EvmeVio.Modules.Endurance.Stufentest
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.IO;

  using EvmeVio.Application;
  using EvmeVio.Application.Broker;
  using EvmeVio.Application.DocumentManagement;
  using EvmeVio.Application.Extensions;
  using EvmeVio.Application.Globalization;
  using EvmeVio.Application.Interfaces;
  using EvmeVio.Application.Interfaces.Aerolution;
  using EvmeVio.Application.Interfaces.PWCi;
  using EvmeVio.Application.Modules;
  using EvmeVio.Application.Tools.Imaging;

  using EvmeVio.GUI.Controls;
  using EvmeVio.GUI.Controls.Modules;

  using EvmeVio.Modules.RequiredModules.Koerperdaten;
  using EvmeVio.Modules.RequiredModules.Ruhepuls;

  /// <summary>
  /// Implements IAerolutionMeasureListener so the Aerolution interface can report start and finish
  /// back to this control, and IWaitingCanceledListener so cancelling the waiting screen can end a
  /// running measurement.
  /// </summary>
  public class ModuleUI : ModuleUIBase, IAerolutionMeasureListener, IWaitingCanceledListener
  {
    /// <summary>
    /// The dataset shared by every method here; it is replaced, not edited in place, by
    /// CollectDataset, FillData, Reset and FinishAerolution.
    /// </summary>
    private StufentestDataset       _currentDataset;
    /// <summary>
    /// Last result handed over by AerolutionMeasurementFinished; FinishAerolution reads it and
    /// deletes its temporary data.
    /// </summary>
    private AerolutionResult        _currentResult;
    /// <summary>
    /// Armed by StartAerolutionMeasurement so that the next InternalControlFocused call shows the
    /// Aerolution help once and then clears the flag.
    /// </summary>
    private bool                    _overrideFocus;

    /// <summary>
    /// Gates the watcher pushes in the event handlers; FillData clears it while it fills the
    /// controls so their events don't send half-filled data, and sets it again at the end.
    /// </summary>
    private bool _watchersActive;

    /// <summary>
    /// InitializeComponent must run first, because Initialize subscribes to events of the controls
    /// it creates.
    /// </summary>
    public ModuleUI()
    {
      InitializeComponent();
      Initialize();
    }

    public void AerolutionMeasurementStarted()
    {
      // Passes itself as the owner of the waiting screen; cancelling it leads back to
      // WaitingCanceled.
      EvmeVioUI.Instance.CheckUpController.ShowWaitingMode(this, Properties.Resources.aerolution_waitBG, "aerolution Messung ist aktiv", string.Empty);
    }

    public void AerolutionMeasurementFinished(AerolutionResult result)
    {
      // The result is stored before FinishAerolution runs, because that method reads it from the
      // field, including when it re-enters on the UI thread.
      _currentResult = result;
      FinishAerolution();
      EvmeVioUI.Instance.CheckUpController.ResetWaitingMode();
    }

    public void WaitingCanceled()
    {
      // Without an available "aerolution" interface there is no measurement to stop, so cancelling
      // does nothing.
      if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("aerolution"))
      {
        return;
      }
      ((IAerolution)EvmeVioApplication.Instance.Interfaces.GetInterface("aerolution")).FinishMeasurement(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
    }

    /// <summary>
    /// Creates an empty dataset, hooks the property and diagram events, sets the localized group
    /// title and lays out the interface buttons. FillData calls this again when it receives null,
    /// so the handlers are subscribed once more on each such call.
    /// </summary>
    private void Initialize()
    {
      _currentDataset = new StufentestDataset();

      _ergoProperties.EntryModeChangedEvent   += PropertiesEntrymodeChangedEvent;
      _ergoProperties.ResetEntriesEvent       += PropertiesResetEntriesEvent;
      _ErgoDataCollector._StufensetFrame.ReDrawDiagram += ReDrawDiagramEvent;
      
      _groupInterfaces.Text = GlobalizationManager.Instance.GetUIString(GetType(), "schnittstellen");

      InterfaceButtonRelocator();
    }

    private void DesignPWCiButton()
    {
      // The PWCi button shows only while a user configuration exists and is active;
      // InterfaceButtonRelocator skips hidden buttons.
      _buttonPWCiConfig.Visible = PWCiInterface.UserConfiguration != null && PWCiInterface.UserConfiguration.IsActive;
      _buttonPWCiConfig.Text    = GlobalizationManager.Instance.GetUIString(GetType(), "pwciButtonText");
    }

    /// <summary>
    /// Places the visible buttons of the interface group in a grid with a 17 px gap and 125 px step
    /// per column and 55 px per row, starting at y 25. With the designer width 580, rows is 563 %
    /// 142 = 137, so idx 1 gives row 0, col 1 and x 17; idx 2 gives x 34 + 125 = 159; idx 3 gives x
    /// 51 + 250 = 301. idx is counted before use, so the first button lands in column 1.
    /// </summary>
    private void InterfaceButtonRelocator()
    {
      DesignPWCiButton();
      int idx               = 0;
      int rows              = (_groupInterfaces.Size.Width - 17) % 142;
      foreach (Control c in _groupInterfaces.Controls)
      {
        Button b            = null;
        // Controls that are not buttons make the cast throw; the empty catch leaves b null so they
        // are skipped.
        try {
          b                 = (Button)c;
        } catch {}
        if ((b != null) && b.Visible)
        {
          idx++;
          int row           = idx / rows;
          int col           = idx % rows;
          b.Location        = new Point((17 * col) + (125 * (col - 1)), 25 + (row * 55));
        }
      }
    }

    private void ReDrawDiagramEvent(object sender, EventArgs e)
    {
      // Re-collecting first means the entry count checked below and the data sent to watchers
      // match what the diagram now shows.
      CollectDataset();
      // Once more than one entry exists the setup fields are locked; with zero or one entry they
      // stay editable.
      if (_currentDataset.Entries.Length > 1)
      {
          _ergoProperties.LockFields();
      }
      if (_watchersActive)
      {
          Module.SendDataToWatcher(_currentDataset);
      }
    }

    private void PropertiesResetEntriesEvent(object sender, EventArgs e)
    {
      // The collector's entries are cleared before re-collecting, so the dataset built next has
      // none of the old rows.
      _ErgoDataCollector.ResetEntries();
      CollectDataset();
      ReDrawDiagramEvent(sender, e);
      if (_watchersActive)
      {
          Module.SendDataToWatcher(_currentDataset);
      }
    }

    private void PropertiesEntrymodeChangedEvent(object sender, EventArgs e)
    {
      // An entry-mode change in the properties panel only needs its current settings copied into
      // the collector.
      SetPropertiesToDataCollector();
    }

    /// <summary>
    /// Copies the panel's display and power settings into the collector, re-collects and notifies
    /// watchers, then lets the collector rebuild its entry format. The whole update runs between
    /// SuspendLayout and ResumeLayout(true), so the layout is done once at the end.
    /// </summary>
    private void SetPropertiesToDataCollector()
    {
      SuspendLayout();
      _ErgoDataCollector.ShowSpiro        = _ergoProperties.ShowSpiro;
      _ErgoDataCollector.ShowBlutdruck    = _ergoProperties.ShowBlutdruck;
      // Borg takes priority: Borg alone gives BorgType 0, RPE alone also turns ShowBorg on but
      // with BorgType 1. If neither is set the scale is hidden and BorgType keeps its previous
      // value.
      if (_ergoProperties.ShowBorg)
      {
        _ErgoDataCollector.ShowBorg       = _ergoProperties.ShowBorg;
        _ErgoDataCollector.BorgType       = 0;
      }
      else if (_ergoProperties.ShowRPE)
      {
        _ErgoDataCollector.ShowBorg       = true;
        _ErgoDataCollector.BorgType       = 1;
      }
      else
      {
        _ErgoDataCollector.ShowBorg       = false;
      }
      _ErgoDataCollector.ShowLaktat       = _ergoProperties.ShowLaktat;
      _ErgoDataCollector.ShowEnergy       = _ergoProperties.ShowEnergy;
      _ErgoDataCollector.TimeIntervall    = _ergoProperties.TimeIntervall;
      _ErgoDataCollector.PowerAtStartup   = _ergoProperties.PowerAtStartup;
      _ErgoDataCollector.PowerProgression = _ergoProperties.PowerProgression;
      _ErgoDataCollector.PowerUnit        = _ergoProperties.PowerUnit;
      _ErgoDataCollector.ShowAsPulseTime  = _ergoProperties.ShowAsPulseTime;
      _ErgoDataCollector.StartWithZero    = _ergoProperties.StartWithZero;

      // Collecting before EntryFormatChanged means watchers get the dataset built from the
      // settings just applied.
      CollectDataset();
      if (_watchersActive)
      {
          Module.SendDataToWatcher(_currentDataset);
      }
      _ErgoDataCollector.EntryFormatChanged();
      ResumeLayout(true);
    }

    /// <summary>
    /// The properties panel builds a fresh dataset, which then goes to the collector's CollectData,
    /// so both controls contribute to the same object that ends up in _currentDataset.
    /// </summary>
    private void CollectDataset()
    {
      _currentDataset = _ergoProperties.CollectData();
      _ErgoDataCollector.CollectData(_currentDataset);
    }

    /// <summary>
    /// Pushes the dataset into both controls and always sends _currentDataset to the watchers,
    /// without checking _watchersActive. Every caller passes _currentDataset itself.
    /// </summary>
    private void FillDataset(StufentestDataset currentSet)
    {
      _ergoProperties.FillData(currentSet);
      _ErgoDataCollector.FillData(currentSet);
      Module.SendDataToWatcher(_currentDataset);
    }



    /// <summary>
    /// Rebuilds _currentDataset from the stored lists, pushes it into the controls and then calls
    /// the base. List types other than the three handled here are ignored. For null input the
    /// module starts empty: it re-initializes, fills with a blank dataset and clears the entries.
    /// </summary>
    public override bool FillData(List<EvmeVio.Application.Modules.ModuleDataSet> datasets)
    {
      _currentDataset = new StufentestDataset();

      // Kept off while the controls are filled; their events would otherwise send intermediate
      // states to watchers.
      _watchersActive = false;
      if (datasets != null)
      {
        bool entriesFilled = false;

        foreach (EvmeVio.Application.Modules.ModuleDataSet dataSet in datasets)
        {
          if (dataSet.DataType == typeof(ModuleDataEntries))
          {
            if (dataSet.DataSet != null && dataSet.DataSet != null && dataSet.DataSet.Count > 0)
            {
              // The entry array has the same length as the list. An element that is not a
              // ModuleDataEntries still gets a default EntryData, so indices stay aligned.
              EntryData[] data                    = new EntryData[dataSet.DataSet.Count];

              for (int i = 0; i < dataSet.DataSet.Count; i++)
              {
                ModuleDataEntries entry           = dataSet.DataSet[i] as ModuleDataEntries;

                // Set as soon as any non-empty entry list is read, so the diagram reset below only
                // happens when no entries came in at all.
                entriesFilled                     = true;
                EntryData ed                      = new EntryData();
                data[i]                           = ed;
                if (entry != null)
                {
                  ed.Blutdruck                    = entry.Blutdruck;
                  ed.BorgType                     = entry.BorgType;
                  ed.BorgValue                    = entry.BorgValue;
                  ed.Laktat                       = entry.Laktat;
                  ed.Number                       = entry.Number;
                  ed.Power                        = entry.Power;
                  ed.Puls                         = entry.Puls;
                  
                  // Prefers StepTime and falls back to the older Time field only when Time is
                  // positive and StepTime is not. For example, Time 3 with StepTime -1 gives 3.0,
                  // and StepTime 2.5 gives 2.5. CollectData writes Time -1, so saved data always
                  // takes StepTime.
                  ed.Time                         = entry.Time > 0 && entry.StepTime <= 0 ? (double)entry.Time : entry.StepTime;
                  
                  ed.VCO2                         = entry.VCO2;
                  ed.VO2                          = entry.VO2;
                  ed.FatPercent                   = entry.FatPercent;
                  ed.FatValue                     = entry.FatValue;
                  ed.CarbPercent                  = entry.CarbPercent;
                  ed.CarbValue                    = entry.CarbValue;
                  ed.Energy                       = entry.Energy;
                  ed.RQValue                      = entry.RQValue;
                }
              }

              _currentDataset.Entries             = data;
            }
          }
          else if (dataSet.DataType == typeof(ModuleData))
          {
            if (dataSet.DataSet != null && dataSet.DataSet != null && dataSet.DataSet.Count > 0)
            {
              ModuleData md                       = dataSet.DataSet[0] as ModuleData;

              // A TemplateID of -1 or less means no template, so the dataset's template is left
              // unchanged.
              if (md != null && md.TemplateID > -1)
              {
                _currentDataset.Template          = _ergoProperties.Template(md.TemplateID);
              }

              if (md != null)
              {
                _currentDataset.AnalysisType        = md.AnalysisType;
                _currentDataset.DeviceType          = md.DeviceType;
                _currentDataset.PowerAtStartup      = md.PowerAtStartup;
                _currentDataset.PowerIncrement      = md.PowerIncrement;
                _currentDataset.PowerUnit           = md.PowerUnit;
                _currentDataset.PWCType             = md.PWCType;
                _currentDataset.PWCi                = md.PWCi;
                if (md.PWCi)
                {
                  // When PWCi is on, the stored PWCType holds the PWCi target pulse; CollectData
                  // writes it back the same way.
                  _currentDataset.PWCiTargetPulse   = md.PWCType;
                }
                _currentDataset.ShowBlutdruck       = md.ShowBlutdruck;
                _currentDataset.ShowBorg            = md.ShowBorg;
                _currentDataset.BorgType            = md.BorgType;
                _currentDataset.ShowLaktat          = md.ShowLaktat;
                _currentDataset.ShowPWC             = md.ShowPWC;
                _currentDataset.ShowSpiro           = md.ShowSpiro;
                _currentDataset.ShowAsPulseTime     = md.ShowAsPulseTime;
                _currentDataset.Stufendauer         = md.Stufendauer;
                _currentDataset.ShowEnergy          = md.ShowEnergy;
                _currentDataset.StartWithZero       = md.StartWithZero;

                _currentDataset.MeasureDataSource   = (DataSource)md.MeasureDataSource;
                _currentDataset.IsCollapsed         = md.Collapsed;
                // This overrides the assignment above: the double field wins unless only the
                // integer one is positive. Stufendauer 3 with StufendauerDouble 0 gives 3.0;
                // StufendauerDouble 2.5 gives 2.5.
                _currentDataset.Stufendauer         = md.Stufendauer > 0 && md.StufendauerDouble <= 0 ? (double)md.Stufendauer : md.StufendauerDouble;

                _currentDataset.Trainlevel          = (PWCiConfiguratorParameterSet.Trainlevels)md.Trainlevel;
              }
            }
          }
          else if (dataSet.DataType == typeof(AerolutionWorkoutModuleData))
          {
            if (dataSet.DataSet != null && dataSet.DataSet != null && dataSet.DataSet.Count > 0)
            {
              // Only the first list element is read, and it is cast directly rather than with as.
              AerolutionWorkoutModuleData awmd        = (AerolutionWorkoutModuleData)dataSet.DataSet[0];
              _currentDataset.AerolutionWorkoutData   = new AerolutionWorkoutData
              {
                FatMax            = awmd.FatMax,
                HeartRateFatMax   = awmd.HeartRateFatMax,
                HeartRateRQ1      = awmd.HeartRateRQ1,
                LoadFatMax        = awmd.LoadFatMax,
                LoadRQ1           = awmd.LoadRQ1,
                ResultImage       = awmd.ResultImage,
                TB1LoadMax        = awmd.TB1LoadMax,
                TB1PulsMax        = awmd.TB1PulsMax,
                TB2LoadMax        = awmd.TB2LoadMax,
                TB2PulsMax        = awmd.TB2PulsMax,
                TB3LoadMax        = awmd.TB3LoadMax,
                TB3PulsMax        = awmd.TB3PulsMax,
                TBRegLoadMax      = awmd.TBRegLoadMax,
                TBRegPulsMax      = awmd.TBRegPulsMax,
                TBRegSet          = awmd.TBRegSet
              };
            }
          }
        }

        FillDataset(_currentDataset);

        // With no stored entries the diagram frame is reset, so rows from an earlier customer
        // don't stay visible.
        if (!entriesFilled)
        {
          _ErgoDataCollector._StufensetFrame.Reset();
        }
      }
      else
      {
        Initialize();
        FillDataset(_currentDataset);
        _ErgoDataCollector.ResetEntries();
      }
      // From here on, control events forward changes to watchers.
      _watchersActive = true;
      return base.FillData(datasets);
    }

    /// <summary>
    /// Collects the current state from the controls first, then writes it into whichever of the
    /// three handled list types are present; lists of other types are left untouched.
    /// </summary>
    public override bool CollectData(List<EvmeVio.Application.Modules.ModuleDataSet> datasets)
    {
      CollectDataset();

      if (datasets != null)
      {
        ModuleDataEntries entry;

        foreach (EvmeVio.Application.Modules.ModuleDataSet dataSet in datasets)
        {
          if (dataSet.DataType == typeof(ModuleDataEntries))
          {
            EvmeVio.Application.Modules.ModuleDataSet mds = dataSet;
            // The list is resized to the entry count before copying. For example, 2 list items and
            // 4 entries add 2 new items, while 5 list items and 3 entries remove items 3 and 4
            // with RemoveRange(3, 2).
            if (mds.DataSet.Count < _currentDataset.Entries.Length)
            {
              for (int i = mds.DataSet.Count; i < _currentDataset.Entries.Length; i++)
              {
                mds.DataSet.Add(new ModuleDataEntries());
              }
            }
            else if (mds.DataSet.Count > _currentDataset.Entries.Length)
            {
              mds.DataSet.RemoveRange(_currentDataset.Entries.Length, mds.DataSet.Count - _currentDataset.Entries.Length);
            }

            for (int i = 0; i < mds.DataSet.Count; i++)
            {
              entry                           = mds.DataSet[i] as ModuleDataEntries;
              EntryData ed                      = _currentDataset.Entries[i];
              if (entry != null)
              {
                entry.Blutdruck                 = ed.Blutdruck;
                entry.BorgType                  = ed.BorgType;
                entry.BorgValue                 = ed.BorgValue;
                entry.Laktat                    = ed.Laktat;
                entry.Number                    = ed.Number;
                entry.Power                     = ed.Power;
                entry.Puls                      = ed.Puls;
                // The time goes to StepTime and Time is set to -1, which makes FillData take
                // StepTime on the next load.
                entry.StepTime                  = ed.Time;
                entry.Time                      = -1;
                entry.VCO2                      = ed.VCO2;
                entry.VO2                       = ed.VO2;
                entry.FatPercent                = ed.FatPercent;
                entry.FatValue                  = ed.FatValue;
                entry.CarbPercent               = ed.CarbPercent;
                entry.CarbValue                 = ed.CarbValue;
                entry.Energy                    = ed.Energy;
                entry.RQValue                   = ed.RQValue;
              }
            }
          }
          else if (dataSet.DataType == typeof(ModuleData))
          {
            EvmeVio.Application.Modules.ModuleDataSet mds = dataSet;
            // An empty settings list gets one new ModuleData, since only element 0 is written.
            if (mds.DataSet.Count == 0)
            {
              mds.DataSet.Add(new ModuleData());
            }

            ModuleData md                         = mds.DataSet[0] as ModuleData;

            if (md != null)
            {
              md.TemplateID                       = _currentDataset.Template.TemplateID;

              md.AnalysisType                     = _currentDataset.AnalysisType;
              md.DeviceType                       = _currentDataset.DeviceType;
              md.PowerAtStartup                   = _currentDataset.PowerAtStartup;
              md.PowerIncrement                   = _currentDataset.PowerIncrement;
              md.PowerUnit                        = _currentDataset.PowerUnit;
              md.PWCType                          = _currentDataset.PWCType;
              md.ShowBlutdruck                    = _currentDataset.ShowBlutdruck;
              md.ShowBorg                         = _currentDataset.ShowBorg;
              md.BorgType                         = _currentDataset.BorgType;
              md.ShowLaktat                       = _currentDataset.ShowLaktat;
              md.ShowPWC                          = _currentDataset.ShowPWC;
              md.StartWithZero                    = _currentDataset.StartWithZero;
              md.ShowSpiro                        = _currentDataset.ShowSpiro;
              md.ShowAsPulseTime                  = _currentDataset.ShowAsPulseTime;
              md.StufendauerDouble                = _currentDataset.Stufendauer;
              md.ShowEnergy                       = _currentDataset.ShowEnergy;
              md.Collapsed                        = _currentDataset.IsCollapsed;
              md.MeasureDataSource                = (int)_currentDataset.MeasureDataSource;
              md.Trainlevel                       = (int)_currentDataset.Trainlevel;

              // PWCType was written above; with PWCi on it is overwritten with the target pulse,
              // matching how FillData reads it back.
              md.PWCi                             = _currentDataset.PWCi;
              if (_currentDataset.PWCi)
              {
                md.PWCType                        = _currentDataset.PWCiTargetPulse;
              }
            }
          }
          else if (dataSet.DataType == typeof(AerolutionWorkoutModuleData))
          {
            EvmeVio.Application.Modules.ModuleDataSet mds = dataSet;
            // Workout values are written only when the dataset has them; otherwise an existing
            // list stays as it is.
            if (_currentDataset.AerolutionWorkoutData != null)
            {
              if (mds.DataSet.Count == 0)
              {
                mds.DataSet.Add(new AerolutionWorkoutModuleData());
              }

              AerolutionWorkoutModuleData awmd  = (AerolutionWorkoutModuleData)mds.DataSet[0];
              awmd.FatMax                       = _currentDataset.AerolutionWorkoutData.FatMax;
              awmd.HeartRateFatMax              = _currentDataset.AerolutionWorkoutData.HeartRateFatMax;
              awmd.HeartRateRQ1                 = _currentDataset.AerolutionWorkoutData.HeartRateRQ1;
              awmd.ResultImage                  = _currentDataset.AerolutionWorkoutData.ResultImage;
              awmd.LoadFatMax                   = _currentDataset.AerolutionWorkoutData.LoadFatMax;
              awmd.LoadRQ1                      = _currentDataset.AerolutionWorkoutData.LoadRQ1;
              awmd.TB1LoadMax                   = _currentDataset.AerolutionWorkoutData.TB1LoadMax;
              awmd.TB1PulsMax                   = _currentDataset.AerolutionWorkoutData.TB1PulsMax;
              awmd.TB2LoadMax                   = _currentDataset.AerolutionWorkoutData.TB2LoadMax;
              awmd.TB2PulsMax                   = _currentDataset.AerolutionWorkoutData.TB2PulsMax;
              awmd.TB3LoadMax                   = _currentDataset.AerolutionWorkoutData.TB3LoadMax;
              awmd.TB3PulsMax                   = _currentDataset.AerolutionWorkoutData.TB3PulsMax;
              awmd.TBRegLoadMax                 = _currentDataset.AerolutionWorkoutData.TBRegLoadMax;
              awmd.TBRegPulsMax                 = _currentDataset.AerolutionWorkoutData.TBRegPulsMax;
              awmd.TBRegSet                     = _currentDataset.AerolutionWorkoutData.TBRegSet;
            }
          }
        }
      }
      return base.CollectData(datasets);
    }

    /// <summary>
    /// Clears the dataset and both controls, then pushes the panel's default settings into the
    /// collector. It also sets the simple mode from the laktat configuration and the pro button's
    /// visibility from the Aerolution interface. The buttons are laid out again last, because their
    /// visibility may have changed.
    /// </summary>
    public override bool Reset(string id, ModuleInfo info)
    {
      _currentDataset = new StufentestDataset();
      _ergoProperties.Reset();
      _ErgoDataCollector.Reset();
      SetPropertiesToDataCollector();

      if (EvmeVioApplication.Instance != null)
      {
        // The panel runs in simple mode whenever ContentConfiguration reports that laktat is not
        // available.
        _ergoProperties.SimpleMode = !ContentConfiguration.LaktateAvailable;

        if (EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("aerolution"))
        {
          IAerolution aerolution    = (IAerolution)EvmeVioApplication.Instance.Interfaces.GetInterface("aerolution");
          _buttonAerolutionProMode.Visible = aerolution.ProModeEnabled;
        }
      }
      InterfaceButtonRelocator();
      return base.Reset(id, info);
    }

    private void ErgoDataCollectorResize(object sender, EventArgs e)
    {
      OnHeightChanged();
    }

    private void OnHeightChanged()
    {
      // Keeps a 10 px margin below the collector; with the designer values (top 474, height 101)
      // the control becomes 585 high.
      Height = _ErgoDataCollector.Bottom + 10;
    }

    /// <remarks>Handles the Enter-Event of the ErgoProperties/ErgoDataCollector</remarks>
    private void ErgoPropertiesEnter(object sender, EventArgs e)
    {
      OnGotFocus(e);
    }

    public override bool FocusFirstElement()
    {
      // The properties panel is focused before the base method runs.
      _ergoProperties.Focus();
      return base.FocusFirstElement();
    }

    /// <remarks>Handles the Leave-Event of the ErgoProperties/ErgoDataCollector</remarks>
    private void ErgoPropertiesLeave(object sender, EventArgs e)
    {
      OnLostFocus(e);
    }

    /// <summary>
    /// Saves the panel's current settings as a named template. A null template or an empty name
    /// cancels. If a template with that name exists, it is replaced only after the user answers
    /// Yes; otherwise it is added. In both saving cases the panel's template properties are
    /// refreshed.
    /// </summary>
    private void ErgoPropertiesSaveTemplateRequestet(object sender, EventArgs e)
    {
      PropertiesTemplate template   = _ergoProperties.CreateTemplateFromCurrentProperties();
      if (template != null)
      {
        string name                 = EvmeVioUI.Instance.ShowQuery(this, GlobalizationManager.Instance.GetUIString(GetType(), "nameVorlage"), string.Empty);
        if (!string.IsNullOrEmpty(name))
        {
          template.Name             = name;
          if (Module.PropertiesTemplateManager.TemplateExists(template))
          {
            if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetUIString(GetType(), "existVorlage") + name + GlobalizationManager.Instance.GetUIString(GetType(), "overwriteVorlage")) == DialogResult.Yes)
            {
              Module.PropertiesTemplateManager.ReplaceTemplate(template);
              _ergoProperties.RefreshTemplateProperties(template);
            }
          }
          else
          {
            Module.PropertiesTemplateManager.AddTemplate(template);
            _ergoProperties.RefreshTemplateProperties(template);
          }
        }
      }
    }

    /// <summary>
    /// Only acts after StartAerolutionMeasurement has armed _overrideFocus; the flag is cleared
    /// before anything else, so the help is shown at most once per arming. It shows the full or the
    /// teaser help depending on whether the device is active.
    /// </summary>
    protected override void InternalControlFocused(Control c)
    {
      if (!_overrideFocus)
      {
        return;
      }
      _overrideFocus              = false;
      if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("aerolution"))
      {
        return;
      }
      IAerolution aero            = (IAerolution)EvmeVioApplication.Instance.Interfaces.GetInterface("aerolution");
      EvmeVioUI.Instance.CheckUpController.ShowHelpId(aero.AerolutionIsActive ? "Aerolution" : "Aerolution_Teaser", _groupInterfaces);
    }

    private void ButtonAerolutionEasyModeClick(object sender, EventArgs e)
    {
      StartAerolutionMeasurement(true, (Control)sender);
    }

    /// <summary>
    /// Returns true when the questionnaire module is absent, not in use or has no points service.
    /// Otherwise it returns true only when the points service returns exactly 8; any other value
    /// leads to a confirmation question in StartAerolutionMeasurement.
    /// </summary>
    private bool CheckQuestionPoints()
    {
      IModule module              = ((IModuleAccess)EvmeVioApplication.Instance.Modules).GetActiveModule("AerolutionFragebogen");
      if (module == null)
      {
        return true;
      }

      if (!module.InUse)
      {
        return true;
      }

      if (!ModuleBroker.Instance.ServiceAvailable("AerolutionFragebogen.points"))
      {
        return true;
      }

      return ((GetAerolutionAnamnesisPointsDelegate)ModuleBroker.Instance.GetModuleService("AerolutionFragebogen.points")).Invoke() == 8;
    }

    private void ButtonAerolutionProModeClick(object sender, EventArgs e)
    {
      StartAerolutionMeasurement(false, (Control)sender);
    }

    /// <summary>
    /// Runs the checks in order: interface present, device active, license fits the mode, body data
    /// present, questionnaire points or user consent. Only then does it lock the panel and start
    /// the measurement; each failed check returns without locking.
    /// </summary>
    private void StartAerolutionMeasurement(bool easyMode, Control sender)
    {
      IAerolution aerolution      = (IAerolution)EvmeVioApplication.Instance.Interfaces.GetInterface("aerolution");
      // The help is shown before any check, so even an unlicensed or missing device shows the
      // teaser help.
      EvmeVioUI.Instance.CheckUpController.ShowHelpId(aerolution == null || !aerolution.AerolutionIsActive ? "Aerolution_Teaser" : "Aerolution", sender);
      if (aerolution == null)
      {
        return;
      }

      // not a licensed device
      if (!aerolution.AerolutionIsActive)
      {
        return;
      }

      // version does not match
      if (!CheckVersion(easyMode))
      {
        return;
      }

      double size                 = KoerperdatenServiceTools.GetSizeFromService();
      double weight               = KoerperdatenServiceTools.GetWeightFromService();

      // -1 for either value means the body data is missing; the user is warned and nothing is
      // locked.
      if (size == -1d || weight == -1d)
      {
        EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetUIString(GetType(), "missingValuesForAerolution"), GlobalizationManager.Instance.GetUIString(GetType(), "missingValuesForAerolutionDetails"), true);
        return;
      }

      // Set before the question dialog, so focus returning to the module afterwards triggers the
      // help in InternalControlFocused.
      _overrideFocus              = true;

      if (!CheckQuestionPoints())
      {
        if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetUIString(typeof(ModuleUI), "missingConditionsForAerolution")) == DialogResult.No)
        {
          return;
        }
      }

      // The panel stays locked while the measurement runs. Here it is unlocked again only when
      // starting throws, or when the easy-mode queries are cancelled.
      _ergoProperties.LockForAerolution();

      try
      {
        // Easy mode collapses the properties panel; pro mode expands it.
        _ergoProperties.Collapsed = easyMode;
        if (easyMode)
        {
          StartAerolutionEasyMeasurement(aerolution, size, weight);
        }
        else
        {
          StartAerolutionProMeasurement(aerolution, size, weight);
        }
      }
      catch (Exception exception)
      {
        _ergoProperties.UnlockForAerolution();
        EvmeVioUI.Instance.ShowWarning(this, exception.Message, exception.ToString(), true); 
      }
    }

    private bool CheckVersion(bool easyMode)
    {
      EvmeVio.Application.DataObjects.LicenseData currentLicense = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
      // Easy mode is allowed for product identifiers "pt" and "reha", pro mode only for "reha".
      // Any other case shows the wrong-version message and returns false.
      if ((currentLicense.ProductIdentifier == "pt" || currentLicense.ProductIdentifier == "reha") & easyMode)
      {
        return true;
      }
      if (currentLicense.ProductIdentifier == "reha" && !easyMode)
      {
        return true;
      }
      EvmeVioUI.Instance.ShowConfirm(this, GlobalizationManager.Instance.GetUIString(typeof(ModuleUI), "aerolutionWrongVersion"));
      return false;
    }

    private void StartAerolutionProMeasurement(IAerolution aerolution, double size, double weight)
    {
      // Passes the ergometer type, start power, power progression, power unit and time interval
      // from the panel, converted to Aerolution values where needed, plus the measurement duration
      // reported by the interface.
      aerolution.AerolutionMeasurement(this, EvmeVioApplication.Instance.UserManager.GetCurrentUser(), ModuleBroker.Instance.CurrentCustomer, size, weight,
        AerolutionConverter.EvmeVioToAerolutionErgometerType(_ergoProperties.DeviceType), _ergoProperties.PowerAtStartup, _ergoProperties.PowerProgression,
        AerolutionConverter.EvmeVioToAerolutionPowerUnit(_ergoProperties.PowerUnit), _ergoProperties.TimeIntervall, aerolution.GetAerolutionMeasurementDuration());
    }

    private void StartAerolutionEasyMeasurement(IAerolution aerolution, double size, double weight)
    {
      // Asks the user for discipline and then challenge level. Cancelling either one returns
      // NotSet, which unlocks the panel and starts nothing.
      AerolutionDiscipline discipline   = aerolution.QueryDiscipline(this);
      if (discipline == AerolutionDiscipline.NotSet)
      {
        _ergoProperties.UnlockForAerolution();
        return;
      }
      AerolutionChallengeLevel level    = aerolution.QueryChallengeLevel(this);
      if (level == AerolutionChallengeLevel.NotSet)
      {
        _ergoProperties.UnlockForAerolution();
        return;
      }
      aerolution.AerolutionEasyMeasurement(this, EvmeVioApplication.Instance.UserManager.GetCurrentUser(), ModuleBroker.Instance.CurrentCustomer, size, weight, discipline, level);
    }

    /// <summary>
    /// Turns _currentResult into a new dataset with spiro and energy shown and the other columns
    /// hidden, fills the controls and passes derived values on to other modules. It then deletes
    /// the result's temporary files and shows the summary. When called off the UI thread it
    /// re-enters through InvokeSafe, because it changes controls.
    /// </summary>
    public void FinishAerolution()
    {
      if (InvokeRequired)
      {
        this.InvokeSafe(FinishAerolution);
        return;
      }
      // Without a stored result nothing changes.
      if (_currentResult != null)
      {
        _currentDataset                         = new StufentestDataset();

        _ergoProperties.Reset();
        _ErgoDataCollector.Reset();
        
        _currentDataset.DeviceType              = AerolutionConverter.AerolutionToEvmeVioErgometerType((AerolutionDiscipline)_currentResult.MeasureData.DeviceType);
        _currentDataset.PowerAtStartup          = _currentResult.MeasureData.TestInitialLoad;
        // The step duration comes in seconds and is stored in minutes: 180 gives 3.0.
        _currentDataset.Stufendauer             = (double)_currentResult.MeasureData.SestStepDuration / 60d;
        _currentDataset.PowerIncrement          = _currentResult.MeasureData.TestLoadStep;
        _currentDataset.ShowSpiro               = true;
        _currentDataset.StartWithZero           = true;

        // Device type 0 selects power unit 2; every other device type selects 0.
        _currentDataset.PowerUnit               = _currentResult.MeasureData.DeviceType == 0 ? 2 : 0;
        _currentDataset.ShowAsPulseTime         = true;
        _currentDataset.ShowPWC                 = false;
        _currentDataset.ShowBlutdruck           = false;
        _currentDataset.ShowLaktat              = false;
        _currentDataset.PWCi                    = false;
        _currentDataset.ShowEnergy              = true;
        _currentDataset.StartWithZero           = true;

        _currentDataset.Entries                 = new EntryData[_currentResult.MeasureData.TestStepList.Count];

        _currentDataset.AerolutionWorkoutData   = new AerolutionWorkoutData();

        _currentDataset.AerolutionWorkoutData.LoadFatMax        = _currentResult.MeasureData.LoadFatMax;
        _currentDataset.AerolutionWorkoutData.HeartRateFatMax   = _currentResult.MeasureData.HeartRateFatMax;
        _currentDataset.AerolutionWorkoutData.FatMax            = _currentResult.MeasureData.FatFatMax;
        
        _currentDataset.AerolutionWorkoutData.HeartRateRQ1      = _currentResult.MeasureData.HeartRateRQ1;
        _currentDataset.AerolutionWorkoutData.LoadRQ1           = _currentResult.MeasureData.LoadRQ1;

        _currentDataset.AerolutionWorkoutData.TBRegSet          = _currentResult.MeasureData.TbRegSet;

        _currentDataset.AerolutionWorkoutData.TBRegLoadMax      = _currentResult.MeasureData.TbRegLoadMax;
        _currentDataset.AerolutionWorkoutData.TBRegPulsMax      = Math.Round(_currentResult.MeasureData.TbRegPulsMax);
        _currentDataset.AerolutionWorkoutData.TB1LoadMax        = _currentResult.MeasureData.Tb1LoadMax;
        _currentDataset.AerolutionWorkoutData.TB1PulsMax        = Math.Round(_currentResult.MeasureData.Tb1PulsMax);
        _currentDataset.AerolutionWorkoutData.TB2LoadMax        = _currentResult.MeasureData.Tb2LoadMax;
        _currentDataset.AerolutionWorkoutData.TB2PulsMax        = Math.Round(_currentResult.MeasureData.Tb2PulsMax);

        // The data source is 3 for Pro mode, 4 for Rest mode and 2 for any other mode.
        _currentDataset.MeasureDataSource                       = (DataSource)(_currentResult.AerolutionMode == AerolutionMode.Pro ? 3 : (_currentResult.AerolutionMode == AerolutionMode.Rest ? 4 : 2));

        // Entry times are cumulative minutes rounded to one decimal. Step durations of 180, 190
        // and 120 s give 3.0, 6.2 and 8.2.
        double dTime                            = 0;
        for (int i = 0; i < _currentDataset.Entries.Length; i++)
        {
          dTime                                += _currentResult.MeasureData.TestStepList[i].StepDuration;
          EntryData ed                          = new EntryData(_currentResult.MeasureData.TestStepList[i]);
          ed.Time                               = Math.Round(dTime / 60d, 1);
          _currentDataset.Entries[i]            = ed;
        }

        // store image
        if (File.Exists(_currentResult.PNGFile))
        {
          try
          {
            _currentDataset.AerolutionWorkoutData.ResultImage = new Bitmap(ImageTools.CopyImage(Image.FromFile(_currentResult.PNGFile)));
          }
          catch (Exception)
          {
            _currentDataset.AerolutionWorkoutData.ResultImage = null;
          }
        }

        IAerolution aerolution                  = (IAerolution)EvmeVioApplication.Instance.Interfaces.GetInterface("aerolution");
        // The PDF is added as a document only when the interface's ProcessDocuments setting is on.
        if (aerolution != null && aerolution.ProcessDocuments)
        {
          EvmeVioUI.Instance.CheckUpController.AddDocument(_currentResult.PDFFile, DocumentType.PDF);
        }
        
        // The controls are filled before the base metabolic rate and rest pulse are sent on.
        FillDataset(_currentDataset);

        if (aerolution != null)
        {
          if (aerolution.ProcessMetabolicRate)
          {
            MetabolicData md                    = AerolutionHelper.CalculateBaseMetabolicRate(_currentResult);
            if (md != null)
            {
                Module.SendGrundumsatz("aerolution", md);
            }
          }
          if (aerolution.ProcessRestPulse)
          {
            double rp                           = AerolutionHelper.GetRestPulse(_currentResult);
            // -1 means no rest pulse could be taken from the result, so nothing is sent.
            if (rp > -1d)
            {
                Module.SendRestPulse("aerolution", rp);
            }
          }
        }
        // Temporary data is deleted only after the PNG has been read and the PDF has been passed
        // to AddDocument.
        _currentResult.DeleteTempData();

        EvmeVioUI.Instance.CheckUpController.ShowSummary();

        Module.SendDataToWatcher(_currentDataset);
      }
    }

    /// <summary>
    /// The train-level check runs before the configuration check. Without an active user
    /// configuration nothing else happens; otherwise the external configurator's result is handed
    /// to the properties panel.
    /// </summary>
    private void ButtonPWCiConfigClick(object sender, EventArgs e)
    {
      _ergoProperties.CheckIfTrainlevelIsSelected();
      if (PWCiInterface.UserConfiguration == null || !PWCiInterface.UserConfiguration.IsActive)
      {
        return;
      }
      PWCiConfigurationFromConfigurator pwciConfig = PWCiController.ConfigureAndCallExternalPWCiConfiguration(PWCiConfigurationParameters());
      ConfigureExternalPWCi(pwciConfig);
    }

    private void ConfigureExternalPWCi(PWCiConfigurationFromConfigurator pwciConfig)
    {
      _ergoProperties.ProcessPWCiConfig(pwciConfig);
    }

    /// <summary>
    /// Returns -1 when the "Ruhepuls.default" service is missing; PWCiConfigurationParameters then
    /// passes -1 as NeutralHeartRate.
    /// </summary>
    private static double GetNeutralHeartRate()
    {
      if (ModuleBroker.Instance.ServiceAvailable("Ruhepuls.default"))
      {
        return ((GetRuhepulsDelegate)ModuleBroker.Instance.GetModuleService("Ruhepuls.default")).Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
      }
      return -1;
    }

    /// <summary>
    /// Weight and size come from the persistent Koerperdaten service, with -1 for missing values.
    /// The size is truncated to whole centimetres, so 178.6 becomes 178.
    /// </summary>
    private PWCiConfiguratorParameterSet PWCiConfigurationParameters()
    {
      return new PWCiConfiguratorParameterSet
      {
        Age               = ModuleBroker.Instance.CurrentCustomer.GetAge(),
        Gender            = (Enums.GenderType)ModuleBroker.Instance.CurrentCustomer.Gender,
        Weight            = GetWeightFromService(),
        sizeCm            = (int)GetSizeFromService(),
        Trainlevel        = _ergoProperties.Trainlevel,
        NeutralHeartRate  = (int)GetNeutralHeartRate()
      };
    }

    /// <summary>
    /// Starts at -1 and keeps it when the service is missing or is not a
    /// KoerperdatenPersistentService.
    /// </summary>
    private static double GetSizeFromService()
    {
      double size       = -1;
      if (ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
      {
          KoerperdatenPersistentService getSize = ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent") as KoerperdatenPersistentService;
          if (getSize != null)
          {
              size      = getSize.Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId).Height;
          }
      }
      return size;
    }

    /// <summary>
    /// Same lookup as GetSizeFromService but returns Weight, with -1 as the missing value.
    /// </summary>
    private static double GetWeightFromService()
    {
      double weight     = -1;

      if (ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
      {
          KoerperdatenPersistentService getWeight = ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent") as KoerperdatenPersistentService;
          if (getWeight != null)
          {
              weight    = getWeight.Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId).Weight;
          }
      }
      
      return weight;
    }

    /// <summary>
    /// Keeps the collector 10 px below the panel: designer values 112 + 352 + 10 give 474, its
    /// designer top. Moving it raises LocationChanged, which resizes this control through
    /// OnHeightChanged.
    /// </summary>
    private void _ergoProperties_HeightChanged(object sender, EventArgs e)
    {
      _ErgoDataCollector.Top                = _ergoProperties.Bottom + 10;
    }

    private void _ErgoDataCollector_LocationChanged(object sender, EventArgs e)
    {
      OnHeightChanged();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // components stays null unless something assigns it, so the null-conditional call avoids
        // an exception.
        components?.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer-Code
    /// <summary>
    /// Designer-created child controls; Reset and InterfaceButtonRelocator change the visibility
    /// and position of the buttons at runtime.
    /// </summary>
    private IContainer components = null;
    private EvmeVio.Modules.Endurance.Stufentest.Controls.DataCollector _ErgoDataCollector;
    private EvmeVio.Modules.Endurance.Stufentest.Controls.Properties _ergoProperties;
    private Button _buttonAerolutionMode;
    private Button _buttonAerolutionProMode;
    private GUI.Controls.Common.FilledGroupBox _groupInterfaces;
    private Button _buttonPWCiConfig;

    /// <summary>
    /// Creates the controls and wires their events: the panel's height change moves the collector,
    /// the collector's move or resize adapts this control's height, and Enter and Leave of both are
    /// forwarded as focus changes. The pro button starts hidden until Reset checks the interface.
    /// Each SetChildIndex(…, 0) call moves its control to the front, so the interface group ends up
    /// frontmost.
    /// </summary>
    private void InitializeComponent()
    {
      _groupInterfaces      = new GUI.Controls.Common.FilledGroupBox();
      _ErgoDataCollector    = new EvmeVio.Modules.Endurance.Stufentest.Controls.DataCollector();
      _ergoProperties       = new EvmeVio.Modules.Endurance.Stufentest.Controls.Properties();
      _buttonAerolutionMode = new Button();
      _buttonAerolutionProMode = new Button();
      _buttonPWCiConfig     = new Button();
      _groupInterfaces.SuspendLayout();
      SuspendLayout();
      
      _groupInterfaces.Anchor           = AnchorStyles.Top;
      _groupInterfaces.Collapsible      = false;
      _groupInterfaces.Controls.Add(_buttonAerolutionMode);
      _groupInterfaces.Controls.Add(_buttonAerolutionProMode);
      _groupInterfaces.Controls.Add(_buttonPWCiConfig);
      _groupInterfaces.FillWidth        = -1;
      _groupInterfaces.Font             = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      _groupInterfaces.GroupBackColor   = Color.White;
      _groupInterfaces.GroupBackColorLight = Color.White;
      _groupInterfaces.GroupBorderColor = Color.FromArgb(169, 179, 189);
      _groupInterfaces.IsCollapsed      = false;
      _groupInterfaces.Location         = new Point(24, 31);
      _groupInterfaces.Name             = "_groupInterfaces";
      _groupInterfaces.NotCollapsedHeight = 0;
      _groupInterfaces.Size             = new Size(580, 79);
      _groupInterfaces.TabIndex         = 24;
      _groupInterfaces.TabStop          = false;
      _groupInterfaces.Text             = "Schnittstellen";
      // 
      // _ErgoDataCollector
      // 
      _ErgoDataCollector.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom))));
      _ErgoDataCollector.Location = new Point(-1, 474);
      _ErgoDataCollector.Name = "_ErgoDataCollector";
      _ErgoDataCollector.PowerUnit = -1;
      _ErgoDataCollector.Size = new Size(612, 101);
      _ErgoDataCollector.TabIndex = 14;

      _ErgoDataCollector.LocationChanged += _ErgoDataCollector_LocationChanged;
      _ErgoDataCollector.Enter += ErgoPropertiesEnter;
      _ErgoDataCollector.Leave += ErgoPropertiesLeave;
      _ErgoDataCollector.Resize += ErgoDataCollectorResize;

      // 
      // _ergoProperties
      // 
      _ergoProperties.Anchor = AnchorStyles.Top;
      _ergoProperties.Collapsed = true;
      _ergoProperties.DeviceType = -1;
      _ergoProperties.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      _ergoProperties.Location = new Point(-26, 112);
      _ergoProperties.MinimumSize = new Size(691, 0);
      _ergoProperties.Name = "_ergoProperties";
      _ergoProperties.PowerAtStartup = -1;
      _ergoProperties.PowerProgression = -1;
      _ergoProperties.PowerUnit = 0;
      _ergoProperties.PWCi = false;
      _ergoProperties.PWCType = 170;
      _ergoProperties.ShowAsPulseTime = false;
      _ergoProperties.ShowBlutdruck = false;
      _ergoProperties.ShowBorg = false;
      _ergoProperties.ShowEnergy = false;
      _ergoProperties.ShowLaktat = false;
      _ergoProperties.ShowRPE = false;
      _ergoProperties.ShowSpiro = false;
      _ergoProperties.Size = new Size(691, 352);
      _ergoProperties.StartWithZero = false;
      _ergoProperties.TabIndex = 1;
      _ergoProperties.TimeIntervall = 3;
      _ergoProperties.Trainlevel = (PWCiConfiguratorParameterSet.Trainlevels)(-1);
      _ergoProperties.SaveTemplateRequestet += ErgoPropertiesSaveTemplateRequestet;
      _ergoProperties.HeightChanged += _ergoProperties_HeightChanged;

      _ergoProperties.Enter += ErgoPropertiesEnter;
      _ergoProperties.Leave += ErgoPropertiesLeave;

      //
      // _buttonAerolutionMode
      //
      _buttonAerolutionMode.Anchor                        = AnchorStyles.Top;
      _buttonAerolutionMode.BackgroundImage               = Properties.Resources.aerolution_Logo103;
      _buttonAerolutionMode.BackgroundImageLayout         = ImageLayout.Center;
      _buttonAerolutionMode.Font                          = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      _buttonAerolutionMode.Location                      = new Point(21, 25);
      _buttonAerolutionMode.Name                          = "_buttonAerolutionMode";
      _buttonAerolutionMode.Size                          = new Size(120, 45);
      _buttonAerolutionMode.TabIndex                      = 22;
      _buttonAerolutionMode.TextImageRelation             = TextImageRelation.ImageBeforeText;
      _buttonAerolutionMode.UseVisualStyleBackColor       = true;
      _buttonAerolutionMode.Click                         += ButtonAerolutionEasyModeClick;

      //
      // buttonAerolutionProMode
      //
      _buttonAerolutionProMode.Anchor                     = AnchorStyles.Top;
      _buttonAerolutionProMode.BackgroundImage            = Properties.Resources.aerolution_LogoPro_103;
      _buttonAerolutionProMode.BackgroundImageLayout      = ImageLayout.Center;
      _buttonAerolutionProMode.Font                       = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      _buttonAerolutionProMode.Location                   = new Point(162, 25);
      _buttonAerolutionProMode.Name                       = "_buttonAerolutionProMode";
      _buttonAerolutionProMode.Size                       = new Size(120, 45);
      _buttonAerolutionProMode.TabIndex                   = 23;
      _buttonAerolutionProMode.TextImageRelation          = TextImageRelation.ImageBeforeText;
      _buttonAerolutionProMode.UseVisualStyleBackColor    = true;
      _buttonAerolutionProMode.Visible                    = false;
      _buttonAerolutionProMode.Click                      += ButtonAerolutionProModeClick;

      //
      // buttonPWCiConfig
      //
      _buttonPWCiConfig.Anchor                            = AnchorStyles.Top;
      _buttonPWCiConfig.BackColor                         = Color.White;
      _buttonPWCiConfig.BackgroundImage                   = Properties.Resources.pwci;
      _buttonPWCiConfig.BackgroundImageLayout             = ImageLayout.Center;
      _buttonPWCiConfig.Font                              = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      _buttonPWCiConfig.Location                          = new Point(304, 25);
      _buttonPWCiConfig.Name                              = "_buttonPWCiConfig";
      _buttonPWCiConfig.Size                              = new Size(120, 45);
      _buttonPWCiConfig.TabIndex                          = 24;
      _buttonPWCiConfig.Text                              = "individuell";
      _buttonPWCiConfig.TextAlign                         = ContentAlignment.MiddleRight;
      _buttonPWCiConfig.TextImageRelation                 = TextImageRelation.TextBeforeImage;
      _buttonPWCiConfig.UseVisualStyleBackColor           = false;
      _buttonPWCiConfig.Click                             += ButtonPWCiConfigClick;
      // 
      // ModuleUI
      // 
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(_groupInterfaces);
      Controls.Add(_ErgoDataCollector);
      Controls.Add(_ergoProperties);
      Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Name = "ModuleUI";
      Size = new Size(638, 580);
      Controls.SetChildIndex(_ergoProperties, 0);
      Controls.SetChildIndex(_ErgoDataCollector, 0);
      Controls.SetChildIndex(_groupInterfaces, 0);
      _groupInterfaces.ResumeLayout(false);
      ResumeLayout(false);
    }
    #endregion
  }
}
