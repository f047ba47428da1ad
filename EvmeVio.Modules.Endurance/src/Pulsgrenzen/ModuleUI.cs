/*
 * Provides a Windows Forms screen for editing training pulse zones, aerobic and anaerobic
 * thresholds, maximum pulse and fat-burning pulse, with two pulse columns and one lactate column
 * per zone row. Stored PulsgrenzenSet objects reach the screen through FillData and
 * FillTextFieldsFromPulsgrenzenSet. Each edit re-collects the whole screen through
 * CollectPulsgrenzenData and publishes the result to PulsgrenzenSummaryController. CollectData
 * writes the screen back into the datasets. Step-test results, received zones and medical limits
 * arrive through the internal Receive handlers, either directly or by way of a per-customer temp
 * store. The fields _currentSourceType, _dontParse and _ignoreMaxPulse are shared by all of these
 * paths, and the order of Configure, filling, SetMaxPulse and ProcessSourceType decides the final
 * layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Modules.Endurance.Stufentest;
using EvmeVio.Modules.RequiredModules;
using Ruhepuls = EvmeVio.Modules.RequiredModules.Ruhepuls;

namespace EvmeVio.Modules.Endurance.Pulsgrenzen
{
    /// <summary>
    /// Settings screen for training pulse zones and thresholds. Pulse fields hold whole numbers and
    /// lactate and power fields hold decimals; -1 means "not set" in both directions between the
    /// fields and a PulsgrenzenSet.
    /// </summary>
    public class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Records where the values on screen came from. It is stored in the set as SourceType and
        /// SelectedSourceType. It decides which zone names are shown, whether fields are editable,
        /// and which colours the zone stripes use.
        /// </summary>
        public enum StufentestSourceType
        {
            /// <summary>
            /// Zero is the enum default. A set whose source was never assigned reads as Undefinded
            /// and takes the default branch in FillTextFieldsFromPulsgrenzenSet, which applies the
            /// standard Pulsbereiche configuration.
            /// </summary>
            Undefinded = 0,
            /// <summary>
            /// Manual entry. ButtonResetClick switches to it, and so does any completed step-test
            /// analysis that is not from an aerolution data source.
            /// </summary>
            FreieEingabe = 1,
            /// <summary>
            /// Zone names come from the Karvonenformelbereiche configuration, and both Configure
            /// and ConfigureByStufentestSet hide the fat-burning row for this source.
            /// </summary>
            Karvonenformel = 2,
            /// <summary>
            /// SetMaxPulse switches to this value whenever a limit other than -1 is applied.
            /// ButtonResetClick keeps it, and FillData locks the medical field only for this
            /// source.
            /// </summary>
            MedizinischerFilter = 3,
            /// <summary>
            /// ButtonStufentestClick sets this, but FillTextFieldsFromPulsgrenzenSet then takes the
            /// source type from the received set. It therefore lasts only when nothing has been
            /// received. On reload it takes the default Pulsbereiche branch.
            /// </summary>
            Stufentest = 4,
            /// <summary>
            /// Like Aerolution, the row names come from the set itself through
            /// ConfigureByStufentestSet. The fields stay editable, and ConfigureByStufentestSet
            /// hides the fat-burning row.
            /// </summary>
            ExterneAuswertung=5,
            /// <summary>
            /// This is the only source for which ProcessSourceType makes every field read-only and
            /// the paint handlers switch to the analyser colours.
            /// </summary>
            Aerolution = 6
        }
        /// <summary>
        /// While true, the TextChanged handlers neither parse nor publish. Bulk writes set it so
        /// that filling forty fields does not send forty partial sets to the summary.
        /// </summary>
        private bool _dontParse;
        /// <summary>
        /// The paint handlers read this value. CollectPulsgrenzenData writes it into both source
        /// properties, FillTextFieldsFromPulsgrenzenSet overwrites it from every set it shows, and
        /// ProcessSourceType turns it into the editable or locked layout.
        /// </summary>
        private StufentestSourceType _currentSourceType;
        /// <summary>
        /// Set only after the user confirms the warning in ButtonIgnoreClick. It is written back
        /// into the set as MaxPulseIgnored.
        /// </summary>
        private bool _ignoreMaxPulse;
        /// <summary>
        /// Assigned only by the constructor that takes a module. GetTempStore dereferences it, so
        /// every path into the temp store needs that constructor.
        /// </summary>
        private readonly Module _module;

        /// <summary>
        /// Dispose releases this container only when it is non-null. InitializeComponent as shown
        /// does not create it.
        /// </summary>
        private IContainer components;
        private FilledGroupBox _contentGroup;
        /// <summary>
        /// The threshold pulse boxes are wired to IntTextChanged. The threshold lactate and power
        /// boxes are wired to DoubleTextChanged.
        /// </summary>
        private OskTextBox _tbAerobicTPuls;
        private Label _lAnaerobicTreshold;
        private OskTextBox _tbAnaerobicTPuls;
        private Label _lAerobicTreshold;
        private OskTextBox _tbRecomL;
        private Label _lRecom;
        private Label _lGA4;
        private Label _lGA3;
        private Label _lGA2;
        private Label _lGA1;
        /// <summary>
        /// Boxes without the 2 suffix form the first pulse column under the _lRadfahren caption and
        /// map to the ...1 or unsuffixed properties. Boxes with the 2 suffix form the second column
        /// under _lLaufen.
        /// </summary>
        private OskTextBox _tbGA4PulsL;
        private OskTextBox _tbGA3PulsL;
        private OskTextBox _tbGA2PulsL;
        private OskTextBox _tbGA1PulsL;
        /// <summary>
        /// The lactate bounds have no column suffix. DoReset disables them, together with the two
        /// threshold lactate boxes, under a Basic license.
        /// </summary>
        private OskTextBox _tbGA4LakL;
        private OskTextBox _tbGA3LakL;
        private OskTextBox _tbGA2LakL;
        private OskTextBox _tbGA1LakL;
        private OskTextBox _tbRecomLakL;
        private OskTextBox _tbAnaerobicTLak;
        private OskTextBox _tbAerobicTLak;
        private Label _lLaktat2;
        private Label _lLaufen;
        private Label _lMaximalpuls;
        /// <summary>
        /// Holds the first column's max pulse. SetMaxPulse overwrites and locks it while a medical
        /// limit applies, and ClearTextFields skips it while it is locked.
        /// </summary>
        private OskTextBox _tbMaxPuls1;
        private Label _lRadfahren;
        private OskTextBox _tbGA4PulsL2;
        private OskTextBox _tbGA3PulsL2;
        private OskTextBox _tbGA2PulsL2;
        private OskTextBox _tbGA1PulsL2;
        private OskTextBox _tbRecomL2;
        private Label _lPuls2;
        private OskTextBox _tbRecomU2;
        private OskTextBox _tbRecomLakU;
        private OskTextBox _tbRecomU;
        private OskTextBox _tbGA4PulsU2;
        private OskTextBox _tbGA4LakU;
        private OskTextBox _tbGA4PulsU;
        private OskTextBox _tbGA3PulsU;
        private OskTextBox _tbGA2PulsU;
        private OskTextBox _tbGA1PulsU;
        private OskTextBox _tbGA2PulsU2;
        private OskTextBox _tbGA1PulsU2;
        private OskTextBox _tbGA3LakU;
        private OskTextBox _tbGA2LakU;
        private OskTextBox _tbGA1LakU;
        private OskTextBox _tbGA3PulsU2;
        /// <summary>
        /// Each zone row lives in one of these panels. Configure and ConfigureByStufentestSet show
        /// or hide whole rows through them, and each panel's Paint handler draws the coloured
        /// stripe at its left edge.
        /// </summary>
        private Panel _backRecom;
        private Panel _backGA1;
        private Panel _backGA2;
        private Panel _backGA3;
        private Panel _backGA4;
        /// <summary>
        /// DoReset, FillData and SetMaxPulse all write this button's Enabled state, and whichever
        /// runs last decides it.
        /// </summary>
        private Button _buttonStufentest;
        private Button _buttonKarvonenformel;
        private Label label2;
        private Label label1;
        private OskTextBox _tbMaxPuls2;
        private Label label13;
        private Label label8;
        private Label label3;
        private Label label14;
        private Label label9;
        private Label label4;
        private Label label10;
        private Label label5;
        private Label label11;
        private Label label6;
        private Label label12;
        private Label label7;
        private Label label15;
        private Label label16;
        private Label label17;
        private FilledGroupBox _groupSchwellenwerte;
        private FilledGroupBox _groupButtons;
        /// <summary>
        /// Shows the combined medical limit. It starts read-only with TabStop off and has no
        /// TextChanged handler, so its value is read only when an edit in another box triggers a
        /// collect.
        /// </summary>
        private OskTextBox _tbMedMaxpulse;
        private Label label18;
        private Button _buttonReset;
        /// <summary>
        /// Visible only after SetMaxPulse has received a limit other than -1.
        /// </summary>
        private Label _labelMedMaxPulseWarning;
        private Button _buttonIgnore;
        /// <summary>
        /// Fat-burning pulse for each column. Configure hides it for Karvonenformel, and
        /// ConfigureByStufentestSet also hides it for ExterneAuswertung.
        /// </summary>
        private OskTextBox _tbMaxFett2;
        private OskTextBox _tbMaxFett1;
        private Label _lMaxFett;
        private OskTextBox _tbAnaerobicLeistung;
        private OskTextBox _tbAerobicLeistung;
        /// <summary>
        /// SelectedIndex is the stored power unit. The combo box has no change handler, so changing
        /// only the unit publishes nothing until another field is edited.
        /// </summary>
        private ComboBox _cbLeistung;
        /// <summary>
        /// ProcessSourceType shows this label together with _senderLogo only for the Aerolution
        /// source.
        /// </summary>
        private Label _labelSender;
        private PictureBox _senderLogo;

        private static readonly ILog _logger = LogManager.GetLogger(typeof(ModuleUI));
        /// <summary>
        /// The designer constructor creates the controls but runs neither Init nor anything that
        /// sets the module. The captions stay as InitializeComponent wrote them, and methods that
        /// use the temp store need the other constructor.
        /// </summary>
        public ModuleUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The module is stored before the controls are built, so anything Init reaches later
        /// already has it.
        /// </summary>
        public ModuleUI(Module module)
        {
            _module = module;
            InitializeComponent();
            // Init writes captions and combo items into the controls, so it must follow
            // InitializeComponent.
            Init();
        }

        /// <summary>
        /// Loads localized captions and the power-unit choices. Everything here is skipped when the
        /// application instance is null, so the captions from InitializeComponent stay as they are.
        /// </summary>
        private void Init()
        {
            if (EvmeVioApplication.Instance != null)
            {
                // Every caption key is looked up under the runtime type from GetType(), so a
                // derived control would resolve its own keys.
                _groupSchwellenwerte.Text = GlobalizationManager.Instance.GetUIString(GetType(), "contentGroupBox1");
                label1.Text = GlobalizationManager.Instance.GetUIString(GetType(), "label1");
                label2.Text = GlobalizationManager.Instance.GetUIString(GetType(), "label2");
                _lAerobicTreshold.Text = GlobalizationManager.Instance.GetUIString(GetType(), "aerobictreshold");
                _lAnaerobicTreshold.Text = GlobalizationManager.Instance.GetUIString(GetType(), "anaerobictreshold");
                label18.Text = GlobalizationManager.Instance.GetUIString(GetType(), "label18");
                _labelMedMaxPulseWarning.Text = GlobalizationManager.Instance.GetUIString(GetType(), "medmaxpulsewarning");
                _buttonIgnore.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ignore");
                _groupButtons.Text = GlobalizationManager.Instance.GetUIString(GetType(), "contentGroupBox2");
                _buttonReset.Text = GlobalizationManager.Instance.GetUIString(GetType(), "reset");
                _buttonKarvonenformel.Text = GlobalizationManager.Instance.GetUIString(GetType(), "karvonenformel");
                _buttonStufentest.Text = GlobalizationManager.Instance.GetUIString(GetType(), "stufentest");
                _contentGroup.Text = GlobalizationManager.Instance.GetUIString(GetType(), "contentGroup");
                _lPuls2.Text = GlobalizationManager.Instance.GetUIString(GetType(), "puls2");
                _lLaktat2.Text = GlobalizationManager.Instance.GetUIString(GetType(), "laktat2");
                _lRadfahren.Text = GlobalizationManager.Instance.GetUIString(GetType(), "radfahren");
                _lLaufen.Text = GlobalizationManager.Instance.GetUIString(GetType(), "laufen");
                _lRecom.Text = GlobalizationManager.Instance.GetUIString(GetType(), "recom");
                _lGA1.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ga1");
                _lGA2.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ga2");
                _lGA3.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ga3");
                _lGA4.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ga4");
                _lMaximalpuls.Text = GlobalizationManager.Instance.GetUIString(GetType(), "maximalpuls");

                // The item order must match the index stored as PowerUnit and LeistungEinheit,
                // because both are used directly as SelectedIndex.
                _cbLeistung.Items.Clear();
                // The unit captions are looked up under the Stufentest.Controls.Properties type
                // rather than under this control's type.
                _cbLeistung.Items.Add(GlobalizationManager.Instance.GetUIString(typeof(Stufentest.Controls.Properties),"cbEinheit1"));
                _cbLeistung.Items.Add(GlobalizationManager.Instance.GetUIString(typeof(Stufentest.Controls.Properties), "cbEinheit2"));
                _cbLeistung.Items.Add(GlobalizationManager.Instance.GetUIString(typeof(Stufentest.Controls.Properties), "cbEinheit3"));
            }

            // The medical max-pulse field and its warning use the brand colour, so they stand
            // apart from the normal input text.
            if (!DesignMode)
            {
                _tbMedMaxpulse.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                _labelMedMaxPulseWarning.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
            }
        }

        /// <summary>
        /// Reset may arrive off the UI thread. The control work is marshalled before the base reset
        /// runs.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            if (InvokeRequired)
            {
                // InvokeSafe is the project's own extension that routes DoReset to the UI thread
                // when the call arrives from elsewhere.
                this.InvokeSafe(DoReset);
            }
            else
            {
                DoReset();
            }
            // The base reset runs after the local reset has been dispatched, and its result is
            // returned unchanged.
            return base.Reset(id, info);
        }

        private delegate void ResetDelegate();
        /// <summary>
        /// Restores the editable default layout and applies the license rules. It does not restore
        /// the source type.
        /// </summary>
        private void DoReset()
        {
            // ClearTextFields reapplies the Pulsbereiche names, and it reads the current source
            // type for the fat-burning row.
            ClearTextFields();
            // These two lines undo the Aerolution layout from ProcessSourceType: the threshold
            // group becomes visible and the helper buttons become usable again.
            _groupSchwellenwerte.Visible = true;
            _groupButtons.Enabled = true;

            // Without an application instance the designer states remain, and in those both
            // threshold lactate boxes start disabled.
            if (EvmeVioApplication.Instance != null)
            {
                //Knöpfe an die lizenzierung anpassen...
                if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == VersionType.Basic)
                {
                    //Standard Version
                    _buttonStufentest.Enabled = false;
                    // Lactate boxes are disabled rather than made read-only. ProcessSourceType
                    // only changes ReadOnly, so it cannot reopen them under a Basic license.
                    _tbAerobicTLak.Enabled = false;
                    _tbAnaerobicTLak.Enabled = false;

                    _tbRecomLakL.Enabled = _tbRecomLakU.Enabled = false;
                    _tbGA1LakL.Enabled = _tbGA1LakU.Enabled = false;
                    _tbGA2LakL.Enabled = _tbGA2LakU.Enabled = false;
                    _tbGA3LakL.Enabled = _tbGA3LakU.Enabled = false;
                    _tbGA4LakL.Enabled = _tbGA4LakU.Enabled = false;
                }
                else
                {
                    // Other licenses re-enable the import button here, but FillData later sets it
                    // again from whether the diagnostics evaluation module is in use.
                    _buttonStufentest.Enabled = true;
                    _tbAerobicTLak.Enabled = true;
                    _tbAnaerobicTLak.Enabled = true;

                    _tbRecomLakL.Enabled = _tbRecomLakU.Enabled = true;
                    _tbGA1LakL.Enabled = _tbGA1LakU.Enabled = true;
                    _tbGA2LakL.Enabled = _tbGA2LakU.Enabled = true;
                    _tbGA3LakL.Enabled = _tbGA3LakU.Enabled = true;
                    _tbGA4LakL.Enabled = _tbGA4LakU.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Reapplies the default zone names and then empties every field. _dontParse stays true
        /// throughout, so no half-cleared set is published.
        /// </summary>
        private void ClearTextFields()
        {
            _dontParse = true;
            // Without a configuration, Configure is skipped and the labels keep whatever names
            // they showed before.
            if (Module.Configuration != null)
            {
                // Configure reads _currentSourceType to decide whether the fat-burning row is
                // shown. ButtonResetClick therefore settles the source type before it calls this
                // method.
                Configure(Module.Configuration.Pulsbereiche);
            }
            // The lactate, power, threshold and zone boxes are cleared in one chained assignment.
            // The two max-pulse boxes follow separately because they may be locked, and the
            // medical box is not cleared here at all.
            _tbAerobicTLak.Text =
                _tbAerobicLeistung.Text =
                    _tbAnaerobicLeistung.Text =
                                    _tbMaxFett1.Text =
                            _tbMaxFett2.Text =
                                   _tbAerobicTPuls.Text =
                            _tbAnaerobicTLak.Text =
                            _tbAnaerobicTPuls.Text =
                            _tbGA1LakL.Text =
                            _tbGA1LakU.Text =
                            _tbGA1PulsL.Text =
                            _tbGA1PulsU.Text =
                            _tbGA1PulsL2.Text =
                            _tbGA1PulsU2.Text =
                            _tbGA2LakL.Text =
                            _tbGA2LakU.Text =
                            _tbGA2PulsL.Text =
                            _tbGA2PulsU.Text =
                            _tbGA2PulsL2.Text =
                            _tbGA2PulsU2.Text =
                            _tbGA3LakL.Text =
                            _tbGA3LakU.Text =
                            _tbGA3PulsL.Text =
                            _tbGA3PulsU.Text =
                            _tbGA3PulsL2.Text =
                            _tbGA3PulsU2.Text =
                            _tbGA4LakL.Text =
                            _tbGA4LakU.Text =
                            _tbGA4PulsL.Text =
                            _tbGA4PulsU.Text =
                            _tbGA4PulsL2.Text =
                            _tbGA4PulsU2.Text =
                            _tbRecomLakL.Text =
                            _tbRecomLakU.Text =
                            _tbRecomL.Text =
                            _tbRecomU.Text =
                            _tbRecomL2.Text =
                            _tbRecomU2.Text = string.Empty;
            // A read-only max-pulse field holds the medical limit and keeps it.
            if (!_tbMaxPuls1.ReadOnly)
            {
                _tbMaxPuls1.Text = string.Empty;
            }
            if (!_tbMaxPuls2.ReadOnly)
            {
                _tbMaxPuls2.Text = string.Empty;
            }
            // The flag is restored at the end. This method publishes nothing itself, so callers
            // such as ButtonResetClick collect and publish afterwards.
            _dontParse = false;
        }

        /// <summary>
        /// Writes the screen into every PulsgrenzenSet in the matching datasets. An empty list
        /// first gets one new set, so a save always carries data.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            for (int dsc = 0; dsc < datasets.Count; dsc++)
            {
                // Only datasets typed for PulsgrenzenSet with a non-null list are written. All
                // others pass through unchanged.
                if (datasets[dsc].DataSet != null && datasets[dsc].DataType == typeof(PulsgrenzenSet))
                {
                    if (datasets[dsc].DataSet.Count == 0)
                    {
                        PulsgrenzenSet set = new PulsgrenzenSet();
                        // A set added here is named from the current labels and then filled by the
                        // loop below like every other set.
                        SetCurrentNamesToSet(ref set);
                        datasets[dsc].DataSet.Add(set);
                    }

                    // Every set in the list, including one that was just added, receives the same
                    // screen values. Entries that are not a PulsgrenzenSet are skipped by the
                    // as-cast.
                    for (int dc = 0; dc < datasets[dsc].DataSet.Count; dc++)
                    {
                        PulsgrenzenSet set = datasets[dsc].DataSet[dc] as PulsgrenzenSet;
                        if (set != null)
                        {
                            SetCurrentNamesToSet(ref set);
                            CollectPulsgrenzenData(set);
                        }
                    }
                }
            }
            // Always reports success. Unparsable input shows up only as -1 values in the sets and
            // as red text on screen.
            return true;
        }

        /// <summary>
        /// Loads stored sets onto the screen. The medical limit from the temp store overrides the
        /// stored one. For example, a store result of 140 sets medicalMaxPulse to 140, and -2
        /// clears it to -1. A result of -1 means no information arrived, so the stored value is
        /// kept.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            foreach (ModuleDataSet dataset in datasets)
            {
                if (dataset.DataSet != null && dataset.DataType == typeof(PulsgrenzenSet))
                {
                    // The limit is computed once, before the loop, so every set in this dataset
                    // gets the same value.
                    int max = CalcTempMaxPuls();

                    // An empty list gets a fresh set, so the screen is still filled and the
                    // medical limit is still applied.
                    if (dataset.DataSet.Count == 0)
                    {
                        dataset.DataSet.Add(new PulsgrenzenSet());
                    }

                    foreach (PulsgrenzenSet set in dataset.DataSet)
                    {
                        if(max > -1)
                        {
                            // Any non-negative result, including 0, replaces the stored limit.
                            set.medicalMaxPulse = max;
                        }
                        if(max == -2)
                        {
                            set.medicalMaxPulse = -1;
                        }

                        // Source type and the ignore flag are taken from each set in turn, so with
                        // several sets the last one decides.
                        _currentSourceType = set.SelectedSourceType;
                        _ignoreMaxPulse = set.MaxPulseIgnored;
                        // Each fill also publishes its set to the summary through ContentChanged
                        // at the end of FillTextFieldsFromPulsgrenzenSet.
                        FillTextFieldsFromPulsgrenzenSet(set);
                    }
                }
            }
            // The step-test import is enabled only when the diagnostics evaluation module is in
            // use. This overrides the license choice made in DoReset.
            _buttonStufentest.Enabled =
               EvmeVioApplication.Instance.Modules.IsModuleInUse("LeistungsdiagnostikAuswertung");
            // Runs after the loop so that editability matches the last loaded source type.
            ProcessSourceType();
            // ProcessSourceType has just made every box editable, so this branch locks them again.
            // The medical field is always locked, and the max-pulse fields stay locked unless the
            // user chose to ignore the limit. For example, with _ignoreMaxPulse true both
            // max-pulse boxes remain editable.
            if (_currentSourceType == StufentestSourceType.MedizinischerFilter && _tbMedMaxpulse.Text != string.Empty)
            {
                _tbMedMaxpulse.ReadOnly = true;
                _tbMaxPuls1.ReadOnly = _tbMaxPuls2.ReadOnly = !_ignoreMaxPulse;
            }
            return true;
        }

        /// <summary>
        /// Publishes every stored set to the summary before the screen is shown.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            // Every entry of a PulsgrenzenSet-typed dataset must really be a PulsgrenzenSet here,
            // because the cast below is direct, unlike the as-cast in CollectData.
            foreach (ModuleDataSet dataset in datasets)
            {
                if (dataset.DataSet != null && dataset.DataType == typeof(PulsgrenzenSet))
                {
                    foreach (AbstractModuleData set in dataset.DataSet)
                    {
                        ContentChanged((PulsgrenzenSet)set);
                    }
                }
            }
            // Publishing happens before the base preparation runs, and the base result is
            // returned.
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// A limit of -1 unlocks both max-pulse fields and the formula button. Any other value is
        /// copied into both max-pulse fields, which are then locked. The formula is disabled,
        /// because an age-based maximum would contradict the medical limit, and the source is
        /// marked as medically filtered.
        /// </summary>
        private void SetMaxPulse(int maxpulse)
        {
            if (maxpulse == -1)
            {
                // kein medizinischer max pulse!
                _tbMedMaxpulse.Text = string.Empty;
                // Both max-pulse boxes are unlocked when there is no limit, because this method
                // runs at the end of every fill and must undo an earlier lock.
                _tbMaxPuls1.ReadOnly = false;
                _tbMaxPuls2.ReadOnly = false;

                _labelMedMaxPulseWarning.Visible = false;

                _buttonKarvonenformel.Enabled = true;
                // On load this value does not last: FillData sets the step-test button again after
                // the fill loop in which this call runs.
                _buttonStufentest.Enabled = true;
            }
            else
            {
                // The limit's text is copied into the medical box and into both max-pulse boxes. A
                // limit of 140 therefore shows 140 three times.
                _tbMedMaxpulse.Text = maxpulse.ToString();
                _tbMaxPuls1.Text = _tbMedMaxpulse.Text;
                _tbMaxPuls2.Text = _tbMedMaxpulse.Text;
                // Fills run with _dontParse set, so these writes to locked boxes do not trigger a
                // collect or a publish.
                _tbMaxPuls1.ReadOnly = true;
                _tbMaxPuls2.ReadOnly = true;

                // Only this method disables the formula button. ProcessSourceType enables the
                // helper group as a whole but leaves this button's own Enabled value as it is.
                _buttonKarvonenformel.Enabled = false;
                _buttonStufentest.Enabled = true;

                _labelMedMaxPulseWarning.Visible = true;
                // The source becomes MedizinischerFilter even if the set was loaded with another
                // source, so the next collect stores the medical source.
                _currentSourceType = StufentestSourceType.MedizinischerFilter;
            }
        }

        /// <summary>
        /// Combines the two medical limits in the temp store. -1 means no report was received. -2
        /// means a report arrived that carried -1, which FillData turns into "no limit". When both
        /// limits are non-negative the lower wins: 160 and 140 give 140. When the first is missing
        /// or -2, the second replaces it: -2 and 150 give 150. A medication value of -1 does not
        /// replace an existing non-negative limit, so 160 and -1 give 160.
        /// </summary>
        private int CalcTempMaxPuls()
        {
            PulsgrenzenTempStore store = GetTempStore();

            // Starts at -1, which is what the method returns when neither report is present.
            int erg = -1;
            if (store.Vorerkrankungen != null)
            {
                // A report of exactly -1 becomes -2 so that it can be told apart from a missing
                // report. Any other value, including other negatives, passes through unchanged.
                erg = store.Vorerkrankungen.Value == -1 ? -2 : store.Vorerkrankungen.Value;
            }
            if (store.Medikamente != null)
            {
                // When only the first limit is non-negative and the medication value is negative,
                // neither branch matches and the first limit is kept.
                if (erg >=0 && store.Medikamente.Value >= 0)
                {
                    erg = Math.Min(erg, store.Medikamente.Value);
                }
                else if (erg < 0)
                {
                    // A negative first result is replaced outright. For example, -2 and -1 give
                    // -2, and -1 and 150 give 150.
                    erg = store.Medikamente.Value == -1 ? -2 : store.Medikamente.Value;
                }
            }

            return erg;
        }


        /// <summary>
        /// Empty text returns -1 with normal colour. Unparsable text returns -1 and turns red. In
        /// both cases the set receives "not set", not zero. The ref only passes the field through;
        /// it is never reassigned.
        /// </summary>
        private static int ParseIntTextbox(ref OskTextBox tb)
        {
            if (tb.Text == string.Empty)
            {
                tb.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                return -1;
            }
            int res;
            // int.TryParse uses the current culture and allows surrounding white space and a
            // leading sign. " 72 " gives 72 and "-5" gives -5, which is stored as it is.
            if (int.TryParse(tb.Text, out res))
            {
                tb.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
            else
            {
                tb.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                // An invalid entry becomes -1 and so cannot be told apart from an empty one in the
                // set. Only the red colour marks it.
                res = -1;
            }
            return res;
        }

        /// <summary>
        /// Same rules as ParseIntTextbox for decimals. Parsing uses the current culture, so the
        /// decimal separator follows the system settings.
        /// </summary>
        private static double ParseDoubleTextbox(ref OskTextBox tb)
        {
            if (tb.Text == string.Empty)
            {
                tb.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                return -1.0;
            }
            double res;
            // With default styles double.TryParse also accepts thousands separators and exponents,
            // so "1e1" gives 10.
            if (double.TryParse(tb.Text, out res))
            {
                tb.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            }
            else
            {
                tb.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);

                // As with integers, an unparsable decimal is stored as -1.0, the same value as an
                // empty box.
                res = -1.0;
            }
            return res;
        }

        internal void ReceiveRuhepuls(object sender, DataChangeEventArgs args)
        {
        }

        private delegate void ReceiveStufentestDelegate(object sender, DataChangeEventArgs e);
        /// <summary>
        /// Takes over results from a step test. Aerolution data is converted into zones here. Any
        /// other completed analysis only switches to manual entry and publishes an empty set.
        /// </summary>
        internal void ReceiveStufentestData(object sender, DataChangeEventArgs e)
        {
            // The method re-invokes itself on the UI thread and returns, so everything below runs
            // on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new ReceiveStufentestDelegate(ReceiveStufentestData), sender, e);
                return;
            }

            // Argument types other than StufentestEventArgs fall through both checks and change
            // nothing.
            StufentestEventArgs args = e as StufentestEventArgs;
            if (args != null)
            {
                // The power unit is applied before any other values, so later sets are collected
                // with the right unit.
                _cbLeistung.SelectedIndex = args.Dataset.PowerUnit;
            }
            if (args != null)
            {
                // Both aerolution data sources are handled the same way.
                if (args.Dataset.MeasureDataSource == DataSource.aerolution || args.Dataset.MeasureDataSource == DataSource.aerolutionPro)
                {
                    // The locked layout is shown even when no workout data follows. In that case
                    // the fields keep their previous contents.
                    _currentSourceType = StufentestSourceType.Aerolution;
                    ProcessSourceType();
                    if (args.Dataset.AerolutionWorkoutData == null)
                    {
                        return;
                    }
                    PulsgrenzenSet pset = new PulsgrenzenSet();
                    // Aerolution zones carry their own names. GA4 gets an empty name, so
                    // ConfigureByStufentestSet hides that row. Recom is named only when TBRegSet
                    // is set.
                    pset.RecomName = args.Dataset.AerolutionWorkoutData.TBRegSet ? GlobalizationManager.Instance.GetUIString(GetType(), "AerolutionREGName") : string.Empty;
                    pset.GA1Name = GlobalizationManager.Instance.GetUIString(GetType(), "AerolutionTB1Name");
                    pset.GA2Name = GlobalizationManager.Instance.GetUIString(GetType(), "AerolutionTB2Name");
                    pset.GA3Name = GlobalizationManager.Instance.GetUIString(GetType(), "AerolutionTB3Name");
                    pset.GA4Name = string.Empty;
                    // PowerUnit 0 fills only the first pulse column and any other unit fills only
                    // the second. The unused column gets -1.
                    pset.RecomLowerPuls = args.Dataset.PowerUnit != 0 ? -1 : args.Dataset.AerolutionWorkoutData.TBRegSet ? args.Dataset.Entries[0].Puls : -1;
                    // Entries[0] is read only when TBRegSet is true. For example, PowerUnit 0 with
                    // TBRegSet and a first entry pulse of 95 gives RecomLowerPuls 95 and
                    // RecomLowerPuls2 -1.
                    pset.RecomLowerPuls2 = args.Dataset.PowerUnit == 0 ? -1 : args.Dataset.AerolutionWorkoutData.TBRegSet ? args.Dataset.Entries[0].Puls : -1;
                    pset.RecomUpperPuls = (int)(args.Dataset.PowerUnit != 0 ? -1: args.Dataset.AerolutionWorkoutData.TBRegSet ? args.Dataset.AerolutionWorkoutData.TBRegPulsMax : -1);
                    pset.RecomUpperPuls2 = (int)(args.Dataset.PowerUnit == 0 ? -1 : args.Dataset.AerolutionWorkoutData.TBRegSet ? args.Dataset.AerolutionWorkoutData.TBRegPulsMax : -1);
                    // Zones are chained: each zone's upper pulse is the next zone's lower pulse.
                    // For example, a TB1PulsMax of 130 ends GA1 and starts GA2. Without the Recom
                    // zone, GA1 starts at the pulse of the first test entry.
                    pset.GA1LowerPuls1 = (int) (args.Dataset.PowerUnit != 0 ? -1 : args.Dataset.AerolutionWorkoutData.TBRegSet ? args.Dataset.AerolutionWorkoutData.TBRegPulsMax : args.Dataset.Entries[0].Puls);
                    // With TBRegSet, GA1 starts where Recom ends. A TBRegPulsMax of 118 becomes
                    // both the Recom upper bound and the GA1 lower bound.
                    pset.GA1LowerPuls2 = (int)(args.Dataset.PowerUnit == 0 ? -1 : args.Dataset.AerolutionWorkoutData.TBRegSet ? args.Dataset.AerolutionWorkoutData.TBRegPulsMax : args.Dataset.Entries[0].Puls);
                    pset.GA1UpperPuls1 = (int)(args.Dataset.PowerUnit != 0 ? -1 : args.Dataset.AerolutionWorkoutData.TB1PulsMax);
                    pset.GA1UpperPuls2 = (int)(args.Dataset.PowerUnit == 0 ? -1 : args.Dataset.AerolutionWorkoutData.TB1PulsMax);
                    pset.GA2LowerPuls1 = (int)(args.Dataset.PowerUnit != 0 ? -1 : args.Dataset.AerolutionWorkoutData.TB1PulsMax);
                    pset.GA2LowerPuls2 = (int)(args.Dataset.PowerUnit == 0 ? -1 : args.Dataset.AerolutionWorkoutData.TB1PulsMax);
                    pset.GA2UpperPuls1 = (int)(args.Dataset.PowerUnit != 0 ? -1 : args.Dataset.AerolutionWorkoutData.TB2PulsMax);
                    pset.GA2UpperPuls2 = (int)(args.Dataset.PowerUnit == 0 ? -1 : args.Dataset.AerolutionWorkoutData.TB2PulsMax);
                    
                    // GA3 starts at TB2PulsMax, so GA2 and GA3 share that bound in the same way
                    // that GA1 and GA2 share TB1PulsMax.
                    pset.GA3LowerPuls1 = (int)(args.Dataset.PowerUnit != 0 ? -1 : args.Dataset.AerolutionWorkoutData.TB2PulsMax);
                    pset.GA3LowerPuls2 = (int)(args.Dataset.PowerUnit == 0 ? -1 : args.Dataset.AerolutionWorkoutData.TB2PulsMax);
                    // The analyser gives no top for the highest zone. GA3 and the max pulse
                    // therefore both use the age-based maximum from the formula calculator.
                    pset.GA3UpperPuls1 = args.Dataset.PowerUnit != 0 ? -1 : KarvonenformelCalculator.GetMaxPulse(ModuleBroker.Instance.CurrentCustomer.GetAge());
                    pset.GA3UpperPuls2 = args.Dataset.PowerUnit == 0 ? -1 : KarvonenformelCalculator.GetMaxPulse(ModuleBroker.Instance.CurrentCustomer.GetAge());

                    // The max pulse follows the same column rule and uses the same age-based value
                    // as the GA3 upper bound.
                    pset.MaxPulse = args.Dataset.PowerUnit != 0 ? -1 : KarvonenformelCalculator.GetMaxPulse(ModuleBroker.Instance.CurrentCustomer.GetAge());
                    pset.MaxPulse2 = args.Dataset.PowerUnit == 0 ? -1 : KarvonenformelCalculator.GetMaxPulse(ModuleBroker.Instance.CurrentCustomer.GetAge());

                    // The fat-burning pulse is split between the columns by PowerUnit in the same
                    // way.
                    pset.MaxFettverbrennung1 = (int)(args.Dataset.PowerUnit != 0 ? -1 : args.Dataset.AerolutionWorkoutData.HeartRateFatMax);
                    pset.MaxFettverbrennung2 = (int)(args.Dataset.PowerUnit == 0 ? -1 : args.Dataset.AerolutionWorkoutData.HeartRateFatMax);

                    // SourceType is set on the set because FillTextFieldsFromPulsgrenzenSet takes
                    // the source type from it. This makes it choose ConfigureByStufentestSet and
                    // keep Aerolution as the current source.
                    pset.SourceType = StufentestSourceType.Aerolution;
                    // Filling also runs SetMaxPulse with the new set's medicalMaxPulse and
                    // publishes the set.
                    FillTextFieldsFromPulsgrenzenSet(pset);
                }
                else
                {
                    // A negative AnalysisType leaves the screen unchanged.
                    if (args.Dataset.AnalysisType < 0)
                    {
                        return;
                    }
                    // The boxes themselves are not cleared here. The next edit collects them and
                    // publishes them again.
                    _currentSourceType = StufentestSourceType.FreieEingabe;
                    ProcessSourceType();
                    ContentChanged(new PulsgrenzenSet());
                }
            }
        }

        private delegate void ProcessSourceTypeDelegate();
        /// <summary>
        /// Aerolution results become read-only and the threshold and helper groups are hidden or
        /// disabled. Every other source makes all fields editable again, including the medical
        /// field. A medical limit therefore needs SetMaxPulse afterwards to re-lock the max-pulse
        /// fields.
        /// </summary>
        private void ProcessSourceType()
        {
            // InvokeSafe re-runs this method on the UI thread, and the return keeps the body from
            // also running on the calling thread.
            if (InvokeRequired)
            {
                this.InvokeSafe(ProcessSourceType);
                return;
            }

            if (_currentSourceType == StufentestSourceType.Aerolution)
            {
                // The sender logo and its label appear only for this source.
                this._senderLogo.Visible = this._labelSender.Visible = true;
                // keine schwellen sonder aus externen daten
                _groupSchwellenwerte.Visible = false;
                // Disabling the group makes all three helper buttons unusable without changing
                // their own Enabled values, so re-enabling the group restores each button's
                // earlier state.
                _groupButtons.Enabled = false;

                // The medical box is included, so after an Aerolution layout every input on the
                // screen is read-only.
                _tbAerobicLeistung.ReadOnly =
                    _tbAerobicTLak.ReadOnly =
                    _tbAerobicTPuls.ReadOnly =
                    _tbAnaerobicLeistung.ReadOnly =
                    _tbAnaerobicTLak.ReadOnly =
                    _tbAnaerobicTPuls.ReadOnly =
                    _tbGA1LakL.ReadOnly =
                    _tbGA1LakU.ReadOnly =
                    _tbGA1PulsL.ReadOnly =
                    _tbGA1PulsL2.ReadOnly =
                    _tbGA1PulsU.ReadOnly =
                    _tbGA1PulsU2.ReadOnly =
                    _tbGA2LakL.ReadOnly =
                    _tbGA2LakU.ReadOnly =
                    _tbGA2PulsL.ReadOnly =
                    _tbGA2PulsL2.ReadOnly =
                    _tbGA2PulsU.ReadOnly =
                    _tbGA2PulsU2.ReadOnly =
                    _tbGA3LakL.ReadOnly =
                    _tbGA3LakU.ReadOnly =
                    _tbGA3PulsL.ReadOnly =
                    _tbGA3PulsL2.ReadOnly =
                    _tbGA3PulsU.ReadOnly =
                    _tbGA3PulsU2.ReadOnly =
                    _tbGA4LakL.ReadOnly =
                    _tbGA4LakU.ReadOnly =
                    _tbGA4PulsL.ReadOnly =
                    _tbGA4PulsL2.ReadOnly =
                    _tbGA4PulsU.ReadOnly =
                    _tbGA4PulsU2.ReadOnly =
                    _tbRecomL.ReadOnly =
                    _tbRecomL2.ReadOnly =
                    _tbRecomLakL.ReadOnly =
                    _tbRecomU.ReadOnly =
                    _tbRecomU2.ReadOnly =
                    _tbRecomLakU.ReadOnly =
                    _tbMaxFett1.ReadOnly=
                    _tbMaxFett2.ReadOnly=
                    _tbMaxPuls1.ReadOnly =
                    _tbMaxPuls2.ReadOnly =
                    _tbMedMaxpulse.ReadOnly = true;
            }
            else
            {
                this._senderLogo.Visible = this._labelSender.Visible = false;
                _groupSchwellenwerte.Visible = true;
                _groupButtons.Enabled = true;

                // Clearing ReadOnly does not touch Enabled, so lactate boxes that were disabled
                // for a Basic license stay disabled.
                _tbAerobicLeistung.ReadOnly =
                    _tbAerobicTLak.ReadOnly =
                    _tbAerobicTPuls.ReadOnly =
                    _tbAnaerobicLeistung.ReadOnly =
                    _tbAnaerobicTLak.ReadOnly =
                    _tbAnaerobicTPuls.ReadOnly =
                    _tbGA1LakL.ReadOnly =
                    _tbGA1LakU.ReadOnly =
                    _tbGA1PulsL.ReadOnly =
                    _tbGA1PulsL2.ReadOnly =
                    _tbGA1PulsU.ReadOnly =
                    _tbGA1PulsU2.ReadOnly =
                    _tbGA2LakL.ReadOnly =
                    _tbGA2LakU.ReadOnly =
                    _tbGA2PulsL.ReadOnly =
                    _tbGA2PulsL2.ReadOnly =
                    _tbGA2PulsU.ReadOnly =
                    _tbGA2PulsU2.ReadOnly =
                    _tbGA3LakL.ReadOnly =
                    _tbGA3LakU.ReadOnly =
                    _tbGA3PulsL.ReadOnly =
                    _tbGA3PulsL2.ReadOnly =
                    _tbGA3PulsU.ReadOnly =
                    _tbGA3PulsU2.ReadOnly =
                    _tbGA4LakL.ReadOnly =
                    _tbGA4LakU.ReadOnly =
                    _tbGA4PulsL.ReadOnly =
                    _tbGA4PulsL2.ReadOnly =
                    _tbGA4PulsU.ReadOnly =
                    _tbGA4PulsU2.ReadOnly =
                    _tbRecomL.ReadOnly =
                    _tbRecomL2.ReadOnly =
                    _tbRecomLakL.ReadOnly =
                    _tbRecomU.ReadOnly =
                    _tbRecomU2.ReadOnly =
                    _tbRecomLakU.ReadOnly =
                    _tbMaxFett1.ReadOnly=
                    _tbMaxFett2.ReadOnly=
                    _tbMaxPuls1.ReadOnly =
                    _tbMaxPuls2.ReadOnly =
                    _tbMedMaxpulse.ReadOnly = false;
            }
        }

        /// <summary>
        /// Keeps the latest published zones for the step-test button. Any other argument type
        /// clears them.
        /// </summary>
        internal void ReceivePulsgrenzen(object sender, DataChangeEventArgs e)
        {
            // A null argument or any other argument type stores null. ButtonStufentestClick then
            // only changes the source type.
            PulsgrenzenChangedEventArgs args = e as PulsgrenzenChangedEventArgs;

            GetTempStore().ReceivedPulsgrenzen = args != null ? args.Pulsgrenzen : null;
        }

        /// <summary>
        /// Returns the temp store of the current customer, creating it on first use. Received data
        /// therefore stays separate per customer.
        /// </summary>
        private PulsgrenzenTempStore GetTempStore()
        {
            // The customer is read at call time, so a change of customer also changes which store
            // is used.
            Customer customer = ModuleBroker.Instance.CurrentCustomer;
            // The store is fetched twice. The cast below requires that any store already
            // registered for this customer is a PulsgrenzenTempStore.
            if (_module.DataController.GetTempStore(customer) == null)
            {
                _module.DataController.SetTempStore(customer, new PulsgrenzenTempStore());
            }
            return (PulsgrenzenTempStore)_module.DataController.GetTempStore(customer);
        }

        /// <summary>
        /// Stores the limit derived from prior illnesses. It is used when CalcTempMaxPuls next
        /// runs.
        /// </summary>
        internal void ReceiveMedicalMaxPulse(object sender, DataChangeEventArgs args)
        {
            // Other argument types are ignored and the previous value is kept, unlike
            // ReceivePulsgrenzen, which clears its value.
            MedicalMaxPulseChangeArgs margs = args as MedicalMaxPulseChangeArgs;
            if (margs != null)
            {
                GetTempStore().Vorerkrankungen = margs;
            }
        }
        /// <summary>
        /// Stores the limit derived from medication, the second input to CalcTempMaxPuls.
        /// </summary>
        internal void ReceiveBetaBlockerMaxPulse(object sender, DataChangeEventArgs args)
        {
            // Only MedicalMaxPulseChangeArgs replace the stored value. Nothing on screen changes
            // until FillData next calls CalcTempMaxPuls.
            MedicalMaxPulseChangeArgs margs = args as MedicalMaxPulseChangeArgs;
            if (margs != null)
            {
                GetTempStore().Medikamente = margs;
            }
        }

        /// <summary>
        /// Every valid edit re-collects the whole screen into a new set and publishes it, so the
        /// summary always sees a complete set.
        /// </summary>
        private void IntTextChanged(object sender, EventArgs e)
        {
            // Bulk writes set the flag, so programmatic changes neither recolour nor publish.
            if (!_dontParse)
            {
                // The sender is the edited box. Parsing it here only recolours it, because
                // CollectPulsgrenzenData parses every box again.
                OskTextBox tb = sender as OskTextBox;
                ParseIntTextbox(ref tb);
                // A fresh set is built each time, so properties that CollectPulsgrenzenData does
                // not write, such as RuhePuls, keep the new set's defaults.
                PulsgrenzenSet get = new PulsgrenzenSet();

                CollectPulsgrenzenData(get);
                // Publishes directly to the summary, the same way ContentChanged does.
                PulsgrenzenSummaryController.SetPulsgrenzenSet(get);
            }
        }
        /// <summary>
        /// Works like IntTextChanged but recolours the edited box by the decimal rules.
        /// </summary>
        private void DoubleTextChanged(object sender, EventArgs e)
        {
            if (!_dontParse)
            {
                OskTextBox tb = sender as OskTextBox;
                ParseDoubleTextbox(ref tb);
                PulsgrenzenSet get = new PulsgrenzenSet();

                CollectPulsgrenzenData(get);
                PulsgrenzenSummaryController.SetPulsgrenzenSet(get);
            }
        }

        #region Paint GA-Paneldrawing
        /// <summary>
        /// Stripe colours change with the source, so the Aerolution zone colours match the
        /// analyser's own scheme.
        /// </summary>
        private void BackRecomPaint(object sender, PaintEventArgs e)
        {
            // The fixed colour applies to every source except Aerolution.
            PaintBlock((Control)sender, e.Graphics, _currentSourceType == StufentestSourceType.Aerolution?GUITools.GetColor(EvmeVioColors.AerolutionREGColor):Color.FromArgb(32, 144, 32));
        }
        private void BackGa1Paint(object sender, PaintEventArgs e)
        {
            PaintBlock((Control)sender, e.Graphics, _currentSourceType == StufentestSourceType.Aerolution?GUITools.GetColor(EvmeVioColors.AerolutionTB1Color):Color.FromArgb(32, 238, 32));
        }
        private void PanelBackGa2Paint(object sender, PaintEventArgs e)
        {
            PaintBlock((Control)sender, e.Graphics, _currentSourceType == StufentestSourceType.Aerolution ? GUITools.GetColor(EvmeVioColors.AerolutionTB2Color) : Color.FromArgb(238, 238, 32));
        }
        private void BackGa3Paint(object sender, PaintEventArgs e)
        {
            PaintBlock((Control)sender, e.Graphics, _currentSourceType == StufentestSourceType.Aerolution ? GUITools.GetColor(EvmeVioColors.AerolutionTB3Color) : Color.FromArgb(255, 136, 32));
        }
        /// <summary>
        /// GA4 has a single colour and is static, because Aerolution sets carry an empty GA4 name
        /// and so keep that row hidden.
        /// </summary>
        private static void BackGa4Paint(object sender, PaintEventArgs e)
        {
            PaintBlock((Control)sender, e.Graphics, Color.FromArgb(238, 0, 0));
        }
        /// <summary>
        /// Paints only a 10-pixel stripe at the left edge of the row panel; the rest keeps the
        /// panel's BackColor.
        /// </summary>
        private static void PaintBlock(Control sender, Graphics g, Color col)
        {
            // The stripe is 10 pixels wide and as tall as the panel, so the 35-pixel GA3 row gets
            // a 35-pixel stripe.
            Rectangle rec = new Rectangle(0, 0, 10, sender.Height);
            // A new brush is created and disposed on every paint.
            using (Brush b = new SolidBrush(col))
            {
                g.FillRectangle(b, rec);
            }
        }
        #endregion

        /// <summary>
        /// Copies the zones received from diagnostics. Their max pulse is replaced by the age-based
        /// value. If nothing has been received, the source type still changes but the fields stay
        /// as they are.
        /// </summary>
        private void ButtonStufentestClick(object sender, EventArgs e)
        {
            PulsgrenzenTempStore store = GetTempStore();
            _currentSourceType = StufentestSourceType.Stufentest;

            if (store != null && store.ReceivedPulsgrenzen!=null)
            {
                // All five rows are shown first. FillTextFieldsFromPulsgrenzenSet then
                // reconfigures the rows by the received set's own source type.
                _backRecom.Visible = _backGA1.Visible = _backGA2.Visible = _backGA3.Visible = _backGA4.Visible = true;
                // The stored set itself is changed, so the age-based values stay on it for later
                // clicks and later fills.
                store.ReceivedPulsgrenzen.MaxPulse = KarvonenformelCalculator.GetMaxPulse(ModuleBroker.Instance.CurrentCustomer.GetAge());
                store.ReceivedPulsgrenzen.MaxPulse2 = KarvonenformelCalculator.GetMaxPulse(ModuleBroker.Instance.CurrentCustomer.GetAge());

                FillTextFieldsFromPulsgrenzenSet(store.ReceivedPulsgrenzen);
            }
        }

        private delegate void CollectPulsgrenzenDataDelegate(PulsgrenzenSet set);
        /// <summary>
        /// Must run on the UI thread because it reads the controls. Parsing also recolours invalid
        /// fields.
        /// </summary>
        private void CollectPulsgrenzenData(PulsgrenzenSet set)
        {
            if (InvokeRequired)
            {
                // Control.Invoke waits until the UI thread has finished, so a caller on another
                // thread gets the set back already filled.
                Invoke(new CollectPulsgrenzenDataDelegate(CollectPulsgrenzenData), set);
                return;
            }

            // The current source type is written twice, so both properties always agree after a
            // collect.
            set.SourceType = _currentSourceType;
            set.SelectedSourceType = _currentSourceType;
            // The threshold lactate and power values are parsed as decimals and the threshold
            // pulses as whole numbers.
            set.IANSLak = ParseDoubleTextbox(ref _tbAnaerobicTLak);
            set.IANSPuls = ParseIntTextbox(ref _tbAnaerobicTPuls);
            set.IANSLeistung = ParseDoubleTextbox(ref _tbAnaerobicLeistung);
            set.IASLak = ParseDoubleTextbox(ref _tbAerobicTLak);
            set.IASPuls = ParseIntTextbox(ref _tbAerobicTPuls);
            set.IASLeistung = ParseDoubleTextbox(ref _tbAerobicLeistung);

            set.medicalMaxPulse = ParseIntTextbox(ref _tbMedMaxpulse);
            // The ignore flag is stored with every collect. Only FillData reads it back.
            set.MaxPulseIgnored = _ignoreMaxPulse;
            set.medicalMaxPulse = ParseIntTextbox(ref _tbMedMaxpulse);

            set.RecomLowerLak = ParseDoubleTextbox(ref _tbRecomLakL);
            set.RecomUpperLak = ParseDoubleTextbox(ref _tbRecomLakU);
            set.RecomLowerPuls = ParseIntTextbox(ref _tbRecomL);
            set.RecomLowerPuls2 = ParseIntTextbox(ref _tbRecomL2);
            set.RecomUpperPuls = ParseIntTextbox(ref _tbRecomU);
            set.RecomUpperPuls2 = ParseIntTextbox(ref _tbRecomU2);
            // Names come from the labels, so they match whatever the last Configure or
            // ConfigureByStufentestSet call displayed.
            set.RecomName = _lRecom.Text;
            set.GA1LakL = ParseDoubleTextbox(ref _tbGA1LakL);
            set.GA1LakU = ParseDoubleTextbox(ref _tbGA1LakU);
            set.GA1LowerPuls1 = ParseIntTextbox(ref _tbGA1PulsL);
            set.GA1LowerPuls2 = ParseIntTextbox(ref _tbGA1PulsL2);
            set.GA1UpperPuls1 = ParseIntTextbox(ref _tbGA1PulsU);
            set.GA1UpperPuls2 = ParseIntTextbox(ref _tbGA1PulsU2);
            set.GA1Name = _lGA1.Text;
            set.GA2LakL = ParseDoubleTextbox(ref _tbGA2LakL);
            set.GA2LakU = ParseDoubleTextbox(ref _tbGA2LakU);
            set.GA2LowerPuls1 = ParseIntTextbox(ref _tbGA2PulsL);
            set.GA2LowerPuls2 = ParseIntTextbox(ref _tbGA2PulsL2);
            set.GA2UpperPuls1 = ParseIntTextbox(ref _tbGA2PulsU);
            set.GA2UpperPuls2 = ParseIntTextbox(ref _tbGA2PulsU2);
            set.GA2Name = _lGA2.Text;
            set.GA3LakL = ParseDoubleTextbox(ref _tbGA3LakL);
            set.GA3LakU = ParseDoubleTextbox(ref _tbGA3LakU);
            set.GA3LowerPuls1 = ParseIntTextbox(ref _tbGA3PulsL);
            set.GA3LowerPuls2 = ParseIntTextbox(ref _tbGA3PulsL2);
            set.GA3UpperPuls1 = ParseIntTextbox(ref _tbGA3PulsU);
            set.GA3UpperPuls2 = ParseIntTextbox(ref _tbGA3PulsU2);
            set.GA3Name = _lGA3.Text;
            set.GA4LakL = ParseDoubleTextbox(ref _tbGA4LakL);
            set.GA4LakU = ParseDoubleTextbox(ref _tbGA4LakU);
            set.GA4LowerPuls1 = ParseIntTextbox(ref _tbGA4PulsL);
            set.GA4LowerPuls2 = ParseIntTextbox(ref _tbGA4PulsL2);
            set.GA4UpperPuls1 = ParseIntTextbox(ref _tbGA4PulsU);
            set.GA4UpperPuls2 = ParseIntTextbox(ref _tbGA4PulsU2);
            set.GA4Name = _lGA4.Text;
            // A locked max-pulse box still holds the medical limit, so that limit is collected as
            // the max pulse.
            set.MaxPulse = ParseIntTextbox(ref _tbMaxPuls1);
            set.MaxPulse2 = ParseIntTextbox(ref _tbMaxPuls2);
            // This is the combo box index, in the order set up in Init.
            set.LeistungEinheit = _cbLeistung.SelectedIndex;

            // A hidden fat-burning box is still parsed, so any text left in it is collected.
            set.MaxFettverbrennung1 = ParseIntTextbox(ref _tbMaxFett1);
            set.MaxFettverbrennung2 = ParseIntTextbox(ref _tbMaxFett2);
        }

        private delegate void FillDataDelegate(PulsgrenzenSet pset);
        /// <summary>
        /// Writes a set to the screen. The source type is taken from the set before Configure runs,
        /// because Configure uses it for the fat-burning row. The names are copied back into the
        /// set after configuration.
        /// </summary>
        private void FillTextFieldsFromPulsgrenzenSet(PulsgrenzenSet pset)
        {
            if (InvokeRequired)
            {
                Invoke(new FillDataDelegate(FillTextFieldsFromPulsgrenzenSet), pset);
                return;
            }

            // The flag is set before any box is written and is cleared only near the end, so none
            // of the writes below trigger parsing.
            _dontParse = true;

            _currentSourceType = pset.SourceType;
            switch (_currentSourceType)
            {
                // Karvonenformel sets use their own zone configuration.
                case StufentestSourceType.Karvonenformel:
                    Configure(Module.Configuration.Karvonenformelbereiche);
                    break;
                // Both external sources take their row names from the set itself.
                case StufentestSourceType.ExterneAuswertung:
                    ConfigureByStufentestSet(pset);
                    break;
                case StufentestSourceType.Aerolution:
                    ConfigureByStufentestSet(pset);
                    break;
                // Every other source, including Stufentest, FreieEingabe, MedizinischerFilter and
                // Undefinded, uses the standard Pulsbereiche.
                default:
                    Configure(Module.Configuration.Pulsbereiche);
                    break;
            }
            // Names are copied back from the labels, so a set configured by ids carries the
            // displayed names when it is published.
            SetCurrentNamesToSet(ref pset);


            // fülle die textboxen

            _tbGA1LakL.Text = pset.GA1LakL > 0?pset.GA1LakL.ToString():string.Empty;
            // For pulse values only exactly -1 means empty. Other values, such as 0 or -2, are
            // shown as numbers.
            _tbGA1PulsL.Text = pset.GA1LowerPuls1 == -1 ? string.Empty : pset.GA1LowerPuls1.ToString();
            _tbGA1PulsL2.Text = pset.GA1LowerPuls2 == -1 ? string.Empty : pset.GA1LowerPuls2.ToString();
            // Lactate values use > 0, so 0.0 and every negative value are shown as an empty box.
            _tbGA1LakU.Text = pset.GA1LakU > 0?pset.GA1LakU.ToString():string.Empty;
            _tbGA1PulsU.Text = pset.GA1UpperPuls1 == -1 ? string.Empty : pset.GA1UpperPuls1.ToString();
            _tbGA1PulsU2.Text = pset.GA1UpperPuls2 == -1 ? string.Empty : pset.GA1UpperPuls2.ToString();

            _tbGA2LakL.Text = pset.GA2LakL > 0 ? pset.GA2LakL.ToString() : string.Empty;
            _tbGA2PulsL.Text = pset.GA2LowerPuls1 == -1 ? string.Empty : pset.GA2LowerPuls1.ToString();
            _tbGA2PulsL2.Text = pset.GA2LowerPuls2 == -1 ? string.Empty : pset.GA2LowerPuls2.ToString();
            _tbGA2LakU.Text = pset.GA2LakU > 0 ? pset.GA2LakU.ToString() : string.Empty;
            _tbGA2PulsU.Text = pset.GA2UpperPuls1 == -1 ? string.Empty : pset.GA2UpperPuls1.ToString();
            _tbGA2PulsU2.Text = pset.GA2UpperPuls2 == -1 ? string.Empty : pset.GA2UpperPuls2.ToString();

            _tbGA3LakL.Text = pset.GA3LakL > 0 ? pset.GA3LakL.ToString() : string.Empty;
            _tbGA3PulsL.Text = pset.GA3LowerPuls1 == -1 ? string.Empty : pset.GA3LowerPuls1.ToString();
            _tbGA3PulsL2.Text = pset.GA3LowerPuls2 == -1 ? string.Empty : pset.GA3LowerPuls2.ToString();
            _tbGA3LakU.Text = pset.GA3LakU > 0 ? pset.GA3LakU.ToString() : string.Empty;
            _tbGA3PulsU.Text = pset.GA3UpperPuls1 == -1 ? string.Empty : pset.GA3UpperPuls1.ToString();
            _tbGA3PulsU2.Text = pset.GA3UpperPuls2 == -1 ? string.Empty : pset.GA3UpperPuls2.ToString();

            _tbGA4LakL.Text = pset.GA4LakL > 0 ? pset.GA4LakL.ToString() : string.Empty;
            _tbGA4PulsL.Text = pset.GA4LowerPuls1 == -1 ? string.Empty : pset.GA4LowerPuls1.ToString();
            _tbGA4PulsL2.Text = pset.GA4LowerPuls2 == -1 ? string.Empty : pset.GA4LowerPuls2.ToString();
            _tbGA4LakU.Text = pset.GA4LakU > 0 ? pset.GA4LakU.ToString() : string.Empty;
            _tbGA4PulsU.Text = pset.GA4UpperPuls1 == -1 ? string.Empty : pset.GA4UpperPuls1.ToString();
            _tbGA4PulsU2.Text = pset.GA4UpperPuls2 == -1 ? string.Empty : pset.GA4UpperPuls2.ToString();

            // The Recom row follows the same rules: -1 for pulse and > 0 for lactate.
            _tbRecomL.Text = pset.RecomLowerPuls == -1 ? string.Empty : pset.RecomLowerPuls.ToString();
            _tbRecomL2.Text = pset.RecomLowerPuls2 == -1 ? string.Empty : pset.RecomLowerPuls2.ToString();
            _tbRecomLakL.Text = pset.RecomLowerLak > 0?pset.RecomLowerLak.ToString():string.Empty;
            _tbRecomU.Text = pset.RecomUpperPuls == -1 ? string.Empty : pset.RecomUpperPuls.ToString();
            _tbRecomU2.Text = pset.RecomUpperPuls2 == -1 ? string.Empty : pset.RecomUpperPuls2.ToString();
            _tbRecomLakU.Text = pset.RecomUpperLak > 0?pset.RecomUpperLak.ToString():string.Empty;

            // When a medical limit is present, SetMaxPulse below replaces both of these values.
            _tbMaxPuls1.Text = pset.MaxPulse == -1 ? string.Empty : pset.MaxPulse.ToString();
            _tbMaxPuls2.Text = pset.MaxPulse2 == -1 ? string.Empty : pset.MaxPulse2.ToString();

            // The threshold lactate values follow the same > 0 rule as the zone lactate values.
            _tbAerobicTLak.Text = pset.IASLak > 0 ? pset.IASLak.ToString() : string.Empty;
            _tbAnaerobicTLak.Text = pset.IANSLak > 0 ? pset.IANSLak.ToString() : string.Empty;

            // Power values are shown only when they are positive, formatted in the current
            // culture.
            _tbAerobicLeistung.Text = pset.IASLeistung > 0 ? pset.IASLeistung.ToString() : string.Empty;
            _tbAnaerobicLeistung.Text = pset.IANSLeistung > 0 ? pset.IANSLeistung.ToString() : string.Empty;

            _tbAerobicTPuls.Text = pset.IASPuls == -1 ? string.Empty : pset.IASPuls.ToString();
            _tbAnaerobicTPuls.Text = pset.IANSPuls == -1 ? string.Empty : pset.IANSPuls.ToString();

            // The index must be -1 or one of the three items added in Init, otherwise the combo
            // box throws.
            _cbLeistung.SelectedIndex = pset.LeistungEinheit;
            _tbMaxFett1.Text = pset.MaxFettverbrennung1 == -1 ? string.Empty : pset.MaxFettverbrennung1.ToString();
            _tbMaxFett2.Text = pset.MaxFettverbrennung2 == -1 ? string.Empty : pset.MaxFettverbrennung2.ToString();

             _tbMedMaxpulse.Text = pset.medicalMaxPulse > 0 ? string.Empty : pset.medicalMaxPulse.ToString();
             // Must run after the max-pulse fields are filled, so a medical limit overwrites them
             // and locks them.
             SetMaxPulse(pset.medicalMaxPulse);
             // Parsing is re-enabled before publishing, so later edits are reported again.
             _dontParse = false;
            // The set is published exactly as passed in. Values that SetMaxPulse wrote on screen
            // reach the summary only with the next collect.
            ContentChanged(pset);


        }

        /// <summary>
        /// Builds the zone rows from the names carried in the set. A row with an empty name is
        /// hidden.
        /// </summary>
        private void ConfigureByStufentestSet(PulsgrenzenSet pulsgrenzenSet)
        {
            // Only the names are taken from the set. A row is visible exactly when its name is not
            // empty.
            Pulsbereich recompulsbereich = new Pulsbereich() { Name = pulsgrenzenSet.RecomName };
            recompulsbereich.Visible = !string.IsNullOrEmpty(recompulsbereich.Name);
            Pulsbereich ga1pulsbereich = new Pulsbereich() { Name = pulsgrenzenSet.GA1Name };
            ga1pulsbereich.Visible = !string.IsNullOrEmpty(ga1pulsbereich.Name);
            Pulsbereich ga2pulsbereich = new Pulsbereich() { Name = pulsgrenzenSet.GA2Name };
            ga2pulsbereich.Visible = !string.IsNullOrEmpty(ga2pulsbereich.Name);
            Pulsbereich ga3pulsbereich = new Pulsbereich() { Name = pulsgrenzenSet.GA3Name };
            ga3pulsbereich.Visible = !string.IsNullOrEmpty(ga3pulsbereich.Name);
            Pulsbereich ga4pulsbereich = new Pulsbereich() { Name = pulsgrenzenSet.GA4Name };
            ga4pulsbereich.Visible = !string.IsNullOrEmpty(ga4pulsbereich.Name);

            // The row panels follow the computed visibility, so an empty GA4 name hides the whole
            // GA4 row.
            _backRecom.Visible = recompulsbereich.Visible;
            _backGA1.Visible = ga1pulsbereich.Visible;
            _backGA2.Visible = ga2pulsbereich.Visible;
            _backGA3.Visible = ga3pulsbereich.Visible;
            _backGA4.Visible = ga4pulsbereich.Visible;
            // The fat-burning row is hidden for Karvonenformel and ExterneAuswertung, so
            // Aerolution keeps it.
            _tbMaxFett2.Visible= _lMaxFett.Visible = _tbMaxFett1.Visible= !(_currentSourceType == StufentestSourceType.Karvonenformel || _currentSourceType == StufentestSourceType.ExterneAuswertung);

            // Labels receive the set's names directly. An empty name leaves an empty label on a
            // hidden row.
            _lGA1.Text = ga1pulsbereich.Name;
            _lGA2.Text = ga2pulsbereich.Name;
            _lGA3.Text = ga3pulsbereich.Name;
            _lGA4.Text = ga4pulsbereich.Name;
            _lRecom.Text = recompulsbereich.Name;
        }

        private delegate void ConfigureDelegate(Pulsbereich[] bereiche);
        /// <summary>
        /// Looks up the zones by fixed ids. A missing zone hides its row and empties its label.
        /// </summary>
        private void Configure(Pulsbereich[] bereiche)
        {
            if (InvokeRequired)
            {
                // The array is wrapped in an object array so that it is passed as one argument
                // rather than spread into separate parameters.
                Invoke(new ConfigureDelegate(Configure), new object[] { bereiche });
                return;
            }
            // Zones are looked up by these fixed ids, in the array that was passed in.
            Pulsbereich recompulsbereich = Configuration.GetPulsBereich(bereiche, "recom");
            Pulsbereich ga1pulsbereich = Configuration.GetPulsBereich(bereiche, "GA1");
            Pulsbereich ga2pulsbereich = Configuration.GetPulsBereich(bereiche, "GA2");
            Pulsbereich ga3pulsbereich = Configuration.GetPulsBereich(bereiche, "GA3");
            Pulsbereich ga4pulsbereich = Configuration.GetPulsBereich(bereiche, "GA4");

            // A zone must exist and be marked Visible for its row to show.
            _backRecom.Visible = recompulsbereich != null && recompulsbereich.Visible;
            _backGA1.Visible = ga1pulsbereich != null && ga1pulsbereich.Visible;
            _backGA2.Visible = ga2pulsbereich != null && ga2pulsbereich.Visible;
            _backGA3.Visible = ga3pulsbereich != null && ga3pulsbereich.Visible;
            _backGA4.Visible = ga4pulsbereich != null && ga4pulsbereich.Visible;
            // Unlike ConfigureByStufentestSet, this method hides the fat-burning row only for
            // Karvonenformel.
            _tbMaxFett2.Visible = _lMaxFett.Visible = _tbMaxFett1.Visible =!(_currentSourceType == StufentestSourceType.Karvonenformel);

            _lGA1.Text = ga1pulsbereich == null ? "" : ga1pulsbereich.Name;
            _lGA2.Text = ga2pulsbereich == null ? "" : ga2pulsbereich.Name;
            _lGA3.Text = ga3pulsbereich == null ? "" : ga3pulsbereich.Name;
            _lGA4.Text = ga4pulsbereich == null ? "" : ga4pulsbereich.Name;
            _lRecom.Text = recompulsbereich == null ? "" : recompulsbereich.Name;
        }
        /// <summary>
        /// Leaves RuhePuls unchanged when the resting-pulse service is unavailable. The value is
        /// rounded to whole beats, so 61.5 becomes 62.
        /// </summary>
        private static void FillRuhepulsIntoSet(ref PulsgrenzenSet set)
        {
            if (ModuleBroker.Instance.ServiceAvailable("Ruhepuls.default"))
            {
                
                // The resting-pulse service is called with the customer's internal id and returns
                // a double.
                double userresult = ((Ruhepuls.GetRuhepulsDelegate)ModuleBroker.Instance.GetModuleService("Ruhepuls.default"))(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                // Math.Round with zero digits uses round-half-to-even by default, so 61.5 gives 62
                // and 62.5 also gives 62.
                set.RuhePuls = (int)Math.Round(userresult, 0);
            }
        }

        /// <summary>
        /// The percentages are copied into the calculator's static fields before calculating, so
        /// the configuration decides the zone bounds. Ids that do not match any zone are ignored.
        /// </summary>
        private void ButtonKarvonenformelClick(object sender, EventArgs e)
        {
            // Null entries are skipped. A zone missing from the configuration leaves the
            // calculator's previous static percentages in place.
            foreach (Pulsbereich bereich in Module.Configuration.Karvonenformelbereiche)
            {
                if (bereich != null)
                {
                    // The id checks are independent ifs, so if an id appears more than once the
                    // last entry wins.
                    if (bereich.Id == "recom")
                    {
                        KarvonenformelCalculator.RecomLower = bereich.lowerPercentage;
                        KarvonenformelCalculator.RecomUpper = bereich.upperPercentage;
                    }
                    if (bereich.Id == "GA1")
                    {
                        KarvonenformelCalculator.GA1Lower = bereich.lowerPercentage;
                        KarvonenformelCalculator.GA1Upper = bereich.upperPercentage;
                    }
                    if (bereich.Id == "GA2")
                    {
                        KarvonenformelCalculator.GA2Lower = bereich.lowerPercentage;
                        KarvonenformelCalculator.GA2Upper = bereich.upperPercentage;
                    }
                    if (bereich.Id == "GA3")
                    {
                        KarvonenformelCalculator.GA3Lower = bereich.lowerPercentage;
                        KarvonenformelCalculator.GA3Upper = bereich.upperPercentage;
                    }
                    if (bereich.Id == "GA4")
                    {
                        KarvonenformelCalculator.GA4Lower = bereich.lowerPercentage;
                        KarvonenformelCalculator.GA4Upper = bereich.upperPercentage;
                    }
                }
            }
            PulsgrenzenSet set = new PulsgrenzenSet();

            FillRuhepulsIntoSet(ref set);
            // Without a resting pulse the formula cannot run. The source type stays unchanged and
            // a warning is shown.
            if(set.RuhePuls == -1)
            {
                EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetUIString(GetType(),
                                          "warningruhepuls"), GlobalizationManager.Instance.GetUIString(GetType(), "warningkarvonenformel"), false);
                return;// beenden
            }
            // The source type changes only after the resting-pulse check has passed, so a failed
            // attempt leaves the screen as it was.
            _currentSourceType = StufentestSourceType.Karvonenformel;
            
            // Age comes from the current customer, and the calculator fills the set through the
            // ref parameter.
            KarvonenformelCalculator.CalcKarvonenformel(ref set, ModuleBroker.Instance.CurrentCustomer.GetAge());
            // FillTextFieldsFromPulsgrenzenSet takes the source type from the set's SourceType, so
            // the Karvonenformel layout applies only if the calculated set carries that source.
            FillTextFieldsFromPulsgrenzenSet(set);
        }
        /// <summary>
        /// Copies the five zone captions currently on screen into the set's name properties.
        /// </summary>
        private void SetCurrentNamesToSet(ref PulsgrenzenSet set)
        {
            set.RecomName = _lRecom.Text;
            set.GA1Name = _lGA1.Text;
            set.GA2Name = _lGA2.Text;
            set.GA3Name = _lGA3.Text;
            set.GA4Name = _lGA4.Text;
        }

        /// <summary>
        /// A medical limit keeps its source type through a reset. Any other source falls back to
        /// manual entry. The cleared screen is then published.
        /// </summary>
        private void ButtonResetClick(object sender, EventArgs e)
        {
            if (_currentSourceType != StufentestSourceType.MedizinischerFilter)
            {
                _currentSourceType = StufentestSourceType.FreieEingabe;
            }
            // Clearing happens after the source decision because Configure, called inside
            // ClearTextFields, reads it for the fat-burning row.
            ClearTextFields();
            PulsgrenzenSet set = new PulsgrenzenSet();

            SetCurrentNamesToSet(ref set);

            // After clearing, every empty box collects as -1. Locked max-pulse boxes and the
            // medical box keep their values and are collected with them.
            CollectPulsgrenzenData(set);
            ContentChanged(set);


        }

        /// <summary>
        /// Unlocks the max-pulse fields only after the user confirms the warning. The flag is saved
        /// with the next collected set.
        /// </summary>
        private void ButtonIgnoreClick(object sender, EventArgs e)
        {
            // Nothing changes unless the answer is Yes.
            if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetUIString(GetType(), "warningvorerkrankung")) == DialogResult.Yes)
            {
                // Neither DoReset nor ClearTextFields resets this flag. Only FillData reloads it
                // from a set.
                _ignoreMaxPulse = true;
                _tbMaxPuls1.ReadOnly = _tbMaxPuls2.ReadOnly= false;
            }
        }

        /// <summary>
        /// Publishes the given set to the summary without reading the screen.
        /// </summary>
        private static void ContentChanged(PulsgrenzenSet set)
        {
            // NICHT! auf den receive event hören, weil man dort nicht den Kunden prüfen kann...
            PulsgrenzenSummaryController.SetPulsgrenzenSet(set);
        }

        /// <summary>
        /// Focus entering any wired child raises this control's own GotFocus, so the host sees
        /// focus for the screen as a whole.
        /// </summary>
        private void ContentGroupEnter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        /// <summary>
        /// Leaving any wired child raises LostFocus on this control in the same way.
        /// </summary>
        private void ContentGroupLeave(object sender, EventArgs e)
        {
            OnLostFocus(e);
        }

        /// <summary>
        /// Focus starts on the step-test button.
        /// </summary>
        public override bool FocusFirstElement()
        {
            // Focus is placed before the base call, and the base result is returned.
            this._buttonStufentest.Focus();
            return base.FocusFirstElement();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here. The child controls are disposed by
            // the base class as members of Controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Builds the layout: the threshold group and the helper group sit side by side above the
        /// zone grid. Every pulse box is wired to IntTextChanged and every lactate and power box to
        /// DoubleTextChanged. The medical box is not wired to either.
        /// </summary>
        private void InitializeComponent()
        {
            _contentGroup = new FilledGroupBox();
            _tbMaxFett2 = new OskTextBox();
            _tbMaxFett1 = new OskTextBox();
            _lMaxFett = new Label();
            _tbMaxPuls2 = new OskTextBox();
            _lPuls2 = new Label();
            _lRadfahren = new Label();
            _tbMaxPuls1 = new OskTextBox();
            _lLaktat2 = new Label();
            _lLaufen = new Label();
            _lMaximalpuls = new Label();
            _backRecom = new Panel();
            label13 = new Label();
            label8 = new Label();
            label3 = new Label();
            _lRecom = new Label();
            _tbRecomL = new OskTextBox();
            _tbRecomLakL = new OskTextBox();
            _tbRecomL2 = new OskTextBox();
            _tbRecomU = new OskTextBox();
            _tbRecomLakU = new OskTextBox();
            _tbRecomU2 = new OskTextBox();
            _backGA1 = new Panel();
            label14 = new Label();
            label9 = new Label();
            label4 = new Label();
            _tbGA1LakL = new OskTextBox();
            _lGA1 = new Label();
            _tbGA1LakU = new OskTextBox();
            _tbGA1PulsL = new OskTextBox();
            _tbGA1PulsL2 = new OskTextBox();
            _tbGA1PulsU = new OskTextBox();
            _tbGA1PulsU2 = new OskTextBox();
            _backGA2 = new Panel();
            label15 = new Label();
            label10 = new Label();
            label5 = new Label();
            _tbGA2LakU = new OskTextBox();
            _lGA2 = new Label();
            _tbGA2PulsL = new OskTextBox();
            _tbGA2PulsU2 = new OskTextBox();
            _tbGA2LakL = new OskTextBox();
            _tbGA2PulsL2 = new OskTextBox();
            _tbGA2PulsU = new OskTextBox();
            _backGA3 = new Panel();
            label16 = new Label();
            label11 = new Label();
            label6 = new Label();
            _tbGA3LakU = new OskTextBox();
            _lGA3 = new Label();
            _tbGA3PulsU2 = new OskTextBox();
            _tbGA3PulsL = new OskTextBox();
            _tbGA3PulsU = new OskTextBox();
            _tbGA3LakL = new OskTextBox();
            _tbGA3PulsL2 = new OskTextBox();
            _backGA4 = new Panel();
            label17 = new Label();
            label12 = new Label();
            label7 = new Label();
            _tbGA4PulsU2 = new OskTextBox();
            _lGA4 = new Label();
            _tbGA4LakU = new OskTextBox();
            _tbGA4PulsL = new OskTextBox();
            _tbGA4PulsU = new OskTextBox();
            _tbGA4LakL = new OskTextBox();
            _tbGA4PulsL2 = new OskTextBox();
            _buttonStufentest = new Button();
            _buttonKarvonenformel = new Button();
            label2 = new Label();
            label1 = new Label();
            _tbAnaerobicTLak = new OskTextBox();
            _tbAerobicTLak = new OskTextBox();
            _lAnaerobicTreshold = new Label();
            _tbAnaerobicTPuls = new OskTextBox();
            _lAerobicTreshold = new Label();
            _tbAerobicTPuls = new OskTextBox();
            _groupSchwellenwerte = new FilledGroupBox();
            _cbLeistung = new ComboBox();
            _tbAnaerobicLeistung = new OskTextBox();
            _tbAerobicLeistung = new OskTextBox();
            _buttonIgnore = new Button();
            _labelMedMaxPulseWarning = new Label();
            _tbMedMaxpulse = new OskTextBox();
            label18 = new Label();
            _groupButtons = new FilledGroupBox();
            _buttonReset = new Button();
            _labelSender = new Label();
            _senderLogo = new PictureBox();
            _contentGroup.SuspendLayout();
            _backRecom.SuspendLayout();
            _backGA1.SuspendLayout();
            _backGA2.SuspendLayout();
            _backGA3.SuspendLayout();
            _backGA4.SuspendLayout();
            _groupSchwellenwerte.SuspendLayout();
            _groupButtons.SuspendLayout();
            ((ISupportInitialize)_senderLogo).BeginInit();
            SuspendLayout();
            // 
            // _contentGroup
            // 
            _contentGroup.Anchor = AnchorStyles.Top;
            _contentGroup.Collapsible = false;
            _contentGroup.Controls.Add(_tbMaxFett2);
            _contentGroup.Controls.Add(_tbMaxFett1);
            _contentGroup.Controls.Add(_lMaxFett);
            _contentGroup.Controls.Add(_tbMaxPuls2);
            _contentGroup.Controls.Add(_lPuls2);
            _contentGroup.Controls.Add(_lRadfahren);
            _contentGroup.Controls.Add(_tbMaxPuls1);
            _contentGroup.Controls.Add(_lLaktat2);
            _contentGroup.Controls.Add(_lLaufen);
            _contentGroup.Controls.Add(_lMaximalpuls);
            _contentGroup.Controls.Add(_backRecom);
            _contentGroup.Controls.Add(_backGA1);
            _contentGroup.Controls.Add(_backGA2);
            _contentGroup.Controls.Add(_backGA3);
            _contentGroup.Controls.Add(_backGA4);
            _contentGroup.FillWidth = -1;
            _contentGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _contentGroup.GroupBackColor = Color.White;
            _contentGroup.GroupBackColorLight = Color.White;
            _contentGroup.GroupBorderColor = Color.FromArgb(169, 179, 189);
            _contentGroup.IsCollapsed = false;
            _contentGroup.Location = new Point(50, 235);
            _contentGroup.Name = "_contentGroup";
            _contentGroup.NotCollapsedHeight = 0;
            _contentGroup.Size = new Size(581, 329);
            _contentGroup.TabIndex = 2;
            _contentGroup.TabStop = false;
            _contentGroup.Text = "Trainingsbereiche";
            _contentGroup.Enter += ContentGroupEnter;
            _contentGroup.Leave += ContentGroupLeave;
            // 
            // _tbMaxFett2
            // 
            _tbMaxFett2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbMaxFett2.Location = new Point(270, 296);
            _tbMaxFett2.Name = "_tbMaxFett2";
            _tbMaxFett2.Size = new Size(40, 23);
            _tbMaxFett2.TabIndex = 42;
            _tbMaxFett2.TextChanged += IntTextChanged;
            _tbMaxFett2.Enter += ContentGroupEnter;
            _tbMaxFett2.Leave += ContentGroupLeave;
            // 
            // _tbMaxFett1
            // 
            _tbMaxFett1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbMaxFett1.Location = new Point(137, 296);
            _tbMaxFett1.Name = "_tbMaxFett1";
            _tbMaxFett1.Size = new Size(40, 23);
            _tbMaxFett1.TabIndex = 41;
            _tbMaxFett1.TextChanged += IntTextChanged;
            _tbMaxFett1.Enter += ContentGroupEnter;
            _tbMaxFett1.Leave += ContentGroupLeave;
            // 
            // _lMaxFett
            // 
            _lMaxFett.BackColor = Color.White;
            _lMaxFett.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lMaxFett.Location = new Point(4, 300);
            _lMaxFett.Name = "_lMaxFett";
            _lMaxFett.Size = new Size(127, 15);
            _lMaxFett.TabIndex = 63;
            _lMaxFett.Text = "Max. Fettverbrennung";
            _lMaxFett.TextAlign = ContentAlignment.TopRight;
            // 
            // _tbMaxPuls2
            // 
            _tbMaxPuls2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbMaxPuls2.Location = new Point(270, 265);
            _tbMaxPuls2.Name = "_tbMaxPuls2";
            _tbMaxPuls2.Size = new Size(40, 23);
            _tbMaxPuls2.TabIndex = 40;
            _tbMaxPuls2.TextChanged += IntTextChanged;
            _tbMaxPuls2.Enter += ContentGroupEnter;
            _tbMaxPuls2.Leave += ContentGroupLeave;
            // 
            // _lPuls2
            // 
            _lPuls2.BackColor = Color.FromArgb(195, 44, 54);
            _lPuls2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lPuls2.ForeColor = Color.White;
            _lPuls2.Location = new Point(140, 20);
            _lPuls2.Name = "_lPuls2";
            _lPuls2.Size = new Size(230, 30);
            _lPuls2.TabIndex = 40;
            _lPuls2.Text = "Puls (Schläge / min)";
            _lPuls2.TextAlign = ContentAlignment.MiddleCenter;
            _lPuls2.Enter += ContentGroupEnter;
            _lPuls2.Leave += ContentGroupLeave;
            // 
            // _lRadfahren
            // 
            _lRadfahren.BackColor = Color.White;
            _lRadfahren.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lRadfahren.Location = new Point(140, 56);
            _lRadfahren.Name = "_lRadfahren";
            _lRadfahren.Size = new Size(100, 16);
            _lRadfahren.TabIndex = 39;
            _lRadfahren.Text = "Radfahren";
            _lRadfahren.TextAlign = ContentAlignment.TopCenter;
            _lRadfahren.Enter += ContentGroupEnter;
            _lRadfahren.Leave += ContentGroupLeave;
            // 
            // _tbMaxPuls1
            // 
            _tbMaxPuls1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbMaxPuls1.Location = new Point(137, 265);
            _tbMaxPuls1.Name = "_tbMaxPuls1";
            _tbMaxPuls1.Size = new Size(40, 23);
            _tbMaxPuls1.TabIndex = 39;
            _tbMaxPuls1.TextChanged += IntTextChanged;
            _tbMaxPuls1.Enter += ContentGroupEnter;
            _tbMaxPuls1.Leave += ContentGroupLeave;
            // 
            // _lLaktat2
            // 
            _lLaktat2.BackColor = Color.FromArgb(66, 79, 254);
            _lLaktat2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lLaktat2.ForeColor = Color.White;
            _lLaktat2.Location = new Point(460, 20);
            _lLaktat2.Name = "_lLaktat2";
            _lLaktat2.Size = new Size(90, 30);
            _lLaktat2.TabIndex = 28;
            _lLaktat2.Text = "Laktat (mol /l)";
            _lLaktat2.TextAlign = ContentAlignment.MiddleCenter;
            _lLaktat2.Enter += ContentGroupEnter;
            _lLaktat2.Leave += ContentGroupLeave;
            // 
            // _lLaufen
            // 
            _lLaufen.BackColor = Color.White;
            _lLaufen.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lLaufen.Location = new Point(266, 56);
            _lLaufen.Name = "_lLaufen";
            _lLaufen.Size = new Size(104, 15);
            _lLaufen.TabIndex = 27;
            _lLaufen.Text = "Laufen";
            _lLaufen.TextAlign = ContentAlignment.TopCenter;
            _lLaufen.Enter += ContentGroupEnter;
            _lLaufen.Leave += ContentGroupLeave;
            // 
            // _lMaximalpuls
            // 
            _lMaximalpuls.BackColor = Color.White;
            _lMaximalpuls.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lMaximalpuls.Location = new Point(32, 269);
            _lMaximalpuls.Name = "_lMaximalpuls";
            _lMaximalpuls.Size = new Size(99, 15);
            _lMaximalpuls.TabIndex = 31;
            _lMaximalpuls.Text = "Maximalpuls";
            _lMaximalpuls.TextAlign = ContentAlignment.TopRight;
            _lMaximalpuls.Enter += ContentGroupEnter;
            _lMaximalpuls.Leave += ContentGroupLeave;
            // 
            // _backRecom
            // 
            _backRecom.Anchor = AnchorStyles.Top;
            _backRecom.BackColor = Color.FromArgb(229, 242, 229);
            _backRecom.Controls.Add(label13);
            _backRecom.Controls.Add(label8);
            _backRecom.Controls.Add(label3);
            _backRecom.Controls.Add(_lRecom);
            _backRecom.Controls.Add(_tbRecomL);
            _backRecom.Controls.Add(_tbRecomLakL);
            _backRecom.Controls.Add(_tbRecomL2);
            _backRecom.Controls.Add(_tbRecomU);
            _backRecom.Controls.Add(_tbRecomLakU);
            _backRecom.Controls.Add(_tbRecomU2);
            _backRecom.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _backRecom.Location = new Point(6, 73);
            _backRecom.Name = "_backRecom";
            _backRecom.Size = new Size(566, 34);
            _backRecom.TabIndex = 1;
            _backRecom.Paint += BackRecomPaint;
            _backRecom.Enter += ContentGroupEnter;
            _backRecom.Leave += ContentGroupLeave;
            // 
            // label13
            // 
            label13.Location = new Point(490, 10);
            label13.Name = "label13";
            label13.Size = new Size(20, 20);
            label13.TabIndex = 70;
            label13.Text = "-";
            label13.TextAlign = ContentAlignment.TopCenter;
            label13.Enter += ContentGroupEnter;
            label13.Leave += ContentGroupLeave;
            // 
            // label8
            // 
            label8.Location = new Point(300, 10);
            label8.Name = "label8";
            label8.Size = new Size(20, 20);
            label8.TabIndex = 69;
            label8.Text = "-";
            label8.TextAlign = ContentAlignment.TopCenter;
            label8.Enter += ContentGroupEnter;
            label8.Leave += ContentGroupLeave;
            // 
            // label3
            // 
            label3.Location = new Point(170, 10);
            label3.Name = "label3";
            label3.Size = new Size(20, 21);
            label3.TabIndex = 64;
            label3.Text = "-";
            label3.TextAlign = ContentAlignment.TopCenter;
            label3.Enter += ContentGroupEnter;
            label3.Leave += ContentGroupLeave;
            // 
            // _lRecom
            // 
            _lRecom.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lRecom.Location = new Point(12, 10);
            _lRecom.Name = "_lRecom";
            _lRecom.Size = new Size(107, 16);
            _lRecom.TabIndex = 12;
            _lRecom.Text = "Rekombination";
            _lRecom.TextAlign = ContentAlignment.TopRight;
            _lRecom.Enter += ContentGroupEnter;
            _lRecom.Leave += ContentGroupLeave;
            // 
            // _tbRecomL
            // 
            _tbRecomL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbRecomL.Location = new Point(130, 6);
            _tbRecomL.Name = "_tbRecomL";
            _tbRecomL.Size = new Size(40, 23);
            _tbRecomL.TabIndex = 9;
            _tbRecomL.TextChanged += IntTextChanged;
            _tbRecomL.Enter += ContentGroupEnter;
            _tbRecomL.Leave += ContentGroupLeave;
            // 
            // _tbRecomLakL
            // 
            _tbRecomLakL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbRecomLakL.Location = new Point(450, 6);
            _tbRecomLakL.Name = "_tbRecomLakL";
            _tbRecomLakL.Size = new Size(40, 23);
            _tbRecomLakL.TabIndex = 29;
            _tbRecomLakL.TextChanged += DoubleTextChanged;
            _tbRecomLakL.Enter += ContentGroupEnter;
            _tbRecomLakL.Leave += ContentGroupLeave;
            // 
            // _tbRecomL2
            // 
            _tbRecomL2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbRecomL2.Location = new Point(260, 6);
            _tbRecomL2.Name = "_tbRecomL2";
            _tbRecomL2.Size = new Size(40, 23);
            _tbRecomL2.TabIndex = 19;
            _tbRecomL2.TextChanged += IntTextChanged;
            _tbRecomL2.Enter += ContentGroupEnter;
            _tbRecomL2.Leave += ContentGroupLeave;
            // 
            // _tbRecomU
            // 
            _tbRecomU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbRecomU.Location = new Point(190, 6);
            _tbRecomU.Name = "_tbRecomU";
            _tbRecomU.Size = new Size(40, 23);
            _tbRecomU.TabIndex = 10;
            _tbRecomU.TextChanged += IntTextChanged;
            _tbRecomU.Enter += ContentGroupEnter;
            _tbRecomU.Leave += ContentGroupLeave;
            // 
            // _tbRecomLakU
            // 
            _tbRecomLakU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbRecomLakU.Location = new Point(510, 6);
            _tbRecomLakU.Name = "_tbRecomLakU";
            _tbRecomLakU.Size = new Size(40, 23);
            _tbRecomLakU.TabIndex = 30;
            _tbRecomLakU.TextChanged += DoubleTextChanged;
            _tbRecomLakU.Enter += ContentGroupEnter;
            _tbRecomLakU.Leave += ContentGroupLeave;
            // 
            // _tbRecomU2
            // 
            _tbRecomU2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbRecomU2.Location = new Point(320, 6);
            _tbRecomU2.Name = "_tbRecomU2";
            _tbRecomU2.Size = new Size(40, 23);
            _tbRecomU2.TabIndex = 20;
            _tbRecomU2.TextChanged += IntTextChanged;
            _tbRecomU2.Enter += ContentGroupEnter;
            _tbRecomU2.Leave += ContentGroupLeave;
            // 
            // _backGA1
            // 
            _backGA1.Anchor = AnchorStyles.Top;
            _backGA1.BackColor = Color.FromArgb(229, 253, 229);
            _backGA1.Controls.Add(label14);
            _backGA1.Controls.Add(label9);
            _backGA1.Controls.Add(label4);
            _backGA1.Controls.Add(_tbGA1LakL);
            _backGA1.Controls.Add(_lGA1);
            _backGA1.Controls.Add(_tbGA1LakU);
            _backGA1.Controls.Add(_tbGA1PulsL);
            _backGA1.Controls.Add(_tbGA1PulsL2);
            _backGA1.Controls.Add(_tbGA1PulsU);
            _backGA1.Controls.Add(_tbGA1PulsU2);
            _backGA1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _backGA1.Location = new Point(6, 110);
            _backGA1.Name = "_backGA1";
            _backGA1.Size = new Size(566, 34);
            _backGA1.TabIndex = 2;
            _backGA1.Paint += BackGa1Paint;
            _backGA1.Enter += ContentGroupEnter;
            _backGA1.Leave += ContentGroupLeave;
            // 
            // label14
            // 
            label14.Location = new Point(490, 10);
            label14.Name = "label14";
            label14.Size = new Size(20, 20);
            label14.TabIndex = 71;
            label14.Text = "-";
            label14.TextAlign = ContentAlignment.TopCenter;
            label14.Enter += ContentGroupEnter;
            label14.Leave += ContentGroupLeave;
            // 
            // label9
            // 
            label9.Location = new Point(300, 10);
            label9.Name = "label9";
            label9.Size = new Size(20, 20);
            label9.TabIndex = 70;
            label9.Text = "-";
            label9.TextAlign = ContentAlignment.TopCenter;
            label9.Enter += ContentGroupEnter;
            label9.Leave += ContentGroupLeave;
            // 
            // label4
            // 
            label4.Location = new Point(170, 10);
            label4.Name = "label4";
            label4.Size = new Size(20, 20);
            label4.TabIndex = 65;
            label4.Text = "-";
            label4.TextAlign = ContentAlignment.TopCenter;
            label4.Enter += ContentGroupEnter;
            label4.Leave += ContentGroupLeave;
            // 
            // _tbGA1LakL
            // 
            _tbGA1LakL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA1LakL.Location = new Point(450, 6);
            _tbGA1LakL.Name = "_tbGA1LakL";
            _tbGA1LakL.Size = new Size(40, 23);
            _tbGA1LakL.TabIndex = 31;
            _tbGA1LakL.TextChanged += DoubleTextChanged;
            _tbGA1LakL.Enter += ContentGroupEnter;
            _tbGA1LakL.Leave += ContentGroupLeave;
            // 
            // _lGA1
            // 
            _lGA1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lGA1.Location = new Point(15, 10);
            _lGA1.Name = "_lGA1";
            _lGA1.Size = new Size(104, 15);
            _lGA1.TabIndex = 8;
            _lGA1.Text = "GA1";
            _lGA1.TextAlign = ContentAlignment.TopRight;
            _lGA1.Enter += ContentGroupEnter;
            _lGA1.Leave += ContentGroupLeave;
            // 
            // _tbGA1LakU
            // 
            _tbGA1LakU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA1LakU.Location = new Point(510, 6);
            _tbGA1LakU.Name = "_tbGA1LakU";
            _tbGA1LakU.Size = new Size(40, 23);
            _tbGA1LakU.TabIndex = 32;
            _tbGA1LakU.TextChanged += DoubleTextChanged;
            _tbGA1LakU.Enter += ContentGroupEnter;
            _tbGA1LakU.Leave += ContentGroupLeave;
            // 
            // _tbGA1PulsL
            // 
            _tbGA1PulsL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA1PulsL.Location = new Point(129, 6);
            _tbGA1PulsL.Name = "_tbGA1PulsL";
            _tbGA1PulsL.Size = new Size(40, 23);
            _tbGA1PulsL.TabIndex = 11;
            _tbGA1PulsL.TextChanged += IntTextChanged;
            _tbGA1PulsL.Enter += ContentGroupEnter;
            _tbGA1PulsL.Leave += ContentGroupLeave;
            // 
            // _tbGA1PulsL2
            // 
            _tbGA1PulsL2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA1PulsL2.Location = new Point(260, 6);
            _tbGA1PulsL2.Name = "_tbGA1PulsL2";
            _tbGA1PulsL2.Size = new Size(40, 23);
            _tbGA1PulsL2.TabIndex = 21;
            _tbGA1PulsL2.TextChanged += IntTextChanged;
            _tbGA1PulsL2.Enter += ContentGroupEnter;
            _tbGA1PulsL2.Leave += ContentGroupLeave;
            // 
            // _tbGA1PulsU
            // 
            _tbGA1PulsU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA1PulsU.Location = new Point(190, 6);
            _tbGA1PulsU.Name = "_tbGA1PulsU";
            _tbGA1PulsU.Size = new Size(40, 23);
            _tbGA1PulsU.TabIndex = 12;
            _tbGA1PulsU.TextChanged += IntTextChanged;
            _tbGA1PulsU.Enter += ContentGroupEnter;
            _tbGA1PulsU.Leave += ContentGroupLeave;
            // 
            // _tbGA1PulsU2
            // 
            _tbGA1PulsU2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA1PulsU2.Location = new Point(320, 6);
            _tbGA1PulsU2.Name = "_tbGA1PulsU2";
            _tbGA1PulsU2.Size = new Size(40, 23);
            _tbGA1PulsU2.TabIndex = 22;
            _tbGA1PulsU2.TextChanged += IntTextChanged;
            _tbGA1PulsU2.Enter += ContentGroupEnter;
            _tbGA1PulsU2.Leave += ContentGroupLeave;
            // 
            // _backGA2
            // 
            _backGA2.Anchor = AnchorStyles.Top;
            _backGA2.BackColor = Color.FromArgb(253, 253, 229);
            _backGA2.Controls.Add(label15);
            _backGA2.Controls.Add(label10);
            _backGA2.Controls.Add(label5);
            _backGA2.Controls.Add(_tbGA2LakU);
            _backGA2.Controls.Add(_lGA2);
            _backGA2.Controls.Add(_tbGA2PulsL);
            _backGA2.Controls.Add(_tbGA2PulsU2);
            _backGA2.Controls.Add(_tbGA2LakL);
            _backGA2.Controls.Add(_tbGA2PulsL2);
            _backGA2.Controls.Add(_tbGA2PulsU);
            _backGA2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _backGA2.Location = new Point(6, 147);
            _backGA2.Name = "_backGA2";
            _backGA2.Size = new Size(566, 34);
            _backGA2.TabIndex = 3;
            _backGA2.Paint += PanelBackGa2Paint;
            _backGA2.Enter += ContentGroupEnter;
            _backGA2.Leave += ContentGroupLeave;
            // 
            // label15
            // 
            label15.Location = new Point(490, 10);
            label15.Name = "label15";
            label15.Size = new Size(20, 20);
            label15.TabIndex = 72;
            label15.Text = "-";
            label15.TextAlign = ContentAlignment.TopCenter;
            label15.Enter += ContentGroupEnter;
            label15.Leave += ContentGroupLeave;
            // 
            // label10
            // 
            label10.Location = new Point(300, 10);
            label10.Name = "label10";
            label10.Size = new Size(20, 20);
            label10.TabIndex = 70;
            label10.Text = "-";
            label10.TextAlign = ContentAlignment.TopCenter;
            label10.Enter += ContentGroupEnter;
            label10.Leave += ContentGroupLeave;
            // 
            // label5
            // 
            label5.Location = new Point(170, 10);
            label5.Name = "label5";
            label5.Size = new Size(20, 20);
            label5.TabIndex = 66;
            label5.Text = "-";
            label5.TextAlign = ContentAlignment.TopCenter;
            label5.Enter += ContentGroupEnter;
            label5.Leave += ContentGroupLeave;
            // 
            // _tbGA2LakU
            // 
            _tbGA2LakU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA2LakU.Location = new Point(510, 6);
            _tbGA2LakU.Name = "_tbGA2LakU";
            _tbGA2LakU.Size = new Size(40, 23);
            _tbGA2LakU.TabIndex = 34;
            _tbGA2LakU.TextChanged += DoubleTextChanged;
            _tbGA2LakU.Enter += ContentGroupEnter;
            _tbGA2LakU.Leave += ContentGroupLeave;
            // 
            // _lGA2
            // 
            _lGA2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lGA2.Location = new Point(15, 10);
            _lGA2.Name = "_lGA2";
            _lGA2.Size = new Size(104, 14);
            _lGA2.TabIndex = 9;
            _lGA2.Text = "GA2";
            _lGA2.TextAlign = ContentAlignment.TopRight;
            _lGA2.Enter += ContentGroupEnter;
            _lGA2.Leave += ContentGroupLeave;
            // 
            // _tbGA2PulsL
            // 
            _tbGA2PulsL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA2PulsL.Location = new Point(129, 6);
            _tbGA2PulsL.Name = "_tbGA2PulsL";
            _tbGA2PulsL.Size = new Size(40, 23);
            _tbGA2PulsL.TabIndex = 13;
            _tbGA2PulsL.TextChanged += IntTextChanged;
            _tbGA2PulsL.Enter += ContentGroupEnter;
            _tbGA2PulsL.Leave += ContentGroupLeave;
            // 
            // _tbGA2PulsU2
            // 
            _tbGA2PulsU2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA2PulsU2.Location = new Point(320, 6);
            _tbGA2PulsU2.Name = "_tbGA2PulsU2";
            _tbGA2PulsU2.Size = new Size(40, 23);
            _tbGA2PulsU2.TabIndex = 24;
            _tbGA2PulsU2.TextChanged += IntTextChanged;
            _tbGA2PulsU2.Enter += ContentGroupEnter;
            _tbGA2PulsU2.Leave += ContentGroupLeave;
            // 
            // _tbGA2LakL
            // 
            _tbGA2LakL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA2LakL.Location = new Point(450, 6);
            _tbGA2LakL.Name = "_tbGA2LakL";
            _tbGA2LakL.Size = new Size(40, 23);
            _tbGA2LakL.TabIndex = 33;
            _tbGA2LakL.TextChanged += DoubleTextChanged;
            _tbGA2LakL.Enter += ContentGroupEnter;
            _tbGA2LakL.Leave += ContentGroupLeave;
            // 
            // _tbGA2PulsL2
            // 
            _tbGA2PulsL2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA2PulsL2.Location = new Point(260, 6);
            _tbGA2PulsL2.Name = "_tbGA2PulsL2";
            _tbGA2PulsL2.Size = new Size(40, 23);
            _tbGA2PulsL2.TabIndex = 23;
            _tbGA2PulsL2.TextChanged += IntTextChanged;
            _tbGA2PulsL2.Enter += ContentGroupEnter;
            _tbGA2PulsL2.Leave += ContentGroupLeave;
            // 
            // _tbGA2PulsU
            // 
            _tbGA2PulsU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA2PulsU.Location = new Point(190, 6);
            _tbGA2PulsU.Name = "_tbGA2PulsU";
            _tbGA2PulsU.Size = new Size(40, 23);
            _tbGA2PulsU.TabIndex = 14;
            _tbGA2PulsU.TextChanged += IntTextChanged;
            _tbGA2PulsU.Enter += ContentGroupEnter;
            _tbGA2PulsU.Leave += ContentGroupLeave;
            // 
            // _backGA3
            // 
            _backGA3.Anchor = AnchorStyles.Top;
            _backGA3.BackColor = Color.FromArgb(255, 241, 229);
            _backGA3.Controls.Add(label16);
            _backGA3.Controls.Add(label11);
            _backGA3.Controls.Add(label6);
            _backGA3.Controls.Add(_tbGA3LakU);
            _backGA3.Controls.Add(_lGA3);
            _backGA3.Controls.Add(_tbGA3PulsU2);
            _backGA3.Controls.Add(_tbGA3PulsL);
            _backGA3.Controls.Add(_tbGA3PulsU);
            _backGA3.Controls.Add(_tbGA3LakL);
            _backGA3.Controls.Add(_tbGA3PulsL2);
            _backGA3.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _backGA3.Location = new Point(6, 184);
            _backGA3.Name = "_backGA3";
            _backGA3.Size = new Size(566, 35);
            _backGA3.TabIndex = 4;
            _backGA3.Paint += BackGa3Paint;
            _backGA3.Enter += ContentGroupEnter;
            _backGA3.Leave += ContentGroupLeave;
            // 
            // label16
            // 
            label16.Location = new Point(490, 10);
            label16.Name = "label16";
            label16.Size = new Size(20, 20);
            label16.TabIndex = 72;
            label16.Text = "-";
            label16.TextAlign = ContentAlignment.TopCenter;
            label16.Enter += ContentGroupEnter;
            label16.Leave += ContentGroupLeave;
            // 
            // label11
            // 
            label11.Location = new Point(300, 10);
            label11.Name = "label11";
            label11.Size = new Size(20, 20);
            label11.TabIndex = 70;
            label11.Text = "-";
            label11.TextAlign = ContentAlignment.TopCenter;
            label11.Enter += ContentGroupEnter;
            label11.Leave += ContentGroupLeave;
            // 
            // label6
            // 
            label6.Location = new Point(170, 10);
            label6.Name = "label6";
            label6.Size = new Size(20, 20);
            label6.TabIndex = 67;
            label6.Text = "-";
            label6.TextAlign = ContentAlignment.TopCenter;
            label6.Enter += ContentGroupEnter;
            label6.Leave += ContentGroupLeave;
            // 
            // _tbGA3LakU
            // 
            _tbGA3LakU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA3LakU.Location = new Point(510, 6);
            _tbGA3LakU.Name = "_tbGA3LakU";
            _tbGA3LakU.Size = new Size(40, 23);
            _tbGA3LakU.TabIndex = 36;
            _tbGA3LakU.TextChanged += DoubleTextChanged;
            _tbGA3LakU.Enter += ContentGroupEnter;
            _tbGA3LakU.Leave += ContentGroupLeave;
            // 
            // _lGA3
            // 
            _lGA3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lGA3.Location = new Point(15, 10);
            _lGA3.Name = "_lGA3";
            _lGA3.Size = new Size(104, 14);
            _lGA3.TabIndex = 10;
            _lGA3.Text = "GA3";
            _lGA3.TextAlign = ContentAlignment.TopRight;
            _lGA3.Enter += ContentGroupEnter;
            _lGA3.Leave += ContentGroupLeave;
            // 
            // _tbGA3PulsU2
            // 
            _tbGA3PulsU2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA3PulsU2.Location = new Point(320, 6);
            _tbGA3PulsU2.Name = "_tbGA3PulsU2";
            _tbGA3PulsU2.Size = new Size(40, 23);
            _tbGA3PulsU2.TabIndex = 26;
            _tbGA3PulsU2.TextChanged += IntTextChanged;
            _tbGA3PulsU2.Enter += ContentGroupEnter;
            _tbGA3PulsU2.Leave += ContentGroupLeave;
            // 
            // _tbGA3PulsL
            // 
            _tbGA3PulsL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA3PulsL.Location = new Point(129, 6);
            _tbGA3PulsL.Name = "_tbGA3PulsL";
            _tbGA3PulsL.Size = new Size(40, 23);
            _tbGA3PulsL.TabIndex = 15;
            _tbGA3PulsL.TextChanged += IntTextChanged;
            _tbGA3PulsL.Enter += ContentGroupEnter;
            _tbGA3PulsL.Leave += ContentGroupLeave;
            // 
            // _tbGA3PulsU
            // 
            _tbGA3PulsU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA3PulsU.Location = new Point(190, 6);
            _tbGA3PulsU.Name = "_tbGA3PulsU";
            _tbGA3PulsU.Size = new Size(40, 23);
            _tbGA3PulsU.TabIndex = 16;
            _tbGA3PulsU.TextChanged += IntTextChanged;
            _tbGA3PulsU.Enter += ContentGroupEnter;
            _tbGA3PulsU.Leave += ContentGroupLeave;
            // 
            // _tbGA3LakL
            // 
            _tbGA3LakL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA3LakL.Location = new Point(450, 6);
            _tbGA3LakL.Name = "_tbGA3LakL";
            _tbGA3LakL.Size = new Size(40, 23);
            _tbGA3LakL.TabIndex = 35;
            _tbGA3LakL.TextChanged += DoubleTextChanged;
            _tbGA3LakL.Enter += ContentGroupEnter;
            _tbGA3LakL.Leave += ContentGroupLeave;
            // 
            // _tbGA3PulsL2
            // 
            _tbGA3PulsL2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA3PulsL2.Location = new Point(260, 6);
            _tbGA3PulsL2.Name = "_tbGA3PulsL2";
            _tbGA3PulsL2.Size = new Size(40, 23);
            _tbGA3PulsL2.TabIndex = 25;
            _tbGA3PulsL2.TextChanged += IntTextChanged;
            _tbGA3PulsL2.Enter += ContentGroupEnter;
            _tbGA3PulsL2.Leave += ContentGroupLeave;
            // 
            // _backGA4
            // 
            _backGA4.Anchor = AnchorStyles.Top;
            _backGA4.BackColor = Color.FromArgb(253, 225, 225);
            _backGA4.Controls.Add(label17);
            _backGA4.Controls.Add(label12);
            _backGA4.Controls.Add(label7);
            _backGA4.Controls.Add(_tbGA4PulsU2);
            _backGA4.Controls.Add(_lGA4);
            _backGA4.Controls.Add(_tbGA4LakU);
            _backGA4.Controls.Add(_tbGA4PulsL);
            _backGA4.Controls.Add(_tbGA4PulsU);
            _backGA4.Controls.Add(_tbGA4LakL);
            _backGA4.Controls.Add(_tbGA4PulsL2);
            _backGA4.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _backGA4.Location = new Point(6, 222);
            _backGA4.Name = "_backGA4";
            _backGA4.Size = new Size(566, 35);
            _backGA4.TabIndex = 5;
            _backGA4.Paint += BackGa4Paint;
            _backGA4.Enter += ContentGroupEnter;
            _backGA4.Leave += ContentGroupLeave;
            // 
            // label17
            // 
            label17.Location = new Point(490, 10);
            label17.Name = "label17";
            label17.Size = new Size(20, 20);
            label17.TabIndex = 72;
            label17.Text = "-";
            label17.TextAlign = ContentAlignment.TopCenter;
            label17.Enter += ContentGroupEnter;
            label17.Leave += ContentGroupLeave;
            // 
            // label12
            // 
            label12.Location = new Point(300, 10);
            label12.Name = "label12";
            label12.Size = new Size(20, 20);
            label12.TabIndex = 70;
            label12.Text = "-";
            label12.TextAlign = ContentAlignment.TopCenter;
            label12.Enter += ContentGroupEnter;
            label12.Leave += ContentGroupLeave;
            // 
            // label7
            // 
            label7.Location = new Point(170, 10);
            label7.Name = "label7";
            label7.Size = new Size(20, 20);
            label7.TabIndex = 68;
            label7.Text = "-";
            label7.TextAlign = ContentAlignment.TopCenter;
            label7.Enter += ContentGroupEnter;
            label7.Leave += ContentGroupLeave;
            // 
            // _tbGA4PulsU2
            // 
            _tbGA4PulsU2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA4PulsU2.Location = new Point(320, 6);
            _tbGA4PulsU2.Name = "_tbGA4PulsU2";
            _tbGA4PulsU2.Size = new Size(40, 23);
            _tbGA4PulsU2.TabIndex = 28;
            _tbGA4PulsU2.TextChanged += IntTextChanged;
            _tbGA4PulsU2.Enter += ContentGroupEnter;
            _tbGA4PulsU2.Leave += ContentGroupLeave;
            // 
            // _lGA4
            // 
            _lGA4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lGA4.Location = new Point(15, 10);
            _lGA4.Name = "_lGA4";
            _lGA4.Size = new Size(104, 14);
            _lGA4.TabIndex = 11;
            _lGA4.Text = "GA4";
            _lGA4.TextAlign = ContentAlignment.TopRight;
            _lGA4.Enter += ContentGroupEnter;
            _lGA4.Leave += ContentGroupLeave;
            // 
            // _tbGA4LakU
            // 
            _tbGA4LakU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA4LakU.Location = new Point(510, 6);
            _tbGA4LakU.Name = "_tbGA4LakU";
            _tbGA4LakU.Size = new Size(40, 23);
            _tbGA4LakU.TabIndex = 38;
            _tbGA4LakU.TextChanged += DoubleTextChanged;
            _tbGA4LakU.Enter += ContentGroupEnter;
            _tbGA4LakU.Leave += ContentGroupLeave;
            // 
            // _tbGA4PulsL
            // 
            _tbGA4PulsL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA4PulsL.Location = new Point(129, 6);
            _tbGA4PulsL.Name = "_tbGA4PulsL";
            _tbGA4PulsL.Size = new Size(40, 23);
            _tbGA4PulsL.TabIndex = 17;
            _tbGA4PulsL.TextChanged += IntTextChanged;
            _tbGA4PulsL.Enter += ContentGroupEnter;
            _tbGA4PulsL.Leave += ContentGroupLeave;
            // 
            // _tbGA4PulsU
            // 
            _tbGA4PulsU.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA4PulsU.Location = new Point(190, 6);
            _tbGA4PulsU.Name = "_tbGA4PulsU";
            _tbGA4PulsU.Size = new Size(40, 23);
            _tbGA4PulsU.TabIndex = 18;
            _tbGA4PulsU.TextChanged += IntTextChanged;
            _tbGA4PulsU.Enter += ContentGroupEnter;
            _tbGA4PulsU.Leave += ContentGroupLeave;
            // 
            // _tbGA4LakL
            // 
            _tbGA4LakL.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA4LakL.Location = new Point(450, 6);
            _tbGA4LakL.Name = "_tbGA4LakL";
            _tbGA4LakL.Size = new Size(40, 23);
            _tbGA4LakL.TabIndex = 37;
            _tbGA4LakL.TextChanged += DoubleTextChanged;
            _tbGA4LakL.Enter += ContentGroupEnter;
            _tbGA4LakL.Leave += ContentGroupLeave;
            // 
            // _tbGA4PulsL2
            // 
            _tbGA4PulsL2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbGA4PulsL2.Location = new Point(260, 6);
            _tbGA4PulsL2.Name = "_tbGA4PulsL2";
            _tbGA4PulsL2.Size = new Size(40, 23);
            _tbGA4PulsL2.TabIndex = 27;
            _tbGA4PulsL2.TextChanged += IntTextChanged;
            _tbGA4PulsL2.Enter += ContentGroupEnter;
            _tbGA4PulsL2.Leave += ContentGroupLeave;
            // 
            // _buttonStufentest
            // 
            _buttonStufentest.Anchor = AnchorStyles.Top;
            _buttonStufentest.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonStufentest.Location = new Point(18, 107);
            _buttonStufentest.Name = "_buttonStufentest";
            _buttonStufentest.Size = new Size(222, 34);
            _buttonStufentest.TabIndex = 45;
            _buttonStufentest.Text = "Pulsgrenzen aus Leistungsdiagnostik übernehmen";
            _buttonStufentest.UseVisualStyleBackColor = true;
            _buttonStufentest.Click += ButtonStufentestClick;
            _buttonStufentest.Enter += ContentGroupEnter;
            _buttonStufentest.Leave += ContentGroupLeave;
            // 
            // _buttonKarvonenformel
            // 
            _buttonKarvonenformel.Anchor = AnchorStyles.Top;
            _buttonKarvonenformel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonKarvonenformel.Location = new Point(18, 67);
            _buttonKarvonenformel.Name = "_buttonKarvonenformel";
            _buttonKarvonenformel.Size = new Size(222, 34);
            _buttonKarvonenformel.TabIndex = 44;
            _buttonKarvonenformel.Text = "Pulsgrenzen mit Karvonenformel berechnen";
            _buttonKarvonenformel.UseVisualStyleBackColor = true;
            _buttonKarvonenformel.Click += ButtonKarvonenformelClick;
            _buttonKarvonenformel.Enter += ContentGroupEnter;
            _buttonKarvonenformel.Leave += ContentGroupLeave;
            // 
            // label2
            // 
            label2.BackColor = Color.FromArgb(66, 79, 254);
            label2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.White;
            label2.Location = new Point(192, 26);
            label2.Name = "label2";
            label2.Size = new Size(43, 23);
            label2.TabIndex = 64;
            label2.Text = "Laktat";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            label2.Enter += ContentGroupEnter;
            label2.Leave += ContentGroupLeave;
            // 
            // label1
            // 
            label1.BackColor = Color.FromArgb(195, 44, 54);
            label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.White;
            label1.Location = new Point(134, 26);
            label1.Name = "label1";
            label1.Size = new Size(43, 23);
            label1.TabIndex = 63;
            label1.Text = "Puls";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label1.Enter += ContentGroupEnter;
            label1.Leave += ContentGroupLeave;
            // 
            // _tbAnaerobicTLak
            // 
            _tbAnaerobicTLak.Enabled = false;
            _tbAnaerobicTLak.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbAnaerobicTLak.Location = new Point(192, 86);
            _tbAnaerobicTLak.Name = "_tbAnaerobicTLak";
            _tbAnaerobicTLak.Size = new Size(40, 23);
            _tbAnaerobicTLak.TabIndex = 5;
            _tbAnaerobicTLak.TextChanged += DoubleTextChanged;
            _tbAnaerobicTLak.Enter += ContentGroupEnter;
            _tbAnaerobicTLak.Leave += ContentGroupLeave;
            // 
            // _tbAerobicTLak
            // 
            _tbAerobicTLak.Enabled = false;
            _tbAerobicTLak.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbAerobicTLak.Location = new Point(192, 56);
            _tbAerobicTLak.Name = "_tbAerobicTLak";
            _tbAerobicTLak.Size = new Size(40, 23);
            _tbAerobicTLak.TabIndex = 2;
            _tbAerobicTLak.TextChanged += DoubleTextChanged;
            _tbAerobicTLak.Enter += ContentGroupEnter;
            _tbAerobicTLak.Leave += ContentGroupLeave;
            // 
            // _lAnaerobicTreshold
            // 
            _lAnaerobicTreshold.BackColor = Color.White;
            _lAnaerobicTreshold.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lAnaerobicTreshold.Location = new Point(32, 90);
            _lAnaerobicTreshold.Name = "_lAnaerobicTreshold";
            _lAnaerobicTreshold.Size = new Size(99, 13);
            _lAnaerobicTreshold.TabIndex = 7;
            _lAnaerobicTreshold.Text = "Anaerobe Schwelle";
            _lAnaerobicTreshold.TextAlign = ContentAlignment.TopRight;
            _lAnaerobicTreshold.Enter += ContentGroupEnter;
            _lAnaerobicTreshold.Leave += ContentGroupLeave;
            // 
            // _tbAnaerobicTPuls
            // 
            _tbAnaerobicTPuls.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbAnaerobicTPuls.Location = new Point(137, 86);
            _tbAnaerobicTPuls.Name = "_tbAnaerobicTPuls";
            _tbAnaerobicTPuls.Size = new Size(40, 23);
            _tbAnaerobicTPuls.TabIndex = 4;
            _tbAnaerobicTPuls.TextChanged += IntTextChanged;
            _tbAnaerobicTPuls.Enter += ContentGroupEnter;
            _tbAnaerobicTPuls.Leave += ContentGroupLeave;
            // 
            // _lAerobicTreshold
            // 
            _lAerobicTreshold.BackColor = Color.White;
            _lAerobicTreshold.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lAerobicTreshold.Location = new Point(32, 61);
            _lAerobicTreshold.Name = "_lAerobicTreshold";
            _lAerobicTreshold.Size = new Size(99, 13);
            _lAerobicTreshold.TabIndex = 5;
            _lAerobicTreshold.Text = "Aerobe Schwelle";
            _lAerobicTreshold.TextAlign = ContentAlignment.TopRight;
            _lAerobicTreshold.Enter += ContentGroupEnter;
            _lAerobicTreshold.Leave += ContentGroupLeave;
            // 
            // _tbAerobicTPuls
            // 
            _tbAerobicTPuls.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbAerobicTPuls.Location = new Point(137, 56);
            _tbAerobicTPuls.Name = "_tbAerobicTPuls";
            _tbAerobicTPuls.Size = new Size(40, 23);
            _tbAerobicTPuls.TabIndex = 1;
            _tbAerobicTPuls.TextChanged += IntTextChanged;
            _tbAerobicTPuls.Enter += ContentGroupEnter;
            _tbAerobicTPuls.Leave += ContentGroupLeave;
            // 
            // _groupSchwellenwerte
            // 
            _groupSchwellenwerte.Anchor = AnchorStyles.Top;
            _groupSchwellenwerte.Collapsible = false;
            _groupSchwellenwerte.Controls.Add(_cbLeistung);
            _groupSchwellenwerte.Controls.Add(_tbAnaerobicLeistung);
            _groupSchwellenwerte.Controls.Add(_tbAerobicLeistung);
            _groupSchwellenwerte.Controls.Add(_buttonIgnore);
            _groupSchwellenwerte.Controls.Add(_labelMedMaxPulseWarning);
            _groupSchwellenwerte.Controls.Add(_tbMedMaxpulse);
            _groupSchwellenwerte.Controls.Add(label18);
            _groupSchwellenwerte.Controls.Add(_lAerobicTreshold);
            _groupSchwellenwerte.Controls.Add(_tbAnaerobicTLak);
            _groupSchwellenwerte.Controls.Add(_tbAerobicTLak);
            _groupSchwellenwerte.Controls.Add(_lAnaerobicTreshold);
            _groupSchwellenwerte.Controls.Add(_tbAnaerobicTPuls);
            _groupSchwellenwerte.Controls.Add(label2);
            _groupSchwellenwerte.Controls.Add(_tbAerobicTPuls);
            _groupSchwellenwerte.Controls.Add(label1);
            _groupSchwellenwerte.FillWidth = -1;
            _groupSchwellenwerte.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _groupSchwellenwerte.GroupBackColor = Color.White;
            _groupSchwellenwerte.GroupBackColorLight = Color.White;
            _groupSchwellenwerte.GroupBorderColor = Color.FromArgb(169, 179, 189);
            _groupSchwellenwerte.IsCollapsed = false;
            _groupSchwellenwerte.Location = new Point(50, 34);
            _groupSchwellenwerte.Name = "_groupSchwellenwerte";
            _groupSchwellenwerte.NotCollapsedHeight = 0;
            _groupSchwellenwerte.Size = new Size(313, 189);
            _groupSchwellenwerte.TabIndex = 1;
            _groupSchwellenwerte.TabStop = false;
            _groupSchwellenwerte.Text = "Schwellenwerte";
            _groupSchwellenwerte.Enter += ContentGroupEnter;
            _groupSchwellenwerte.Leave += ContentGroupLeave;
            // 
            // _cbLeistung
            // 
            _cbLeistung.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbLeistung.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _cbLeistung.FormattingEnabled = true;
            _cbLeistung.Location = new Point(241, 28);
            _cbLeistung.Name = "_cbLeistung";
            _cbLeistung.Size = new Size(66, 21);
            _cbLeistung.TabIndex = 7;
            // 
            // _tbAnaerobicLeistung
            // 
            _tbAnaerobicLeistung.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbAnaerobicLeistung.Location = new Point(251, 86);
            _tbAnaerobicLeistung.Name = "_tbAnaerobicLeistung";
            _tbAnaerobicLeistung.Size = new Size(40, 23);
            _tbAnaerobicLeistung.TabIndex = 6;
            _tbAnaerobicLeistung.TextChanged += DoubleTextChanged;
            // 
            // _tbAerobicLeistung
            // 
            _tbAerobicLeistung.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbAerobicLeistung.Location = new Point(251, 56);
            _tbAerobicLeistung.Name = "_tbAerobicLeistung";
            _tbAerobicLeistung.Size = new Size(40, 23);
            _tbAerobicLeistung.TabIndex = 3;
            _tbAerobicLeistung.TextChanged += DoubleTextChanged;
            // 
            // _buttonIgnore
            // 
            _buttonIgnore.Anchor = AnchorStyles.Top;
            _buttonIgnore.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonIgnore.Location = new Point(8, 160);
            _buttonIgnore.Name = "_buttonIgnore";
            _buttonIgnore.Size = new Size(166, 24);
            _buttonIgnore.TabIndex = 8;
            _buttonIgnore.Text = "Maximalpuls ignorieren";
            _buttonIgnore.UseVisualStyleBackColor = true;
            _buttonIgnore.Visible = false;
            _buttonIgnore.Click += ButtonIgnoreClick;
            _buttonIgnore.Enter += ContentGroupEnter;
            _buttonIgnore.Leave += ContentGroupLeave;
            // 
            // _labelMedMaxPulseWarning
            // 
            _labelMedMaxPulseWarning.BackColor = Color.White;
            _labelMedMaxPulseWarning.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelMedMaxPulseWarning.Location = new Point(192, 114);
            _labelMedMaxPulseWarning.Name = "_labelMedMaxPulseWarning";
            _labelMedMaxPulseWarning.Size = new Size(105, 59);
            _labelMedMaxPulseWarning.TabIndex = 67;
            _labelMedMaxPulseWarning.Text = "Bitte beachten Sie den Maximalspuls bei der Pulsgrenzen- bestimmung!";
            _labelMedMaxPulseWarning.TextAlign = ContentAlignment.TopCenter;
            _labelMedMaxPulseWarning.Visible = false;
            _labelMedMaxPulseWarning.Enter += ContentGroupEnter;
            _labelMedMaxPulseWarning.Leave += ContentGroupLeave;
            // 
            // _tbMedMaxpulse
            // 
            _tbMedMaxpulse.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbMedMaxpulse.Location = new Point(137, 115);
            _tbMedMaxpulse.Name = "_tbMedMaxpulse";
            _tbMedMaxpulse.ReadOnly = true;
            _tbMedMaxpulse.Size = new Size(40, 23);
            _tbMedMaxpulse.TabIndex = 66;
            _tbMedMaxpulse.TabStop = false;
            _tbMedMaxpulse.Enter += ContentGroupEnter;
            _tbMedMaxpulse.Leave += ContentGroupLeave;
            // 
            // label18
            // 
            label18.BackColor = Color.White;
            label18.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.Location = new Point(8, 114);
            label18.Name = "label18";
            label18.Size = new Size(123, 43);
            label18.TabIndex = 65;
            label18.Text = "Medizinisch festgelegter Maximalpuls";
            label18.TextAlign = ContentAlignment.TopRight;
            label18.Enter += ContentGroupEnter;
            label18.Leave += ContentGroupLeave;
            // 
            // _groupButtons
            // 
            _groupButtons.Anchor = AnchorStyles.Top;
            _groupButtons.Collapsible = false;
            _groupButtons.Controls.Add(_buttonReset);
            _groupButtons.Controls.Add(_buttonKarvonenformel);
            _groupButtons.Controls.Add(_buttonStufentest);
            _groupButtons.FillWidth = -1;
            _groupButtons.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _groupButtons.GroupBackColor = Color.White;
            _groupButtons.GroupBackColorLight = Color.White;
            _groupButtons.GroupBorderColor = Color.FromArgb(169, 179, 189);
            _groupButtons.IsCollapsed = false;
            _groupButtons.Location = new Point(374, 34);
            _groupButtons.Name = "_groupButtons";
            _groupButtons.NotCollapsedHeight = 0;
            _groupButtons.Size = new Size(257, 189);
            _groupButtons.TabIndex = 3;
            _groupButtons.TabStop = false;
            _groupButtons.Text = "Eingabehilfen";
            _groupButtons.Enter += ContentGroupEnter;
            _groupButtons.Leave += ContentGroupLeave;
            // 
            // _buttonReset
            // 
            _buttonReset.Anchor = AnchorStyles.Top;
            _buttonReset.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonReset.Location = new Point(18, 28);
            _buttonReset.Name = "_buttonReset";
            _buttonReset.Size = new Size(222, 34);
            _buttonReset.TabIndex = 43;
            _buttonReset.Text = "Aktuelle Pulsgrenzen löschen";
            _buttonReset.UseVisualStyleBackColor = true;
            _buttonReset.Click += ButtonResetClick;
            _buttonReset.Enter += ContentGroupEnter;
            _buttonReset.Leave += ContentGroupLeave;
            // 
            // _labelSender
            // 
            _labelSender.Anchor = AnchorStyles.Top;
            _labelSender.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelSender.Location = new Point(96, 111);
            _labelSender.Name = "_labelSender";
            _labelSender.Size = new Size(104, 24);
            _labelSender.TabIndex = 41;
            _labelSender.Text = "ermittelt durch:";
            _labelSender.TextAlign = ContentAlignment.MiddleRight;
            _labelSender.Visible = false;
            // 
            // _senderLogo
            // 
            _senderLogo.Anchor = AnchorStyles.Top;
            _senderLogo.Image = Properties.Resources.aerolution_Logo103;
            _senderLogo.Location = new Point(204, 111);
            _senderLogo.Name = "_senderLogo";
            _senderLogo.Size = new Size(119, 40);
            _senderLogo.TabIndex = 40;
            _senderLogo.TabStop = false;
            _senderLogo.Visible = false;
            // 
            // ModuleUI
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_senderLogo);
            Controls.Add(_labelSender);
            Controls.Add(_groupButtons);
            Controls.Add(_groupSchwellenwerte);
            Controls.Add(_contentGroup);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "ModuleUI";
            Size = new Size(691, 583);
            Controls.SetChildIndex(_contentGroup, 0);
            Controls.SetChildIndex(_groupSchwellenwerte, 0);
            Controls.SetChildIndex(_groupButtons, 0);
            Controls.SetChildIndex(_labelSender, 0);
            Controls.SetChildIndex(_senderLogo, 0);
            _contentGroup.ResumeLayout(false);
            _contentGroup.PerformLayout();
            _backRecom.ResumeLayout(false);
            _backRecom.PerformLayout();
            _backGA1.ResumeLayout(false);
            _backGA1.PerformLayout();
            _backGA2.ResumeLayout(false);
            _backGA2.PerformLayout();
            _backGA3.ResumeLayout(false);
            _backGA3.PerformLayout();
            _backGA4.ResumeLayout(false);
            _backGA4.PerformLayout();
            _groupSchwellenwerte.ResumeLayout(false);
            _groupSchwellenwerte.PerformLayout();
            _groupButtons.ResumeLayout(false);
            ((ISupportInitialize)_senderLogo).EndInit();
            ResumeLayout(false);
        }
        #endregion


    }
}
