/*
 * A WinForms user control for editing the settings of a staged endurance test: test device,
 * analysis type, start load, load increase, unit, stage duration, PWC threshold and which
 * measurements are taken. Settings come in from a StufentestDataset (FillData), from a stored
 * PropertiesTemplate picked in the template list, or from a PWCi configurator result
 * (ProcessPWCiConfig). They go out through CollectData or CreateTemplateFromCurrentProperties.
 * Edits are parsed by LDPropertiesChanged into cached fields, and CollectData reads those fields
 * instead of the controls. The _eventhold flag stops these handlers while code sets controls
 * itself. LockFields freezes input during a test, and the reset path raises ResetEntriesEvent and
 * unlocks it again.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.Interfaces.PWCi;

namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    public partial class Properties : UserControl
    {
        /// <summary>
        /// Delegate types passed to Control.Invoke so that a call made from another thread runs the
        /// matching member on the thread that owns this control.
        /// </summary>
        private delegate StufentestDataset CollectDataDelegate(StufentestDataset currentSet);
        private delegate int GetSelectedIndexDelegate();
        private delegate void FillDataDelegate(StufentestDataset currentSet);
        private delegate void SetFieldPropertiesDelegate();
        private delegate void SetSimpleModeDelegate(bool simple);
        /// <summary>
        /// Stage duration choices taken from Module.Config.LevelTimes in DoReset; the TimeIntervall
        /// setter looks for a matching entry here before adding a new one to the list.
        /// </summary>
        private LevelTimeConfiguration[] _levelTimes;
        /// <summary>
        /// PWC threshold as a number: 130, 150 or 170 for the three fixed list entries, -1 for
        /// anything else. LDPropertiesChanged derives it from the selected index.
        /// </summary>
        private int _PWCType = -1;
        /// <summary>
        /// Target pulse received for PWCi, or -1 when none is set; DoReset sets it back to -1.
        /// </summary>
        private int _PWCiTargetPulse = -1;
        /// <summary>
        /// Stage duration in minutes as a double, -1 while unset. For example "2:30" typed into the
        /// stage duration box is stored as 2.5.
        /// </summary>
        private double _timeIntervall = -1;
        /// <summary>
        /// 0 when the Borg scale box was the last one toggled or loaded, 1 for RPE, -1 before
        /// either has been touched.
        /// </summary>
        private int _BorgType = -1;
        /// <summary>
        /// Parsed start load and load increase. Each is -1 when its text box does not parse as a
        /// number, and CollectData passes that -1 on unchanged.
        /// </summary>
        private double _PowerAtStartup = -1;
        private double _PowerIncrement = -1;
        /// <summary>
        /// Re-entrancy guard. While it is true, EntryModeChanged and LDPropertiesChanged return at
        /// once, so controls can be filled by code without re-parsing, cascading or raising
        /// EntryModeChangedEvent.
        /// </summary>
        private bool _eventhold = false;
        /// <summary>
        /// When true, lactate, unit and pulse/time view are disabled, lactate can never be checked,
        /// and the analysis type stays disabled.
        /// </summary>
        private bool _simpleMode = false;
        /// <summary>
        /// Templates in the same order as the entries of _cbTemplate, so a combo index can be used
        /// directly as an index into this array.
        /// </summary>
        private PropertiesTemplate[] _templates = null;
        /// <summary>
        /// Template written into the dataset by CollectData when no entry is selected in the
        /// template list.
        /// </summary>
        private PropertiesTemplate _template = new PropertiesTemplate();

        /// <summary>
        /// EntryModeChangedEvent fires after any handled edit, ResetEntriesEvent at the start of
        /// every reset, SaveTemplateRequestet when the save button is clicked, and HeightChanged
        /// after the group box collapses or expands. The control stores no template itself; saving
        /// is left to whoever handles SaveTemplateRequestet.
        /// </summary>
        public event EventHandler EntryModeChangedEvent;
        public event EventHandler ResetEntriesEvent;
        public event EventHandler SaveTemplateRequestet;
        public event EventHandler HeightChanged;

        private readonly System.Collections.Generic.Dictionary<int, string> _trainLevelComboBoxMapping = new System.Collections.Generic.Dictionary<int, string>();

        /// <summary>
        /// InitializeComponent has to run first because Initialize writes into the controls it
        /// creates.
        /// </summary>
        public Properties()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            // Everything below uses globalization, module configuration and application services,
            // so it runs only when DesignMode is false.
            if (!DesignMode)
            {
                Trainlevel = PWCiConfiguratorParameterSet.Trainlevels.Undefined;

                // Power
                _cbEinheit.SelectedIndex = 0;

                // Text of the controls
                _lTemplate.Text = GlobalizationManager.Instance.GetUIString(GetType(), "template");
                _buttonSaveTemplate.Text = GlobalizationManager.Instance.GetUIString(GetType(), "savetemplate");
                _gbProperties.Text = GlobalizationManager.Instance.GetUIString(GetType(), "properties");
                _lAnalysis.Text = GlobalizationManager.Instance.GetUIString(GetType(), "analysis");
                _lDevice.Text = GlobalizationManager.Instance.GetUIString(GetType(), "device");
                _lEinheit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "einheit");
                _lPowerProgression.Text = GlobalizationManager.Instance.GetUIString(GetType(), "powerprogression");
                _lStartPower.Text = GlobalizationManager.Instance.GetUIString(GetType(), "startpower");
                _lStufendauer.Text = GlobalizationManager.Instance.GetUIString(GetType(), "stufendauer");
                _lSchwellenwerte.Text = GlobalizationManager.Instance.GetUIString(GetType(), "schwellenwerte");
                _cbPWC.Text = GlobalizationManager.Instance.GetUIString(GetType(), "pwc");
                _cbBlutdruck.Text = GlobalizationManager.Instance.GetUIString(GetType(), "blutdruck");
                _cbBorg.Text = GlobalizationManager.Instance.GetUIString(GetType(), "borg");
                _cbLaktat.Text = GlobalizationManager.Instance.GetUIString(GetType(), "laktat");
                _cbSpirometrie.Text = GlobalizationManager.Instance.GetUIString(GetType(), "spirometrie");
                _cbRPE.Text = GlobalizationManager.Instance.GetUIString(GetType(), "rpe");
                _cbPulsZeit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "pulszeitdiagramm");
                // Text boxes and combo boxes also get localized starting text. For the text boxes
                // this raises TextChanged, and LDPropertiesChanged parses the new text.
                _tbStartwert.Text = GlobalizationManager.Instance.GetUIString(GetType(), "textboxStartwert");
                _tbSteigerung.Text = GlobalizationManager.Instance.GetUIString(GetType(), "textboxSteigerung");
                _cbAuswertungstyp.Text = GlobalizationManager.Instance.GetUIString(GetType(), "checkboxAuswertungstyp");
                _cbStufendauer.Text = GlobalizationManager.Instance.GetUIString(GetType(), "checkboxStufendauer");
                _cbStartWithZero.Text = GlobalizationManager.Instance.GetUIString(GetType(), "checkboxStartenBeiNullMinuten");
                _cbTemplate.Text = GlobalizationManager.Instance.GetUIString(GetType(), "checkboxTemplate");
                _cbTestgeraet.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Properties.checkboxTestgeraet");
                _cbEinheit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Properties.checkboxEinheit");
                _cbPWCType.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Properties.checkboxPWCType");

                // The reset button stays disabled until LockFields enables it while a test is
                // running.
                _bResetCheck.Enabled = false;
                _bResetCheck.Text = GlobalizationManager.Instance.GetUIString(GetType(), "resetcheck");

                _lResetExplain.Text = GlobalizationManager.Instance.GetUIString(GetType(), "resetexplain");

                // The localized lists replace the designer's item lists. Their positions matter
                // because indices, not texts, are stored as DeviceType and AnalysisType.
                CreateCbTestgeraetEntries();
                CreateCbAuswertungsTypEntries();
                // Stage durations are left empty here; DoReset fills them from the module
                // configuration.
                _cbStufendauer.Items.Clear();
                SetPWCTypeEntriesForCheckbox();

                LabelTrainlevels();

                // The simple mode is set only while an application instance exists, and it is on
                // exactly when lactate content is not available.
                if (EvmeVio.Application.EvmeVioApplication.Instance != null)
                {
                    SimpleMode = !EvmeVio.Application.ContentConfiguration.LaktateAvailable;
                }
            }
        }

        /// <summary>
        /// Seven device entries. The selected index is what gets stored, SetDeviceType maps the
        /// configurator's equipment enum straight onto these positions, and position 4 may be
        /// renamed to an external device name.
        /// </summary>
        private void CreateCbTestgeraetEntries()
        {
            _cbTestgeraet.Items.Clear();
            _cbTestgeraet.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbTestgeraet1"));
            _cbTestgeraet.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbTestgeraet2"));
            _cbTestgeraet.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbTestgeraet3"));
            _cbTestgeraet.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbTestgeraet4"));
            _cbTestgeraet.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbTestgeraet5"));
            _cbTestgeraet.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbTestgeraet6"));
            _cbTestgeraet.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbTestgeraet7"));
        }

        /// <summary>
        /// Nine analysis entries; the selected index is saved as AnalysisType in datasets and
        /// templates.
        /// </summary>
        private void CreateCbAuswertungsTypEntries()
        {
            _cbAuswertungstyp.Items.Clear();
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp1"));
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp2"));
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp3"));
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp4"));
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp5"));
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp6"));
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp7"));
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp8"));
            _cbAuswertungstyp.Items.Add(GlobalizationManager.Instance.GetUIString(GetType(), "cbAuswertungstyp9"));
        }

        /// <summary>
        /// The three fixed thresholds sit at indices 0 to 2, which the switches in this class map
        /// to 130, 150 and 170. A fourth "PWCi" slot exists only while the PWCi user configuration
        /// is active, and SetPWCiTargetPulse relabels it. Clearing also drops the current
        /// selection, which is why DoResetCheck rebuilds the list to remove a relabelled slot.
        /// </summary>
        private void SetPWCTypeEntriesForCheckbox()
        {
            _cbPWCType.Items.Clear();
            _cbPWCType.Items.Add("130");
            _cbPWCType.Items.Add("150");
            _cbPWCType.Items.Add("170");
            if (PWCiInterface.UserConfiguration != null && PWCiInterface.UserConfiguration.IsActive)
            {
                _cbPWCType.Items.Add("PWCi");
            }
        }

        /// <summary>
        /// Adds one item per Trainlevels name, Undefined included, in the order Enum.GetNames
        /// returns. Items are appended without clearing, and Initialize is the only caller.
        /// </summary>
        private void LabelTrainlevels()
        {
            foreach (var trainlevel in Enum.GetNames(typeof(PWCiConfiguratorParameterSet.Trainlevels)))
            {
                _cbTrainLevel.Items.Add(new ComboboxTrainlevelItem((PWCiConfiguratorParameterSet.Trainlevels)Enum.Parse(typeof(PWCiConfiguratorParameterSet.Trainlevels), trainlevel)));
            }
        }

        /// <summary>
        /// Runs with events held, so the writes below do not trigger LDPropertiesChanged. In
        /// complex mode the analysis type goes back to its first entry, and it stays enabled only
        /// while the pulse/time view is off. Simple mode disables lactate, pulse/time and unit but
        /// leaves their checked state as it is.
        /// </summary>
        private void SetSimpleMode(bool simple)
        {
            _eventhold = true;
            _simpleMode = simple;
            bool complexMode = !simple;
            if (complexMode && _cbAuswertungstyp.Items.Count > 0)
            {
                _cbAuswertungstyp.SelectedIndex = 0;
            }
            _cbAuswertungstyp.Enabled = complexMode && !_cbPulsZeit.Checked;
            _cbLaktat.Enabled = complexMode;
            _cbPulsZeit.Enabled = complexMode;
            _cbEinheit.Enabled = complexMode;
            _eventhold = false;
        }

        /// <summary>
        /// Write-only. Off the UI thread the call is handed to Invoke, which waits for
        /// SetSimpleMode to finish.
        /// </summary>
        internal bool SimpleMode
        {
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new SetSimpleModeDelegate(SetSimpleMode), new object[] { value });
                    return;
                }

                SetSimpleMode(value);
            }
        }

        /// <summary>
        /// Off the UI thread the reset goes through the InvokeSafe extension instead of running
        /// directly.
        /// </summary>
        public void Reset()
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(DoReset);
                return;
            }

            DoReset();
        }

        /// <summary>
        /// Set when a PWCi target pulse has been applied and cleared by every reset; CollectData
        /// copies it into the dataset.
        /// </summary>
        public bool PWCi { get; set; }

        /// <summary>
        /// Index into the device list. The setter ignores values not below the item count, so 7
        /// with seven entries changes nothing. -1 clears the selection.
        /// </summary>
        public int DeviceType
        {
            get
            {
                return _cbTestgeraet.SelectedIndex;
            }
            set
            {
                if (_cbTestgeraet.Items.Count > value)
                {
                    _cbTestgeraet.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Order matters. Level times are loaded before the stage list is rebuilt, null entries are
        /// skipped, the target pulse is cleared, and templates are reloaded before the reset path
        /// raises ResetEntriesEvent and re-enables the fields.
        /// </summary>
        private void DoReset()
        {
            _pictureErrorTrainlevel.Visible = false;

            _levelTimes = Module.Config.LevelTimes;
            _cbStufendauer.Items.Clear();
            _PWCiTargetPulse = -1;
            if (_levelTimes != null)
            {
                foreach (LevelTimeConfiguration lt in _levelTimes)
                {
                    if (lt != null)
                    {
                        _cbStufendauer.Items.Add(lt);
                    }
                }
            }
            LoadTemplates();
            _bResetCheck_Click(this, new EventArgs());
        }

        /// <summary>
        /// Returns the template at position p, or null for -1 or any index past the end. _templates
        /// must have been filled by LoadTemplates, which DoReset calls.
        /// </summary>
        internal PropertiesTemplate Template(int p)
        {
            if (p > -1 && p < _templates.Length)
            {
                return _templates[p];
            }
            else return null;
        }

        /// <summary>
        /// Clears the list and adds every template in array order, so list index and array index
        /// stay the same. A null result from the manager leaves the list empty.
        /// </summary>
        private void LoadTemplates()
        {
            _cbTemplate.Items.Clear();
            _templates = Module.PropertiesTemplateManager.GetTemplates();
            if (_templates != null)
            {
                for (int pos = 0; pos < _templates.Length; pos++)
                {
                    _cbTemplate.Items.Add(_templates[pos]);
                }
            }
        }

        /// <summary>
        /// Called from other threads through Invoke, which waits for the result. Load, increase,
        /// stage duration and PWC threshold come from the cached fields, so the dataset holds what
        /// LDPropertiesChanged last parsed, -1 for invalid text.
        /// </summary>
        public StufentestDataset CollectData(StufentestDataset currentSet)
        {
            if (InvokeRequired)
            {
                return (StufentestDataset)Invoke(new CollectDataDelegate(CollectData), new object[] { currentSet });
            }

            currentSet.AnalysisType = _cbAuswertungstyp.SelectedIndex;
            currentSet.DeviceType = _cbTestgeraet.SelectedIndex;
            currentSet.PowerAtStartup = _PowerAtStartup;
            currentSet.PowerIncrement = _PowerIncrement;
            currentSet.PowerUnit = _cbEinheit.SelectedIndex;
            currentSet.PWCType = _PWCType;
            currentSet.PWCi = PWCi;
            currentSet.PWCiTargetPulse = _PWCiTargetPulse;
            currentSet.Trainlevel = this.Trainlevel;
            currentSet.StartWithZero = _cbStartWithZero.Checked;
            currentSet.ShowBlutdruck = _cbBlutdruck.Checked;
            currentSet.ShowEnergy = this.ShowEnergy;
            currentSet.IsCollapsed = this.Collapsed;
            // Borg checked gives ShowBorg true and BorgType 0. Otherwise ShowBorg follows the RPE
            // box with BorgType 1, so with both unchecked the result is ShowBorg false and
            // BorgType 1.
            if (_cbBorg.Checked)
            {
                currentSet.ShowBorg = _cbBorg.Checked;
                currentSet.BorgType = 0;
            }
            else
            {
                currentSet.ShowBorg = _cbRPE.Checked;
                currentSet.BorgType = 1;
            }
            currentSet.ShowLaktat = _cbLaktat.Checked;
            currentSet.ShowPWC = _cbPWC.Checked;
            currentSet.ShowSpiro = _cbSpirometrie.Checked;
            currentSet.Stufendauer = _timeIntervall;
            currentSet.Template = _template;
            currentSet.ShowAsPulseTime = _cbPulsZeit.Checked;

            // A template selected in the list replaces the default _template set just above.
            if (_cbTemplate.SelectedItem != null)
            {
                currentSet.Template = (PropertiesTemplate)_cbTemplate.SelectedItem;
            }

            return currentSet;
        }

        /// <summary>
        /// Creates a fresh dataset and fills it on the calling thread through the overload above.
        /// </summary>
        public StufentestDataset CollectData()
        {
            StufentestDataset ret = new StufentestDataset();
            this.CollectData(ret);
            return ret;
        }

        /// <summary>
        /// Shows the error icon only when the PWCi configuration is active and no train level is
        /// chosen. CbTrainLevel_SelectedIndexChanged hides it again once a level is picked.
        /// </summary>
        public void CheckIfTrainlevelIsSelected()
        {
            _pictureErrorTrainlevel.Visible = PWCiInterface.UserConfiguration != null && PWCiInterface.UserConfiguration.IsActive && this.Trainlevel == PWCiConfiguratorParameterSet.Trainlevels.Undefined;
        }


        /// <summary>
        /// Marshals to the UI thread with Invoke, which waits, and then runs DoFillData there.
        /// </summary>
        public void FillData(StufentestDataset currentSet)
        {
            if (InvokeRequired)
            {
                Invoke(new FillDataDelegate(DoFillData), new object[] { currentSet });
                return;
            }

            DoFillData(currentSet);
        }

        /// <summary>
        /// Everything runs with events held, so loading controls neither re-parses them nor raises
        /// EntryModeChangedEvent. The property setters used below write the cached fields
        /// themselves for that reason. A null dataset instead selects the first template, and the
        /// template selection handler then asks the user whether to apply it.
        /// </summary>
        private void DoFillData(StufentestDataset currentSet)
        {
            _eventhold = true;
            if (currentSet != null)
            {
                // The count checks only skip empty lists. An index that is out of range for a
                // filled list throws.
                if (_cbAuswertungstyp.Items.Count > 0)
                {
                    _cbAuswertungstyp.SelectedIndex = currentSet.AnalysisType;
                }

                if (_cbTestgeraet.Items.Count > 0)
                {
                    _cbTestgeraet.SelectedIndex = currentSet.DeviceType;
                }

                _cbTrainLevel.Enabled = true;
                this.Trainlevel = currentSet.Trainlevel;
                // These setters update both the cached field and the control, because the held
                // handlers will not parse the controls.
                this.PowerAtStartup = currentSet.PowerAtStartup;
                this.PowerUnit = currentSet.PowerUnit;
                this.TimeIntervall = currentSet.Stufendauer;
                this.PowerProgression = currentSet.PowerIncrement;
                this.ShowEnergy = currentSet.ShowEnergy;
                _gbProperties.IsCollapsed = currentSet.IsCollapsed;

                _cbEinheit.SelectedIndex = currentSet.PowerUnit;

                // For PWCi the stored pulse goes through SetPWCiTargetPulse, with "PWCi" as the
                // slot label. Otherwise 130, 150 and 170 select their entries. Any other value is
                // kept in _PWCType and leaves the list selection as it was.
                if (currentSet.PWCi)
                {
                    SetPWCiTargetPulse("PWCi", currentSet.PWCiTargetPulse);
                    this.PWCi = true;
                }
                else
                {
                    _PWCType = currentSet.PWCType;
                    switch (currentSet.PWCType)
                    {
                        case 130:
                            _cbPWCType.SelectedIndex = 0;
                            break;
                        case 150:
                            _cbPWCType.SelectedIndex = 1;
                            break;
                        case 170:
                            _cbPWCType.SelectedIndex = 2;
                            break;
                    }
                }
                _cbBlutdruck.Checked = currentSet.ShowBlutdruck;
                // The Borg and RPE boxes are exclusive: one is cleared and the other takes
                // ShowBorg, matching how CollectData wrote them.
                if (currentSet.BorgType == 0)
                {
                    _cbRPE.Checked = false;
                    _cbBorg.Checked = currentSet.ShowBorg;
                    _BorgType = 0;
                }
                else
                {
                    _cbBorg.Checked = false;
                    _cbRPE.Checked = currentSet.ShowBorg;
                    _BorgType = 1;
                }
                _cbStartWithZero.Checked = currentSet.StartWithZero;
                // In simple mode lactate stays unchecked whatever the dataset says.
                _cbLaktat.Checked = currentSet.ShowLaktat && !_simpleMode;
                _cbPWC.Checked = currentSet.ShowPWC;
                _cbSpirometrie.Checked = currentSet.ShowSpiro;
                _cbPulsZeit.Checked = currentSet.ShowAsPulseTime;
                // The analysis type can be chosen only when the pulse/time view is off and the
                // control is not in simple mode.
                _cbAuswertungstyp.Enabled = !_cbPulsZeit.Checked && !_simpleMode;
            }
            else if (_cbTemplate.Items.Count > 0)
            {
                _cbTemplate.SelectedIndex = 0;
            }

            _eventhold = false;

        }

        /// <summary>
        /// The getter returns Undefined when nothing is selected, and also when the selected item
        /// is not a ComboboxTrainlevelItem, because the cast exception is swallowed. The setter
        /// does nothing if the value is already selected and otherwise selects the matching entry.
        /// With no match the selection is left unchanged.
        /// </summary>
        public PWCiConfiguratorParameterSet.Trainlevels Trainlevel
        {
            get
            {
                try
                {
                    if (_cbTrainLevel.SelectedItem != null)
                    {
                        return ((ComboboxTrainlevelItem)_cbTrainLevel.SelectedItem).Trainlevel;
                    }
                }
                catch
                {
                }
                return PWCiConfiguratorParameterSet.Trainlevels.Undefined;
            }
            set
            {
                if (_cbTrainLevel.SelectedItem != null && ((ComboboxTrainlevelItem)_cbTrainLevel.SelectedItem).Trainlevel == value)
                {
                    return;
                }
                foreach (var entry in _cbTrainLevel.Items)
                {
                    var trainlevelEntry = entry as ComboboxTrainlevelItem;
                    if (trainlevelEntry != null && trainlevelEntry.Trainlevel == value && _cbTrainLevel.Items.Count > 0)
                    {
                        // Selecting raises SelectedIndexChanged. CbTrainLevel_SelectedIndexChanged
                        // then assigns the same level again, and the early return at the top of
                        // this setter stops that from looping.
                        this._cbTrainLevel.SelectedItem = entry;
                    }
                }
            }
        }
        
        public bool ShowSpiro
        {
            get
            {
                return _cbSpirometrie.Checked;
            }
            set
            {
                this._cbSpirometrie.Checked = value;
            }
        }
        /// <summary>
        /// Borg and RPE are exclusive, so setting true clears RPE first. Each change raises
        /// CheckedChanged, which runs EntryModeChanged unless events are held.
        /// </summary>
        public bool ShowBorg
        {
            get
            {
                return _cbBorg.Checked;
            }
            set
            {
                if (value)
                {
                    this._cbRPE.Checked = false;
                    this._cbBorg.Checked = true;
                }
                else
                {
                    this._cbBorg.Checked = false;
                }
            }
        }
        /// <summary>
        /// Mirror of ShowBorg: setting true clears the Borg box before checking RPE.
        /// </summary>
        public bool ShowRPE
        {
            get
            {
                return _cbRPE.Checked;
            }
            set
            {
                if (value)
                {
                    _cbBorg.Checked = false;
                    _cbRPE.Checked = true;
                }
                else
                {
                    _cbRPE.Checked = false;
                }
            }
        }
        public bool ShowBlutdruck
        {
            get
            {
                return _cbBlutdruck.Checked;
            }
            set
            {
                this._cbBlutdruck.Checked = value;
            }
        }

        /// <summary>
        /// In simple mode the box is always left unchecked.
        /// </summary>
        public bool ShowLaktat
        {
            get
            {
                return _cbLaktat.Checked;
            }
            set
            {
                _cbLaktat.Checked = value && !_simpleMode;
            }
        }

        public bool ShowAsPulseTime
        {
            get
            {
                return _cbPulsZeit.Checked;
            }
            set
            {
                _cbPulsZeit.Checked = value;
            }
        }

        /// <summary>
        /// The setter stores the raw value, then maps 130, 150 and 170 to list indices 0 to 2. Any
        /// other value is treated as a PWCi target pulse. With the PWCi slot present, 140 becomes
        /// the entry "PWCi: 140" and is selected; -1 unchecks PWC and selects the 130 entry. With
        /// an empty list the value is only stored.
        /// </summary>
        public int PWCType
        {
            get
            {
                return _PWCType;
            }
            set
            {
                _PWCType = value;
                if (_cbPWCType.Items.Count > 0)
                {
                    switch (value)
                    {
                        case 130:
                            _cbPWCType.SelectedIndex = 0;
                            return;
                        case 150:
                            _cbPWCType.SelectedIndex = 1;
                            return;
                        case 170:
                            _cbPWCType.SelectedIndex = 2;
                            return;
                        default:
                            SetPWCiTargetPulse("PWCi", value);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Looks for a configured level time whose Value equals the new value exactly and selects
        /// it. A value that is not listed and is not -1 is added as a new list entry and selected,
        /// so 6 with only 2 to 15 listed adds a 6-minute entry. -1 leaves the list selection alone.
        /// </summary>
        public double TimeIntervall
        {
            get
            {
                return _timeIntervall;
            }
            set
            {
                _timeIntervall = value;
                if (_levelTimes != null)
                {
                    foreach (LevelTimeConfiguration lt in _levelTimes)
                    {
                        if (lt.Value == _timeIntervall)
                        {
                            _cbStufendauer.SelectedItem = lt;
                            return;
                        }
                    }
                }

                if (value != -1)
                {
                    LevelTimeConfiguration N = new LevelTimeConfiguration(_timeIntervall);
                    _cbStufendauer.Items.Add(N);
                    _cbStufendauer.SelectedItem = N;
                }
            }
        }

        private int DoGetSelectedPowerUnit()
        {
            return _cbEinheit.SelectedIndex;
        }

        /// <summary>
        /// Off the UI thread the read goes through InvokeSafe with a lambda that writes into erg;
        /// the getter returns whatever erg holds after that call. The setter selects the unit and
        /// updates the unit label, and an unknown index uses the first unit's label.
        /// </summary>
        public int PowerUnit
        {
            get
            {
                int erg = 0;

                if (InvokeRequired)
                {
                    this.InvokeSafe(() =>
                    {
                        erg = DoGetSelectedPowerUnit();
                    });
                }
                else
                {
                    erg = DoGetSelectedPowerUnit();
                }

                return erg;
            }
            set
            {
                _cbEinheit.SelectedIndex = value;
                switch (value)
                {
                    case 0:
                        _lEinheit.Text = GlobalizationManager.Instance?.GetUIString(GetType(), "cbEinheit1");
                        break;
                    case 1:
                        _lEinheit.Text = GlobalizationManager.Instance?.GetUIString(GetType(), "cbEinheit2");
                        break;
                    case 2:
                        _lEinheit.Text = GlobalizationManager.Instance?.GetUIString(GetType(), "cbEinheit3");
                        break;
                    default:
                        _lEinheit.Text = GlobalizationManager.Instance?.GetUIString(GetType(), "cbEinheit1");
                        break;
                }
            }
        }
        /// <summary>
        /// The cache always takes the value, but the text box is updated only above -1. Loading -1
        /// therefore leaves the previous text visible. A text change re-parses through
        /// LDPropertiesChanged unless events are held.
        /// </summary>
        public double PowerAtStartup
        {
            get
            {
                return _PowerAtStartup;
            }
            set
            {
                _PowerAtStartup = value;
                if (value > -1)
                {
                    _tbStartwert.Text = value.ToString();
                }
                return;
            }
        }

        public bool StartWithZero
        {
            get
            {
                return _cbStartWithZero.Checked;
            }
            set
            {
                _cbStartWithZero.Checked = value;
            }
        }

        /// <summary>
        /// Same rule as PowerAtStartup, for the load increase text box.
        /// </summary>
        public double PowerProgression
        {
            get
            {
                return _PowerIncrement;
            }
            set
            {
                _PowerIncrement = value;
                if (value > -1)
                {
                    _tbSteigerung.Text = value.ToString();
                }
                return;
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler, also called at the end of LDPropertiesChanged. The hold
        /// covers the nested CheckedChanged that clearing the partner box raises, so the event
        /// fires once. _BorgType follows the last box toggled, even when it was unchecked.
        /// Switching the pulse/time view on forces the first analysis type and locks the list.
        /// </summary>
        private void EntryModeChanged(object sender, EventArgs e)
        {
            if (!_eventhold)
            {
                _eventhold = true;
                if (sender == _cbBorg)
                {
                    if (_cbBorg.Checked)
                    {
                        _cbRPE.Checked = false;
                    }
                    _BorgType = 0;
                }
                if (sender == _cbRPE)
                {
                    if (_cbRPE.Checked)
                    {
                        _cbBorg.Checked = false;
                    }
                    _BorgType = 1;
                }
                if (sender == _cbPulsZeit)
                {
                    if (_cbPulsZeit.Checked)
                    {
                        if (_cbAuswertungstyp.Items.Count > 0)
                        {
                            _cbAuswertungstyp.SelectedIndex = 0;
                        }
                        _cbAuswertungstyp.Enabled = false;
                    }
                    else
                    {
                        _cbAuswertungstyp.Enabled = !_simpleMode;
                    }
                }

                // Raised for every change that gets past the guard, whatever the sender.
                if (EntryModeChangedEvent != null)
                {
                    EntryModeChangedEvent(this, new EventArgs());
                }
                _eventhold = false;
            }
        }

        private double GetTimeFromTextBox(string text)
        {
            TimeSpan ts;

            // Text without a colon is read as whole minutes, and text with one as minutes:seconds.
            // "3" becomes "0:3:00", which is 3.0, and "2:30" becomes "0:2:30", which is 2.5. When
            // the prefixed parse yields hours, the text is parsed again on its own. Text that does
            // not parse returns -1.
            if (TimeSpan.TryParse(text.Contains(":") ? "0:" + text : "0:" + text + ":00", out ts))
            {
                if (ts.Hours > 0)
                {
                    TimeSpan.TryParse(text, out ts);
                }

                return (ts.Minutes + ((float)ts.Seconds / 60));
            }
            return -1;
        }


        /// <summary>
        /// Shared handler for device, analysis, unit, PWC type, stage duration and both text boxes.
        /// It re-derives every cached value from the controls and marks invalid ones in red. It
        /// then raises EntryModeChangedEvent through EntryModeChanged.
        /// </summary>
        private void LDPropertiesChanged(object sender, EventArgs e)
        {
            if (!_eventhold)
            {
                _eventhold = true;
                if (_cbStufendauer.SelectedItem != null)
                {
                    _timeIntervall = ((LevelTimeConfiguration)_cbStufendauer.SelectedItem).Value;
                    _cbStufendauer.ForeColor = Color.Black;
                }
                else
                {
                    // Typed durations may end in "Min.", which is removed before parsing. A result
                    // of 0 or less turns the text red and keeps the previous _timeIntervall.
                    string timeText = _cbStufendauer.Text;
                    if (timeText.Contains("Min."))
                    {
                        timeText = timeText.Replace("Min.", "").Trim();
                    }

                    double time = GetTimeFromTextBox(timeText);
                    if (time > 0)
                    {
                        _timeIntervall = time;
                        _cbStufendauer.ForeColor = Color.Black;
                    }
                    else
                    {
                        _cbStufendauer.ForeColor = Color.Red;
                    }
                }
                // Only the three fixed entries give a number. Both the PWCi slot and no selection
                // give -1, so a PWCi threshold is passed on as PWCi and _PWCiTargetPulse instead.
                switch (_cbPWCType.SelectedIndex)
                {
                    case 0:
                        _PWCType = 130;
                        break;
                    case 1:
                        _PWCType = 150;
                        break;
                    case 2:
                        _PWCType = 170;
                        break;
                    default:
                        _PWCType = -1;
                        break;
                }

                try
                {
                    // Parsed with double.Parse in the current culture. Text that cannot be parsed
                    // stores -1 and turns the box red.
                    _PowerAtStartup = double.Parse(_tbStartwert.Text);
                    _tbStartwert.ForeColor = Color.Black;
                }
                catch (Exception)
                {
                    _PowerAtStartup = -1;
                    _tbStartwert.ForeColor = Color.Red;
                }

                try
                {
                    _PowerIncrement = double.Parse(_tbSteigerung.Text);
                    _tbSteigerung.ForeColor = Color.Black;
                }
                catch (Exception)
                {
                    _PowerIncrement = -1;
                    _tbSteigerung.ForeColor = Color.Red;
                }

                switch (_cbEinheit.SelectedIndex)
                {
                    case 0:
                        _lEinheit.Text = GlobalizationManager.Instance?.GetUIString(GetType(), "cbEinheit1");
                        break;
                    case 1:
                        _lEinheit.Text = GlobalizationManager.Instance?.GetUIString(GetType(), "cbEinheit2");
                        break;
                    case 2:
                        _lEinheit.Text = GlobalizationManager.Instance?.GetUIString(GetType(), "cbEinheit3");
                        break;
                    default:
                        _lEinheit.Text = GlobalizationManager.Instance?.GetUIString(GetType(), "cbEinheit1");
                        break;
                }

                // A value that parses is still shown in red outside 0 to 500. For example 600 is
                // stored as 600 but marked red, while 50 is shown black.
                if (_PowerAtStartup < 0 | _PowerAtStartup > 500)
                {
                    _tbStartwert.ForeColor = Color.Red;
                }
                else
                {
                    _tbStartwert.ForeColor = Color.Black;
                }
                if (_PowerIncrement < 0 | _PowerIncrement > 500)
                {
                    _tbSteigerung.ForeColor = Color.Red;
                }
                else
                {
                    _tbSteigerung.ForeColor = Color.Black;
                }

                // The hold is released first, because EntryModeChanged would return at once while
                // it is still set.
                _eventhold = false;
                this.EntryModeChanged(sender, e);
            }
        }

        /// <summary>
        /// Also called directly by DoReset, so a full reset runs the same steps as a click on the
        /// reset button.
        /// </summary>
        private void _bResetCheck_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.InvokeSafe(DoResetCheck);
                return;
            }

            DoResetCheck();
        }

        private void DoResetCheck()
        {
            // Listeners hear about the reset before any field changes. The next line clears the
            // analysis selection, which runs LDPropertiesChanged because events are not held here.
            if (ResetEntriesEvent != null)
            {
                ResetEntriesEvent(this, new EventArgs());
            }
            _cbAuswertungstyp.SelectedIndex = -1;

            // Re-enables every input except lactate and analysis type, which the simple mode
            // handling below decides.
            _tbStartwert.Enabled =
                _cbStartWithZero.Enabled =
                _tbSteigerung.Enabled =
                _cbBlutdruck.Enabled =
                _cbBorg.Enabled =
                _cbEinheit.Enabled =
                _cbPWC.Enabled =
                _cbPWCType.Enabled =
                _cbRPE.Enabled =
                _cbSpirometrie.Enabled =
                _cbStufendauer.Enabled =
                _cbTemplate.Enabled =
                _cbTestgeraet.Enabled =
                _cbPulsZeit.Enabled =
                this._cbTrainLevel.Enabled = true;
            this.PWCi = false;
            // Rebuilding the PWC list removes a relabelled PWCi slot and its selection.
            SetPWCTypeEntriesForCheckbox();

            _cbAuswertungstyp.Enabled = !_cbPulsZeit.Checked;

            this.ShowEnergy = false;
            this.ShowSpiro = false;
            // Writing the current mode back re-applies it: complex mode selects the first analysis
            // type and enables lactate, unit and pulse/time; simple mode disables them.
            this.SimpleMode = _simpleMode;
            _gbProperties.IsCollapsed = false;

            // Disabled again until the next LockFields.
            _bResetCheck.Enabled = false;
        }
        /// <summary>
        /// Freezes all inputs except the analysis type and enables the reset button, which then
        /// offers a way back to editing.
        /// </summary>
        internal void LockFields()
        {
            this._tbStartwert.Enabled = false;
            this._tbSteigerung.Enabled = false;
            this._cbBlutdruck.Enabled = false;
            this._cbBorg.Enabled = false;
            this._cbEinheit.Enabled = false;
            this._cbLaktat.Enabled = false;
            this._cbPWC.Enabled = false;
            this._cbPWCType.Enabled = false;
            this._cbRPE.Enabled = false;
            this._cbSpirometrie.Enabled = false;
            this._cbStufendauer.Enabled = false;
            this._cbTemplate.Enabled = false;
            this._cbTestgeraet.Enabled = false;
            this._cbPulsZeit.Enabled = false;
            _cbStartWithZero.Enabled = false;
            this._cbTrainLevel.Enabled = false;

            this._bResetCheck.Enabled = true;
        }
        /// <summary>
        /// Re-enables the same inputs but leaves the reset button and the analysis type as they
        /// are.
        /// </summary>
        internal void UnLockFields()
        {
            this._cbTrainLevel.Enabled = this._tbStartwert.Enabled =
                _cbStartWithZero.Enabled =
                this._tbSteigerung.Enabled =
                this._cbBlutdruck.Enabled =
                this._cbBorg.Enabled =
                this._cbEinheit.Enabled =
                this._cbLaktat.Enabled =
                this._cbPWC.Enabled =
                this._cbPWCType.Enabled =
                this._cbRPE.Enabled =
                this._cbSpirometrie.Enabled =
                this._cbStufendauer.Enabled =
                this._cbTemplate.Enabled =
                this._cbTestgeraet.Enabled =
                this._cbPulsZeit.Enabled = true;
        }

        /// <summary>
        /// Like LockFields but also freezes the analysis type.
        /// </summary>
        internal void LockForAerolution()
        {
            LockFields();
            _cbAuswertungstyp.Enabled = false;
        }

        internal void UnlockForAerolution()
        {
            UnLockFields();
            _cbAuswertungstyp.Enabled = true;
        }

        /// <summary>
        /// Reads the controls directly. Start load and increase go through int.Parse, so empty or
        /// decimal text throws FormatException here, unlike the double parsing in
        /// LDPropertiesChanged. The stage duration is stored as a list index, not minutes, so a
        /// typed value gives -1. With the PWCi slot or no PWC selection, PWCType keeps the new
        /// template's default.
        /// </summary>
        internal PropertiesTemplate CreateTemplateFromCurrentProperties()
        {
            PropertiesTemplate template = new PropertiesTemplate();
            template.AnalysisType = _cbAuswertungstyp.SelectedIndex;
            template.Device = _cbTestgeraet.SelectedIndex;
            template.PowerAtStartup = int.Parse(_tbStartwert.Text);
            template.PowerIncrement = int.Parse(_tbSteigerung.Text);
            template.PowerUnit = _cbEinheit.SelectedIndex;
            template.ShowEnerty = ShowEnergy;
            switch (_cbPWCType.SelectedIndex)
            {
                case 0:
                    template.PWCType = 130;
                    break;
                case 1:
                    template.PWCType = 150;
                    break;
                case 2:
                    template.PWCType = 170;
                    break;
                default:
                    break;
            }
            template.ShowBloodpressure = _cbBlutdruck.Checked;
            template.BorgType = _BorgType;
            // ShowBorg is read from whichever box _BorgType points at.
            template.ShowBorg = _BorgType == 0 ? _cbBorg.Checked : _cbRPE.Checked;
            template.ShowLaktat = _cbLaktat.Checked;
            template.ShowPWC = _cbPWC.Checked;
            template.StartWithZero = _cbStartWithZero.Checked;
            template.ShowAsPulseTime = _cbPulsZeit.Checked;
            template.ShowSpiro = _cbSpirometrie.Checked;
            template.Stufendauer = _cbStufendauer.SelectedIndex;
            template.ShowEnerty = false;
            return template;
        }

        /// <summary>
        /// Applies a template with events held and then calls LDPropertiesChanged once, so the
        /// cached fields are rebuilt from the controls and EntryModeChangedEvent fires once. For
        /// example PowerAtStartup 50 becomes the text "50" and then the cached 50. An unknown PWC
        /// type selects the 130 entry.
        /// </summary>
        private void FillDataFromTemplate(PropertiesTemplate template)
        {
            _eventhold = true;
            _cbTestgeraet.SelectedIndex = template.Device;
            _tbStartwert.Text = template.PowerAtStartup.ToString();
            _tbSteigerung.Text = template.PowerIncrement.ToString();
            _cbEinheit.SelectedIndex = template.PowerUnit;
            switch (template.PWCType)
            {
                case 130:
                    _cbPWCType.SelectedIndex = 0;
                    break;
                case 150:
                    _cbPWCType.SelectedIndex = 1;
                    break;
                case 170:
                    _cbPWCType.SelectedIndex = 2;
                    break;
                default:
                    _cbPWCType.SelectedIndex = 0;
                    break;
            }

            _cbBlutdruck.Checked = template.ShowBloodpressure;
            if (template.BorgType == 0)
            {
                _cbRPE.Checked = false;
                _cbBorg.Checked = template.ShowBorg;
                _BorgType = 0;
            }
            else
            {
                _cbBorg.Checked = false;
                _cbRPE.Checked = template.ShowBorg;
                _BorgType = 1;
            }
            _cbLaktat.Checked = template.ShowLaktat && !_simpleMode;
            _cbPWC.Checked = template.ShowPWC;
            _cbSpirometrie.Checked = template.ShowSpiro;
            // The stored index is applied to the current stage duration list, so it must be valid
            // for that list.
            _cbStufendauer.SelectedIndex = template.Stufendauer;
            _cbStartWithZero.Checked = template.StartWithZero;
            ShowEnergy = false;
            _cbPulsZeit.Checked = template.ShowAsPulseTime;
            if (_cbAuswertungstyp.Items.Count > 0)
            {
                // The pulse/time view forces the first analysis type and locks the list. Otherwise
                // the saved type is used and the list is enabled unless in simple mode.
                if (template.ShowAsPulseTime)
                {
                    _cbAuswertungstyp.SelectedIndex = 0;
                    _cbAuswertungstyp.Enabled = false;
                }
                else
                {
                    _cbAuswertungstyp.SelectedIndex = template.AnalysisType;
                    _cbAuswertungstyp.Enabled = !_simpleMode;
                }
            }

            _eventhold = false;
            LDPropertiesChanged(this, new EventArgs());
        }

        /// <summary>
        /// The list index works as an index into _templates because LoadTemplates fills both in the
        /// same order. Index -1, after a clear, does nothing. The template is applied only when the
        /// user answers Yes to the question naming it.
        /// </summary>
        private void _cbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int pos = _cbTemplate.SelectedIndex;
            if (pos >= 0)
            {
                DialogResult yesno = EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance?.GetUIString(GetType(), "templateAbfrage", _templates[pos].Name));
                if (yesno == DialogResult.Yes)
                {
                    FillDataFromTemplate(_templates[pos]);
                }
            }
        }



        /// <summary>
        /// Enter and Leave of most child controls are wired to these two handlers, and both raise
        /// this control's GotFocus.
        /// </summary>
        private void _cbTemplate_Enter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        private void _cbTemplate_Leave(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        /// <summary>
        /// Nothing happens without a subscriber.
        /// </summary>
        private void _buttonSaveTemplate_Click(object sender, EventArgs e)
        {
            if (SaveTemplateRequestet != null)
            {
                SaveTemplateRequestet(this, new EventArgs());
            }
        }

        /// <summary>
        /// Reloads the templates and selects the entry whose name equals the given template's. If
        /// several share the name the last one wins, and with no match nothing is selected.
        /// </summary>
        public void RefreshTemplateProperties(PropertiesTemplate selected)
        {
            this.LoadTemplates();
            for (int pos = 0; pos < _templates.Length; pos++)
            {
                if (_templates[pos].Name == selected.Name)
                {
                    _eventhold = true;
                    _cbTemplate.SelectedIndex = pos;
                    _eventhold = false;
                }
            }
        }

        private void _cbStartWithZero_CheckedChanged(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        /// <summary>
        /// Only a configuration with a positive target pulse is applied: diagram type, then device,
        /// then load scheme, then the target pulse. Events are not held, so each step may run the
        /// change handlers. Otherwise PWCi is cleared and the user sees a message.
        /// </summary>
        internal void ProcessPWCiConfig(PWCiConfigurationFromConfigurator pwciConfig)
        {
            if (pwciConfig != null && pwciConfig.PWCTargetPulse > 0)
            {
                SetDiagramType(pwciConfig.Diagram);
                SetDeviceType(pwciConfig.Equipment, pwciConfig.ExternalEquipmentName);
                SetPWCiLoadScheme(pwciConfig.LoadScheme, pwciConfig.LoadAtStartup, pwciConfig.LoadIncrease, pwciConfig.PowerUnit, pwciConfig.LevelDurationMinutes);
                if (pwciConfig.PWCTargetPulse > 0)
                {
                    this.PWCi = true;
                }
                SetPWCiTargetPulse(pwciConfig.Title, pwciConfig.PWCTargetPulse);
            }
            else
            {
                PWCi = false;
                DialogConfirm.Show(this.ParentForm, GlobalizationManager.Instance?.GetUIString(GetType(), "noPWCiReceivedMessage"));
            }
        }

        /// <summary>
        /// The three named schemes fix start load, increase and stage duration, in the first unit.
        /// HollmannVenrath uses 30 and 40 with 3 minutes, WHO 25 and 25 with 2 minutes, BAL 50 and
        /// 50 with 3 minutes. Any other scheme takes the configurator's values, and its unit is
        /// applied only if that index exists.
        /// </summary>
        private void SetPWCiLoadScheme(PWCiConfigurationFromConfigurator.LoadSchemeType loadSchemeType, int loadAtStartup, int loadIncrease, PWCiConfigurationFromConfigurator.PowerUnitType powerUnit, int levelDuration)
        {
            if (loadSchemeType == PWCiConfigurationFromConfigurator.LoadSchemeType.HollmannVenrath)
            {
                this._tbStartwert.Text = "30";
                this._tbSteigerung.Text = "40";
                if (_cbEinheit.Items.Count > 0)
                {
                    _cbEinheit.SelectedItem = _cbEinheit.Items[0];
                }

                this.TimeIntervall = 3;
            }
            else if (loadSchemeType == PWCiConfigurationFromConfigurator.LoadSchemeType.WHO)
            {
                this._tbStartwert.Text = "25";
                this._tbSteigerung.Text = "25";
                if (_cbEinheit.Items.Count > 0)
                {
                    _cbEinheit.SelectedItem = _cbEinheit.Items[0];
                }

                this.TimeIntervall = 2;
            }
            else if (loadSchemeType == PWCiConfigurationFromConfigurator.LoadSchemeType.BAL)
            {
                this._tbStartwert.Text = "50";
                this._tbSteigerung.Text = "50";
                if (_cbEinheit.Items.Count > 0)
                {
                    _cbEinheit.SelectedItem = _cbEinheit.Items[0];
                }
                this.TimeIntervall = 3;
            }
            else
            {
                this._tbStartwert.Text = loadAtStartup.ToString();
                if (_cbEinheit.Items.Count > (int)powerUnit)
                {
                    _cbEinheit.SelectedItem = _cbEinheit.Items[(int)powerUnit];
                }
                this._tbSteigerung.Text = loadIncrease.ToString();
                // Goes through the TimeIntervall setter, so a duration that is not configured is
                // added to the list.
                this.TimeIntervall = levelDuration;
            }
        }

        /// <summary>
        /// The pulse is always stored. Above 30 and with a PWCi slot present, the slot is
        /// relabelled "title: pulse", for example "PWCi: 140", then selected, and PWC is checked.
        /// At 30 or below PWC is unchecked and the 130 entry selected. Above 30 without the slot,
        /// only the pulse is stored.
        /// </summary>
        private void SetPWCiTargetPulse(string title, int pwciTargetPulse)
        {
            _PWCiTargetPulse = pwciTargetPulse;
            if (pwciTargetPulse > 30 && this._cbPWCType.Items.Count > 3)
            {
                this.PWCi = true;
                // Needs a fourth list entry, which SetPWCTypeEntriesForCheckbox adds only
                // while the PWCi configuration is active.
                this._cbPWCType.Items[3] = title + ": " + pwciTargetPulse.ToString();
                this._cbPWCType.SelectedIndex = 3;
                this._cbPWC.Checked = true;
            }
            else if (pwciTargetPulse <= 30)
            {
                this._cbPWC.Checked = false;
                this._cbPWCType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The equipment enum is cast straight to a list index, so its order has to match the seven
        /// device entries. An out-of-range value throws. Position 4 is renamed to the external
        /// device name.
        /// </summary>
        private void SetDeviceType(PWCiConfigurationFromConfigurator.EquipmentType equipment, string externalEquipmentName)
        {
            _cbTestgeraet.SelectedIndex = (int)equipment;
            if (_cbTestgeraet.SelectedIndex == 4)
            {
                _cbTestgeraet.Items[4] = externalEquipmentName;
            }
        }

        /// <summary>
        /// Pulse/power and pulse/speed diagrams turn the pulse/time view off, and the pulse/time
        /// diagram turns it on. Any other diagram type leaves the box as it is.
        /// </summary>
        private void SetDiagramType(PWCiConfigurationFromConfigurator.DiagramType diagramm)
        {
            if (diagramm == PWCiConfigurationFromConfigurator.DiagramType.PulsePower || diagramm == PWCiConfigurationFromConfigurator.DiagramType.PulseSpeed)
            {
                this._cbPulsZeit.Checked = false;
            }
            if (diagramm == PWCiConfigurationFromConfigurator.DiagramType.PulseTime)
            {
                this._cbPulsZeit.Checked = true;
            }
        }

        /// <summary>
        /// Reassigning the level hits the setter's early return because the item is already
        /// selected. The error icon is only hidden here; CheckIfTrainlevelIsSelected is what shows
        /// it.
        /// </summary>
        private void CbTrainLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selecteditem = _cbTrainLevel.SelectedItem as ComboboxTrainlevelItem;
            if (selecteditem != null)
            {
                Trainlevel = selecteditem.Trainlevel;
            }
            if (Trainlevel != PWCiConfiguratorParameterSet.Trainlevels.Undefined)
            {
                _pictureErrorTrainlevel.Visible = false;
            }
        }

        /// <summary>
        /// Not bound to any control. It travels through datasets, and resets and template loads set
        /// it to false.
        /// </summary>
        public bool ShowEnergy { get; set; }

        private void _gbProperties_IsCollapsedChanged(object sender, EventArgs e)
        {
            // Collapsed height 90, expanded 351, which equals the control's full design height.
            // HeightChanged lets the parent lay itself out again.
            Height = _gbProperties.IsCollapsed ? 90 : 351;
            this.HeightChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Collapse state of the group box. CollectData stores it as IsCollapsed and DoFillData
        /// restores it.
        /// </summary>
        public bool Collapsed
        {
            get { return _gbProperties.IsCollapsed; }
            set { _gbProperties.IsCollapsed = value; }
        }
    }
}
