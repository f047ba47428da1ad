/*
 * Shows a clickable body image for movement-screen results, tinting each tested region on the left
 * and right by a score, and lets the user override a region's score by clicking it. ValueReceived
 * merges incoming results into the shared ModuleData _md, skipping every region whose keep-manual
 * flag is set, and then calls RefreshBodyView. RefreshBodyView starts a static BackgroundWorker
 * whose DoWork handler marshals onto the UI thread, builds the image with CreateBodyview and
 * passes it to BodyViewRendererComplete for display. Mouse positions are scaled to image pixels
 * and looked up in a gender-specific zone map, whose red or green channel identifies the region.
 * CollectData and FillData move _md in and out of the module's datasets, and the unlock button
 * clears the keep-manual flags so later results overwrite manual scores again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Application;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;




namespace EvmeVio.Modules.FunctionalMovementScreen.FMSBodyViewHandler
{
    public partial class ModuleUI : ModuleUIBase
    {
        int _activeMapGender;
        /// <summary>
        /// Loaded by GetActiveZoneMap on first use and not cleared afterwards, so the customer
        /// gender seen at that moment decides hit testing for the rest of this control's life.
        /// </summary>
        Bitmap _activeMap = null;

        readonly Module _module = null;

        /// <summary>
        /// Static, so every ModuleUI instance shares this one worker and its busy state; Initialize
        /// adds the instance's DoWork and completion handlers to it on each construction.
        /// </summary>
        private static System.ComponentModel.BackgroundWorker _refreshBodyViewWorker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Set by RefreshBodyView when a render is requested while the worker is busy; the DoWork
        /// loop clears it and renders again while it is set.
        /// </summary>
        private static bool _reDoRefresh = false;
        /// <summary>
        /// Cleared at the start and set again at the end of Reset, CollectData and FillData.
        /// </summary>
        private bool _startWorkers = true;

        /// <summary>
        /// Holds the current score of each region and its keep-manual flag; ModuleData is a
        /// reference type, so CollectData stores this same object in the dataset and later edits
        /// show up there.
        /// </summary>
        ModuleData _md = new ModuleData();
        /// <summary>
        /// Collects the tinted overlays that CreateBodyview merges; FillPreview replaces it with a
        /// fresh instance before rendering a loaded record.
        /// </summary>
        BodyViewData _bodyViewData = new BodyViewData();

        /// <summary>
        /// Total of the combined scores, set by ValueReceived only when exactly seven results
        /// arrive, then passed on by ProcessData.
        /// </summary>
        int Sum;
        /// <summary>
        /// Reset to -1 by ClearVars.
        /// </summary>
        int sum = -1;
        private ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Last mouse position in control coordinates; starting at (-1, -1) means the first real
        /// move is never treated as a repeat.
        /// </summary>
        private Point _lastPosition = new Point(-1, -1);

        /// <summary>
        /// Leaves _module null.
        /// </summary>
        public ModuleUI()
        {
			InitializeComponent();

			this.Initialize();
        }

        /// <summary>
        /// Stores the module before Initialize runs.
        /// </summary>
        public ModuleUI(Module module)
        {
			InitializeComponent();

            _module = module;

			this.Initialize();
        }
        /// <summary>
        /// Selects whether a helper reads the Left or the Right value of an FMSResult.
        /// </summary>
        private enum Side
        {
            Left,
            Right,
        }
        /// <summary>
        /// The tooltip is set only when the application instance exists, while button text and
        /// worker handlers are always set up.
        /// </summary>
        private void Initialize()
        {
            if (EvmeVioApplication.Instance != null)
            {
                BodyViewData bodyViewData = new BodyViewData();
                _toolTip.SetToolTip(_pbBodyView, "Zone auswählen");
            }
            _buttonRevokeManualValues.Text = Localization.Application.FMSBodyViewHandler_unlockButton;
            _refreshBodyViewWorker.DoWork += new DoWorkEventHandler(RefreshBodyViewAsync);
            _refreshBodyViewWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BodyViewRendererComplete);

        }

        /// <summary>
        /// Completion handler for the shared worker. If the worker set no Image as its result, as
        /// when DoWork returned early, the picture box keeps its previous image.
        /// </summary>
        private void BodyViewRendererComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion can arrive off the UI thread, so the call is re-run through Invoke before
            // the picture box is touched.
            if (InvokeRequired)
            {
                Invoke(new Action<object, RunWorkerCompletedEventArgs>(BodyViewRendererComplete), new Object[] { sender, e });
                return;
            }
            if (e.Result is Image)
            {
                _pbBodyView.Image = e.Result as Image;
            }
        }

        private void ModuleUI_Enter(object sender, EventArgs e)
        {
            OnGotFocus(new EventArgs());
        }
        /// <summary>
        /// Renders the initial body view only when the application instance exists, and does so
        /// before base.OnLoad runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null)
            {
                BodyViewData bodyViewData = new BodyViewData();
                RefreshBodyView();
            }
            base.OnLoad(e);
        }
        /// <summary>
        /// Copies each test's per-side score into the matching region fields of _md, keyed by test
        /// name. Some regions share a test: both Iliopsoas fields read the straight leg raise
        /// result, both push-up fields read the Left value of the push-up result, and deep squat B
        /// reads the deep squat Left value on both sides. Results missing from the dictionary leave
        /// their fields unchanged.
        /// </summary>
        internal void ValueReceived(Dictionary<string, FMSResult> moduleResults)
        {
            MergeModuleResult(ref _md.FMSDeepsquatBColorLeft, moduleResults, "FMSDeepSquat", Side.Left, _md.FMSDeepsquatBKeepManualValueLeft);
            MergeModuleResult(ref _md.FMSDeepsquatBColorRight, moduleResults, "FMSDeepSquat", Side.Left, _md.FMSDeepsquatBKeepManualValueRight);
            Side worstsidel;
            // Deep squat A left takes the lower valid score of hurdle step left and deep squat
            // left. For example, with hurdle 2 and squat 1 the squat is chosen and worstsidel
            // tells MergeModuleResult to read its Left value.
            MergeModuleResult(ref _md.FMSDeepsquatAColorLeft, moduleResults, GetWorstValueDescriptor(moduleResults, "FMSHurdleStep", Side.Left, "FMSDeepSquat", Side.Left, out worstsidel), worstsidel, _md.FMSDeepsquatAKeepManualValueLeft);
            Side worstsider;
            // The right side compares hurdle step right with deep squat left.
            MergeModuleResult(ref _md.FMSDeepsquatAColorRight, moduleResults, GetWorstValueDescriptor(moduleResults, "FMSHurdleStep", Side.Right, "FMSDeepSquat", Side.Left, out worstsider), worstsider, _md.FMSDeepsquatAKeepManualValueRight);
            MergeModuleResult(ref _md.FMSInlineLungeColorLeft, moduleResults, "FMSInLineLunge", Side.Left, _md.FMSInlineLungeKeepManualValueLeft);
            MergeModuleResult(ref _md.FMSInlineLungeColorRight, moduleResults, "FMSInLineLunge", Side.Right, _md.FMSInlineLungeKeepManualValueRight);
            MergeModuleResult(ref _md.FMSShoulderMobColorLeft, moduleResults, "FMSShoulderMobility", Side.Left, _md.FMSShoulderMobKeepManualValueLeft);
            MergeModuleResult(ref _md.FMSShoulderMobColorRight, moduleResults, "FMSShoulderMobility", Side.Right, _md.FMSShoulderMobKeepManualValueRight);
            MergeModuleResult(ref _md.FFMSASLRColorLeft, moduleResults, "FMSActiveStraightLegRaise", Side.Left, _md.FFMSASLRKeepManualValueLeft);
            MergeModuleResult(ref _md.FFMSASLRColorRight, moduleResults, "FMSActiveStraightLegRaise", Side.Right, _md.FFMSASLRKeepManualValueRight);
            MergeModuleResult(ref _md.FMSIliopsoasColorLeft, moduleResults, "FMSActiveStraightLegRaise", Side.Left, _md.FMSIliopsoasKeepManualValueLeft);
            MergeModuleResult(ref _md.FMSIliopsoasColorRight, moduleResults, "FMSActiveStraightLegRaise", Side.Right, _md.FMSIliopsoasKeepManualValueRight);
            MergeModuleResult(ref _md.FMSRotStabColorLeft, moduleResults, "FMSRotationalStability", Side.Left, _md.FMSRotStabKeepManualValueLeft);
            MergeModuleResult(ref _md.FMSRotStabColorRight, moduleResults, "FMSRotationalStability", Side.Right, _md.FMSRotStabKeepManualValueRight);
            MergeModuleResult(ref _md.FMSPushupAColor, moduleResults, "FMSTrunkStabilityPushUp", Side.Left, _md.FMSPushupAKeepManualValue);
            MergeModuleResult(ref _md.FMSPushupBColor, moduleResults, "FMSTrunkStabilityPushUp", Side.Left, _md.FMSPushupBKeepManualValue);

            // Runs on every call, so partial results are drawn before all seven tests are in.
            RefreshBodyView();

            // The total is computed only when exactly seven results are present; entries with a
            // CombinedScore of -1 are skipped, so scores 3, 2, -1, 2, 1, 3, 2 give 13.
            if (moduleResults.Count == 7)
            {
                // This local hides the sum field; only Sum receives the total.
                int sum = 0;
                foreach (KeyValuePair<string, FMSResult> kvp in moduleResults)
                {
                    if (kvp.Value.CombinedScore != -1)
                        sum += kvp.Value.CombinedScore;
                }
                Sum = sum;
                ProcessData();
            }
        }

        /// <summary>
        /// Returns the descriptor whose chosen side has the lower score and reports that side
        /// through the out parameter. A descriptor missing from the dictionary makes the other one
        /// win, and when both are missing descriptor1 is returned, which MergeModuleResult then
        /// ignores because its key is absent.
        /// </summary>
        private string GetWorstValueDescriptor(Dictionary<string, FMSResult> moduleResults, string descriptor1, Side side1, string descriptor2, Side side2, out Side side )
        {
            
            if (!moduleResults.ContainsKey(descriptor2))
            {
                side = side1;
                return descriptor1;
            }
            else if (!moduleResults.ContainsKey(descriptor1))
            {
                side = side2;
                return descriptor2;
            }
            else
            {
                // A value of -1 marks a side without a score and is never picked over a real
                // value.
                int val1 = (side1 == Side.Left) ? moduleResults[descriptor1].Left : moduleResults[descriptor1].Right;
                int val2 = (side2 == Side.Left) ? moduleResults[descriptor2].Left : moduleResults[descriptor2].Right;
                // Worked cases: 2 vs 1 picks descriptor2; 1 vs 2 picks descriptor1; -1 vs 2 picks
                // descriptor2; 2 vs -1 and -1 vs -1 pick descriptor1; a tie such as 2 vs 2 picks
                // descriptor2.
                if ((val1 != -1 && val1 < val2) || (val2 == -1))
                {
                    side = side1;
                    return descriptor1;

                }
                else
                {
                    side = side2;
                    return descriptor2;
                }
            }
            


        }
        /// <summary>
        /// Writes through ref directly into the given _md field, and only when the region is not
        /// locked to a manual value and the result key exists; otherwise the stored score is left
        /// as it was.
        /// </summary>
        private void MergeModuleResult(ref int valueStorage, Dictionary<string,FMSResult> moduleResults, string resultIdentifyer, Side side, bool keepManualValue)
        {
            if (!keepManualValue && moduleResults.ContainsKey(resultIdentifyer))
                valueStorage = (side == Side.Left) ? moduleResults[resultIdentifyer].Left : moduleResults[resultIdentifyer].Right;
        }
        /// <summary>
        /// Chooses ZoneMapF for a female current customer and ZoneMapM for any other gender. The
        /// first access needs ModuleBroker.Instance and its CurrentCustomer to be set.
        /// </summary>
        public Bitmap GetActiveZoneMap
        {
            get
            {
                if (_activeMap == null)
                    if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)EvmeVio.Application.DataObjects.Customer.GenderType.Female)
                        _activeMap = Properties.Resources.ZoneMapF;
                    else
                        _activeMap = Properties.Resources.ZoneMapM;

                return _activeMap;
            }
        }
        /// <summary>
        /// Publishes the same total twice: under "fmssumscore" together with the warning handling,
        /// and under "FMSSumScore" through RefreshSummary.
        /// </summary>
        private void ProcessData()
        {
           

            SetSummaryData(Sum);
            RefreshSummary(Sum);
        }

        /// <summary>
        /// Does nothing unless the UI instance and its summary controller exist. A total of -1
        /// clears both the summary value and the warning. A total of 15 or more sets the value and
        /// clears the warning, and a total below 15 sets the value and then consults the configured
        /// scale values.
        /// </summary>
        private void SetSummaryData(int sum)
        {
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                if(sum>-1)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("fmssumscore", sum.ToString());
                    
                    if( sum < 15)
                    {   
                        // Fixed at -1, so the lookup below matches only the scale entry whose
                        // Value is -1.
                        int score = -1;
                        Configuration configuration = Module.Configuration;
                        if (configuration != null && configuration.ScaleValues != null)
                        {
                            foreach (Configuration.ScaleValueConfiguration scaleValue in configuration.ScaleValues)
                            {
                                // The first entry with a matching value ends the search, whether
                                // or not it carries a warning.
                                if (scaleValue.Value == score)
                                {
                                    // A Warning for this control is built only when the entry has
                                    // a non-zero level and non-empty text.
                                    if (scaleValue.WarningLevel != 0 && scaleValue.Warning != null && scaleValue.Warning != "")
                                    {
                                        EvmeVio.GUI.Controls.BodyView.Warning warning = new GUI.Controls.BodyView.Warning(this, scaleValue.WarningLevel, scaleValue.Warning);
                                        
                                    }
                                    break;
                                }

                            }
                        }
                    }
                    else
                    {
                        WarningsController.Instance.SetWarning("fmssumscore", null);
                    }
                }
                else
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("fmssumscore", null);
                    WarningsController.Instance.SetWarning("fmssumscore", null);    

                }
               
            }
        }

       
        private void FillTextFields()
        {
        }

      
        /// <summary>
        /// Resets only the sum field; the region scores and flags in _md stay as they are.
        /// </summary>
        private void ClearVars()
        {
            sum = -1;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet dataSet in datasets)
                {
                    if (dataSet.DataType == typeof(ModuleData))
                    {
                        if (dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                        {
                            ModuleData moduleData = dataSet.DataSet[0] as ModuleData;
                            
                        }
                    }
                }
            }
            // The outcome comes from the base implementation.
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Builds the text with a trailing ", " and then trims the last two characters, so 13
        /// becomes "13, " and then "13". A total of -1 leaves the string empty and clears the
        /// value. EvmeVioUI.Instance is dereferenced here without a null check.
        /// </summary>
        internal void RefreshSummary(int sum)
        {
            string result = "";

            if (sum > -1)
            {
                result += sum.ToString() + ", ";
            }

            if (result != string.Empty)
            {
                result = result.Substring(0, result.Length - 2);
                if (EvmeVioUI.Instance.SummaryController != null) EvmeVioUI.Instance.SummaryController.SetValue("FMSSumScore", result);
            }
            else
            {
                if (EvmeVioUI.Instance.SummaryController != null) EvmeVioUI.Instance.SummaryController.SetValue("FMSSumScore", null);
            }
        }

        /// <summary>
        /// Clears the stored total, then lets the base class finish the reset.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            _startWorkers = false;

            this.ClearVars();
            this.FillTextFields();

            _startWorkers = true;

            return base.Reset(id, info);
        }

        /// <summary>
        /// Places _md in the first slot of every dataset whose type is ModuleData, adding it when
        /// the list is empty and replacing the existing entry otherwise.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            _startWorkers = false;

            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet dataSet in datasets)
                {
                    if (dataSet.DataType == typeof(ModuleData))
                    {
                        if (dataSet.DataSet.Count == 0)
                        {
                            dataSet.DataSet.Add(_md);
                        }
                        else
                        {
                            dataSet.DataSet[0] = _md;
                        }
                    }
                }
            }

            _startWorkers = true;

            return base.CollectData(datasets);
        }

        /// <summary>
        /// Adopts the first entry of a ModuleData dataset as _md and re-renders it. A null or
        /// non-ModuleData entry, an empty list or no datasets only reset the total, and _md keeps
        /// its previous contents. If several ModuleData datasets are present, the last one
        /// processed wins.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _startWorkers = false;

            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet dataSet in datasets)
                {
                    if (dataSet.DataType == typeof(ModuleData))
                    {
                        if (dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                        {
                            ModuleData moduleData = dataSet.DataSet[0] as ModuleData;
                            if (moduleData != null)
                            {
                                _md = moduleData;
                                this.FillPreview(_md);
                            }
                            else
                            {
                                this.ClearVars();
                            }
                        }
                        else
                        {
                            this.ClearVars();
                        }
                    }
                }
            }
            else
            {
                this.ClearVars();
            }

            this.FillTextFields();

            _startWorkers = true;

            return base.FillData(datasets);
        }
        /// <summary>
        /// Starts from a new BodyViewData so the render is built only from this record's values;
        /// nothing happens when the application instance is absent.
        /// </summary>
        private void FillPreview(ModuleData md)
        {
            if (EvmeVioApplication.Instance != null)
            {
                _bodyViewData = new BodyViewData();
                RefreshBodyView();
            }
        }

        /// <summary>
        /// While the worker is busy, the request only sets the redo flag, so the running DoWork
        /// loop renders once more instead of a second worker run being started.
        /// </summary>
        private void RefreshBodyView()
        {

            if (_refreshBodyViewWorker.IsBusy) { _reDoRefresh = true; return; }
            _refreshBodyViewWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread but immediately re-runs itself on the UI thread through
        /// Invoke, so _md and the render are read there while the worker thread waits. The result
        /// is set on the same DoWorkEventArgs, which is what the completion handler later receives.
        /// </summary>
        private void RefreshBodyViewAsync(object sender, DoWorkEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, DoWorkEventArgs>(RefreshBodyViewAsync), new Object[] { sender, e });
                return;
            }

            // Repeats while the redo flag was set during a pass; only the last image is kept as
            // the result.
            do
            {
                _reDoRefresh = false;

                // Leaves without a result when the broker or _md is missing, so the completion
                // handler keeps the old picture.
                if (ModuleBroker.Instance == null || _md == null) { return; }
                e.Result = CreateBodyview(_bodyViewData, ref _md, false);
            } while (_reDoRefresh);
        }

        /// <summary>
        /// Merges 16 region masks, one per region and side, choosing the female set when the
        /// current customer is female and the male set otherwise. Each mask is tinted by GetColor
        /// of the stored score and placed on a layer index that differs between the two sets. The
        /// merged data is then rendered as an FMS overlay, with a legend only when showLegend is
        /// true.
        /// </summary>
        public static Image CreateBodyview(BodyViewData bodyViewData, ref ModuleData md, bool showLegend)
        {
            // Needs ModuleBroker.Instance.CurrentCustomer to be set.
            if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)EvmeVio.Application.DataObjects.Customer.GenderType.Female)
            {
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_ASLR_L, GetColor(md.FFMSASLRColorLeft), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_ASLR_R, GetColor(md.FFMSASLRColorRight), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_Iliopsoas_L, GetColor(md.FMSIliopsoasColorLeft), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_Iliopsoas_R, GetColor(md.FMSIliopsoasColorRight), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_PushupA, GetColor(md.FMSPushupAColor), BodyViewData.OverlayType.FMS, 4, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_PushupB, GetColor(md.FMSPushupBColor), BodyViewData.OverlayType.FMS, 4, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_DeepSquatA_L, GetColor(md.FMSDeepsquatAColorLeft), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_DeepSquatA_R, GetColor(md.FMSDeepsquatAColorRight), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_DeepSquatB_L, GetColor(md.FMSDeepsquatBColorLeft), BodyViewData.OverlayType.FMS, 0, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_DeepSquatB_R, GetColor(md.FMSDeepsquatBColorRight), BodyViewData.OverlayType.FMS, 0, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_SM_L, GetColor(md.FMSShoulderMobColorLeft), BodyViewData.OverlayType.FMS, 1, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_SM_R, GetColor(md.FMSShoulderMobColorRight), BodyViewData.OverlayType.FMS, 1, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_RS_L, GetColor(md.FMSRotStabColorLeft), BodyViewData.OverlayType.FMS, 3, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_RS_R, GetColor(md.FMSRotStabColorRight), BodyViewData.OverlayType.FMS, 3, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_ILL_L, GetColor(md.FMSInlineLungeColorLeft), BodyViewData.OverlayType.FMS, 2, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_F_ILL_R, GetColor(md.FMSInlineLungeColorRight), BodyViewData.OverlayType.FMS, 2, false);
            }
            else
            {
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_ASLR_L, GetColor(md.FFMSASLRColorLeft), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_ASLR_R, GetColor(md.FFMSASLRColorRight), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_Iliopsoas_L, GetColor(md.FMSIliopsoasColorLeft), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_Iliopsoas_R, GetColor(md.FMSIliopsoasColorRight), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_PushupA, GetColor(md.FMSPushupAColor), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_PushupB, GetColor(md.FMSPushupBColor), BodyViewData.OverlayType.FMS, 5, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_DeepSquatA_L, GetColor(md.FMSDeepsquatAColorLeft), BodyViewData.OverlayType.FMS, 1, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_DeepSquatA_R, GetColor(md.FMSDeepsquatAColorRight), BodyViewData.OverlayType.FMS, 1, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_DeepSquatB_L, GetColor(md.FMSDeepsquatBColorLeft), BodyViewData.OverlayType.FMS, 4, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_DeepSquatB_R, GetColor(md.FMSDeepsquatBColorRight), BodyViewData.OverlayType.FMS, 4, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_SM_L, GetColor(md.FMSShoulderMobColorLeft), BodyViewData.OverlayType.FMS, 3, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_SM_R, GetColor(md.FMSShoulderMobColorRight), BodyViewData.OverlayType.FMS, 3, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_RS_L, GetColor(md.FMSRotStabColorLeft), BodyViewData.OverlayType.FMS, 2, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_RS_R, GetColor(md.FMSRotStabColorRight), BodyViewData.OverlayType.FMS, 2, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_ILL_L, GetColor(md.FMSInlineLungeColorLeft), BodyViewData.OverlayType.FMS, 2, false);
                MapToBodyview(bodyViewData, Modules.FunctionalMovementScreen.Properties.Resources.FMS_M_ILL_R, GetColor(md.FMSInlineLungeColorRight), BodyViewData.OverlayType.FMS, 2, false);
            }

            return BodyViewRenderer.Render(bodyViewData, BodyViewData.OverlayType.FMS, 0, showLegend);
        }

        /// <summary>
        /// Merges the tinted mask into the given BodyViewData and also sends it to Summary.BodyView
        /// through DirectMapping. An exception is logged and swallowed, so one failing mask doesn't
        /// stop the rest; if MergeMap throws, DirectMapping is skipped for that mask.
        /// </summary>
        private static void MapToBodyview(BodyViewData bodyViewData, Bitmap map, Color color, BodyViewData.OverlayType overlayType, int layerIndex, bool globalEffect)
        {
            try
            {
                bodyViewData.MergeMap(map, color, overlayType, layerIndex, globalEffect);

                Summary.BodyView.DirectMapping(map, color, overlayType, layerIndex, globalEffect);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(Summary.BodyView)).Error(ex);
            }
        }

        /// <summary>
        /// Maps scores 0 to 3 onto the scale colours dark red, red, yellow and green; -1 and any
        /// other value give Transparent.
        /// </summary>
        private static Color GetColor(int color)
        {
            switch (color)
            {
                case -1:
                    return Color.Transparent;
                case 0:
                    return GUI.Controls.GUITools.GetColor(EvmeVioColors.ScaleDarkRed);
                case 1:
                    return GUI.Controls.GUITools.GetColor(EvmeVioColors.ScaleRed);
                case 2:
                    return GUI.Controls.GUITools.GetColor(EvmeVioColors.ScaleYellow);
                case 3:
                    return GUI.Controls.GUITools.GetColor(EvmeVioColors.ScaleGreen);

                default:
                    return Color.Transparent;
            }
        }

        /// <summary>
        /// Cycles 0, 1, 2, 3 and back to 0; a stored -1 becomes 0 on the first click.
        /// </summary>
        private void ToggleColor(ref int scaleValue)
        {
            scaleValue++;
            if (scaleValue == 4) scaleValue = 0;
        }
  
        /// <summary>
        /// Advances the clicked region's score in _md and sets its keep-manual flag, so
        /// ValueReceived will no longer overwrite it. The unknown region matches no case and
        /// changes nothing.
        /// </summary>
        private void ToggleColor(ref ModuleData md , FMSRegions selectedRegion )
        {
            switch (selectedRegion)
            {
                case FMSRegions.FMSASLR_L :
                    ToggleColor(ref _md.FFMSASLRColorLeft);
                    _md.FFMSASLRKeepManualValueLeft = true;
                    break;
                case FMSRegions.FMSASLR_R:
                    ToggleColor(ref _md.FFMSASLRColorRight);
                    _md.FFMSASLRKeepManualValueRight = true;
                    break;
                case FMSRegions.FMSIliopsoas_L:
                    ToggleColor(ref _md.FMSIliopsoasColorLeft);
                    _md.FMSIliopsoasKeepManualValueLeft = true;
                    break;

                case FMSRegions.FMSIliopsoas_R:
                    ToggleColor(ref _md.FMSIliopsoasColorRight);
                    _md.FMSIliopsoasKeepManualValueRight = true;
                    break;

                case FMSRegions.FMSDeepsquatA_L:
                    ToggleColor(ref _md.FMSDeepsquatAColorLeft);
                    _md.FMSDeepsquatAKeepManualValueLeft = true;
                    break;

                case FMSRegions.FMSDeepsquatA_R:
                    ToggleColor(ref _md.FMSDeepsquatAColorRight);
                    _md.FMSDeepsquatAKeepManualValueRight = true;
                    break;
                case FMSRegions.FMSDeepsquatB_L:
                    ToggleColor(ref _md.FMSDeepsquatBColorLeft);
                    _md.FMSDeepsquatBKeepManualValueLeft = true;
                    break;

                case FMSRegions.FMSDeepsquatB_R:
                    ToggleColor(ref _md.FMSDeepsquatBColorRight);
                    _md.FMSDeepsquatBKeepManualValueRight = true;
                    break;

                case FMSRegions.FMSInlineLunge_L:
                    ToggleColor(ref _md.FMSInlineLungeColorLeft);
                    _md.FMSInlineLungeKeepManualValueLeft = true;
                    break;
                case FMSRegions.FMSInlineLunge_R:
                    ToggleColor(ref _md.FMSInlineLungeColorRight);
                    _md.FMSInlineLungeKeepManualValueRight = true;
                    break;
                case FMSRegions.FMSPushupA:
                    ToggleColor(ref _md.FMSPushupAColor);
                    _md.FMSPushupAKeepManualValue = true;
                    break;
                case FMSRegions.FMSPushupB:
                    ToggleColor(ref _md.FMSPushupBColor);
                    _md.FMSPushupBKeepManualValue = true;
                    break;
                case FMSRegions.FMSRotStab_L:
                    ToggleColor(ref _md.FMSRotStabColorLeft);
                    _md.FMSRotStabKeepManualValueLeft = true;
                    break;
                case FMSRegions.FMSRotStab_R:
                    ToggleColor(ref _md.FMSRotStabColorRight);
                    _md.FMSRotStabKeepManualValueRight = true;
                    break;
                case FMSRegions.FMSShoulderMob_L:
                    ToggleColor(ref _md.FMSShoulderMobColorLeft);
                    _md.FMSShoulderMobKeepManualValueLeft = true;
                    break;
                case FMSRegions.FMSShoulderMob_R:
                    ToggleColor(ref _md.FMSShoulderMobColorRight);
                    _md.FMSShoulderMobKeepManualValueRight = true;
                    break;
           
            }

        }

        /// <summary>
        /// Handles a click on the body image: it switches the body view controller to the FMS
        /// overlay, maps the click to a region, cycles that region's score and re-renders.
        /// </summary>
        private void _pbBodyView_MouseUp(object sender, MouseEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, MouseEventArgs>(_pbBodyView_MouseUp), new Object[] { sender, e });
                return;
            }

            BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.FMS);

            if (_pbBodyView.Image == null) return;
            // Control coordinates are scaled to image pixels; with a 290-pixel-wide box and a
            // 580-pixel-wide image the factor is 2.0, so a click at x = 100 reads pixel 200. A
            // zero-sized box falls back to a factor of 1.0.
            double wf = (_pbBodyView.Width != 0) ? (double)_pbBodyView.Image.Width / (double)_pbBodyView.Width : 1.0;
            double hf = (_pbBodyView.Height != 0) ? (double)_pbBodyView.Image.Height / (double)_pbBodyView.Height : 1.0;

            int X = (int)(e.X * wf);
            int Y = (int)(e.Y * hf);
            if (Y < 0 || X < 0) return;
            // Bounds are checked against the zone map, because GetPixel reads from it and would
            // throw outside its size.
            if (X >= GetActiveZoneMap.Width || Y >= GetActiveZoneMap.Height) return;

            Color gmpCol = GetActiveZoneMap.GetPixel(X, Y);
            FMSRegions clickedMuscle = MapColorToMuscle(gmpCol);

            
            this.ToggleColor(ref _md, clickedMuscle);
            // Runs even when the click hit no region.
            RefreshBodyView();
        }

        /// <summary>
        /// Identifies a region by the zone-map pixel: red values 10 to 90 give the left regions and
        /// the two push-up zones, and green values 10 to 90 give the right regions and again the
        /// push-up zones. Red is tested first, so a pixel matching in both channels resolves to the
        /// left region; any other pixel gives unknown.
        /// </summary>
        FMSRegions MapColorToMuscle(Color color)
        {
            // Left
            if (color.R == 10) return FMSRegions.FMSASLR_L;
            if (color.R == 20) return FMSRegions.FMSIliopsoas_L;
            if (color.R == 30) return FMSRegions.FMSDeepsquatA_L;
            if (color.R == 40) return FMSRegions.FMSDeepsquatB_L;
            if (color.R == 50) return FMSRegions.FMSInlineLunge_L;
            if (color.R == 60) return FMSRegions.FMSRotStab_L;
            if (color.R == 70) return FMSRegions.FMSShoulderMob_L;
            if (color.R == 80) return FMSRegions.FMSPushupA;
            if (color.R == 90) return FMSRegions.FMSPushupB;

            // Right
            if (color.G == 10) return FMSRegions.FMSASLR_R;
            if (color.G == 20) return FMSRegions.FMSIliopsoas_R;
            if (color.G == 30) return FMSRegions.FMSDeepsquatA_R;
            if (color.G == 40) return FMSRegions.FMSDeepsquatB_R;
            if (color.G == 50) return FMSRegions.FMSInlineLunge_R;
            if (color.G == 60) return FMSRegions.FMSRotStab_R;
            if (color.G == 70) return FMSRegions.FMSShoulderMob_R;
            if (color.G == 80) return FMSRegions.FMSPushupA;
            if (color.G == 90) return FMSRegions.FMSPushupB;
            return FMSRegions.unknown;
        }

        /// <summary>
        /// Shows the localized name of the region under the pointer as the tooltip, using the same
        /// scaling and zone-map lookup as the click handler.
        /// </summary>
        private void _pbBodyView_MouseMove(object sender, MouseEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, MouseEventArgs>(_pbBodyView_MouseMove), new Object[] { sender, e });
                return;
            }

            if (_pbBodyView.Image == null) return;


            // Repeated events at the same control position are ignored before any scaling or pixel
            // lookup is done.
            if (_lastPosition.X == e.X && _lastPosition.Y == e.Y) { return; }
            _lastPosition.X = e.X;
            _lastPosition.Y = e.Y;
            double wf = (_pbBodyView.Width != 0) ? (double)_pbBodyView.Image.Width / (double)_pbBodyView.Width : 1.0;
            double hf = (_pbBodyView.Height != 0) ? (double)_pbBodyView.Image.Height / (double)_pbBodyView.Height : 1.0;

            int X = (int)(e.X * wf);
            int Y = (int)(e.Y * hf);
            if (Y < 0 || X < 0) return;
            if (X >= GetActiveZoneMap.Width || Y >= GetActiveZoneMap.Height) return;
            Color gmpCol = GetActiveZoneMap.GetPixel(X, Y);
            FMSRegions clickedMuscle = MapColorToMuscle(gmpCol);
            // Off any region, all tooltips are removed, including the one set in Initialize.
            if (clickedMuscle == FMSRegions.unknown) { _toolTip.RemoveAll(); return; }
            _toolTip.SetToolTip(_pbBodyView, Localization.Tools.GetLocalizedEnumValue(clickedMuscle));


        }

        /// <summary>
        /// Clears the keep-manual flag of every region, so the next ValueReceived overwrites the
        /// scores again; the manually chosen scores stay until then, and the view is re-rendered
        /// straight away.
        /// </summary>
        private void _buttonRevokeManualValues_Click(object sender, EventArgs e)
        {
            if( _md == null) {return;}

            _md.FMSDeepsquatAKeepManualValueLeft = false;
            _md.FMSDeepsquatAKeepManualValueRight = false;
            _md.FMSDeepsquatBKeepManualValueLeft = false;
            _md.FMSDeepsquatBKeepManualValueRight = false;
            _md.FMSDeepsquatAKeepManualValueLeft = false;
            _md.FMSDeepsquatAKeepManualValueRight = false;
            _md.FMSInlineLungeKeepManualValueLeft = false;
            _md.FMSInlineLungeKeepManualValueRight = false;
            _md.FMSShoulderMobKeepManualValueLeft = false;
            _md.FMSShoulderMobKeepManualValueRight = false;
            _md.FFMSASLRKeepManualValueLeft = false;
            _md.FFMSASLRKeepManualValueRight = false;
            _md.FMSIliopsoasKeepManualValueLeft = false;
            _md.FMSIliopsoasKeepManualValueRight = false;
            _md.FMSRotStabKeepManualValueLeft = false;
            _md.FMSRotStabKeepManualValueRight = false;
            _md.FMSPushupAKeepManualValue = false;
            _md.FMSPushupBKeepManualValue = false;

            RefreshBodyView();

        }
    }

}
