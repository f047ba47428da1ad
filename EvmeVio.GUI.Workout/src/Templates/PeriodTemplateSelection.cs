/*
 * A WinForms user control for picking a period template. A training-goal combo, whose first entry
 * is "show all", filters a list of PeriodTemplate objects loaded from the data layer. When the
 * control loads, it fills the goals from the "Trainingsziele.config" module service and preselects
 * the current customer's primary goal. Changing the goal index fires RefreshTemplates, which
 * reloads the list and raises SelectedTemplateChanged. A hidden level combo lists the PeriodTypes
 * values and is driven through PeriodType and TopLevelPeriodType, but it does not filter the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using EvmeVio.Modules.RequiredModules.Trainingsziele;

namespace EvmeVio.GUI.Workout.Templates
{
    /// <summary>
    /// A list item that shows the template's Name and keeps the WorkoutTemplateDB as its
    /// DataObject.
    /// </summary>
    public class TemplateListItem : SimpleTextListItem
    {
        public TemplateListItem(WorkoutTemplateDB template) : base(template.Name, template)
        {
            
        }

        public WorkoutTemplateDB Template => (WorkoutTemplateDB) DataObject;
        
    }

    public class PeriodTemplateSelection : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ComboBox _comboZiele;
        private ComboBox _comboLevel;
        private EvmeVioListBox _listBox;
        private Label _labelZiele;
        private Label _labelLevel;
        private Label _labelVorlagen;

        public event EventHandler SelectedTemplateChanged;
        public WorkoutPeriodData Period { get; set; }

        public PeriodTemplateSelection()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// A raw index into the goal combo, where index 0 is the "show all" entry.
        /// </summary>
        public int TrainingszielIndex
        {
            get { return _comboZiele.SelectedIndex; }
            set { _comboZiele.SelectedIndex = value; }
        }
        /// <summary>
        /// Returns an empty string when "show all" or nothing is selected. The level selection
        /// does not affect the returned id.
        /// </summary>
        public string TrainingszielId
        {
            get { return _comboZiele.SelectedIndex <= 0 ? "" : ((TrainingszielConfig)_comboZiele.Items[_comboZiele.SelectedIndex]).Id; }
            // A null or empty value clears the selection. The search starts at 1 to skip the "show
            // all" string. An id that is not found leaves the current selection unchanged.
            set
            {
                if (value == null || value == string.Empty)
                {
                    _comboZiele.SelectedIndex = -1;
                    return;
                }

                for (int i = 1; i < _comboZiele.Items.Count; i++)
                {
                    if (((TrainingszielConfig)_comboZiele.Items[i]).Id == value)
                    {
                        _comboZiele.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the current goal id into the template object held by the list item, so the listed
        /// object itself carries the change. It is null when nothing is selected.
        /// </summary>
        public PeriodTemplate SelectedTemplate
        {
            get
            {
                if (_listBox.SelectedIndex == -1) return null;
                var result = (PeriodTemplate) ((SimpleTextListItem) _listBox.SelectedItem).DataObject;
                result.Trainingsziel = TrainingszielId;
                return result;
            }
        }

        /// <summary>
        /// The getter returns (PeriodTypes)(-1) when no level is chosen. The setter uses the enum's
        /// numeric value directly as the combo index and clears the selection when that value is
        /// out of range.
        /// </summary>
        public PeriodTypes TopLevelPeriodType
        {
            get
            {
                if (_comboLevel.SelectedItem == null)
                {
                    return (PeriodTypes)(-1);
                }

                return (PeriodTypes)((SimpleTextListItem)_comboLevel.SelectedItem).DataObject;
            }
            set
            {
                if ((int) value < 0 || (int) value >= _comboLevel.Items.Count)
                {
                    _comboLevel.SelectedIndex = -1;
                    return;
                }

                _comboLevel.SelectedIndex = (int) value;

            }
        }

        /// <summary>
        /// The getter always returns Mikro, whatever is selected. The setter selects the item whose
        /// DataObject equals the value, and clears the selection when none matches.
        /// </summary>
        public PeriodTypes PeriodType
        {
            get { return PeriodTypes.Mikro; }
            set
            {
                foreach (var item in _comboLevel.Items)
                {
                    if ((PeriodTypes)((SimpleTextListItem)item).DataObject == value)
                    {
                        _comboLevel.SelectedItem = item;
                        return;
                    }
                }

                _comboLevel.SelectedIndex = -1;
            }
        }

        private void Init()
        {
            _labelZiele.Text = Localization.Application.Workout_Objectives;
            _labelLevel.Text = Localization.Application.Workout_PeriodLevel;
            _labelVorlagen.Text = Localization.Application.Workout_TemplateList;
            _comboLevel.Items.Clear();
            // Items are added in Enum.GetValues order, each holding the boxed PeriodTypes value
            // that the level properties cast back.
            foreach (var value in Enum.GetValues(typeof(PeriodTypes)))
            {

                _comboLevel.Items.Add(new SimpleTextListItem(Tools.GetLocalizedSystemString(value.ToString(), "PeriodTypes_"), value));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Without an application instance, styling and goal loading are skipped, and no
                // goal-index change occurs to trigger a template refresh.
                if (EvmeVioApplication.Instance != null)
                {
                    BackColor = GUITools.GetColor(EvmeVioColors.Background);
                    _listBox.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                    _listBox.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    _listBox.ItemHeight = 60;

                    FillTrainingGoals();
                    // Each branch ends with a selection. FillTrainingGoals has just cleared the
                    // items, so the index moves from -1, which fires SelectedIndexChanged and
                    // loads the template list. The fallback is index 0, "show all".
                    if (ModuleBroker.Instance.CurrentCustomer != null)
                    {
                        var ziel = ((TrainingszielService)ModuleBroker.Instance.GetModuleService("Trainingsziele.trainingsziele")).Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                        if (ziel != null)
                        {
                            var found = false;
                            for (int i = 1; i < _comboZiele.Items.Count; i++)
                            {
                                if (((TrainingszielConfig)_comboZiele.Items[i]).Id == ziel.PrimaryId)
                                {
                                    _comboZiele.SelectedIndex = i;
                                    found = true;
                                    break;
                                }
                            }

                            if (!found)
                            {
                                _comboZiele.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            _comboZiele.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        _comboZiele.SelectedIndex = 0;
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Failures are only logged; PeriodType is still applied and base.OnLoad still
                // runs.
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }

            // Without a Period, -1 selects no level unless some PeriodTypes member has that value.
            PeriodType = Period != null ? (PeriodTypes)Period.PeriodType : (PeriodTypes)(-1);
            base.OnLoad(e);
        }



        /// <summary>
        /// The "show all" string always sits at index 0; every later item is a TrainingszielConfig,
        /// which the goal properties and RefreshTemplates rely on when casting. If the service is
        /// missing, only "show all" remains.
        /// </summary>
        private void FillTrainingGoals()
        {
            var trainingszielService = ModuleBroker.Instance.GetModuleService("Trainingsziele.config") as TrainingszielConfigService;
            
            _comboZiele.Items.Clear();
            _comboZiele.Items.Add(Localization.Common.ShowAll);
            if (trainingszielService != null)
            {
                foreach (var trainingsziel in trainingszielService.Invoke())
                {
                    _comboZiele.Items.Add(trainingsziel);
                }
            }
        }

        public void RefreshTemplates()
        {
            _listBox.Items.Clear();
            string filter = "";

            string zielfilter = "";
            // Single quotes in the id are doubled. For example, id O'Neil gives
            // Trainingsziel='O''Neil'. With "show all" selected the filter stays empty and null is
            // passed, so all templates load.
            if (_comboZiele.SelectedIndex > 0)
            {
                zielfilter = $"Trainingsziel='{((TrainingszielConfig)_comboZiele.SelectedItem).Id?.Replace("'", "''")}'";
            }

            if (zielfilter != string.Empty)
            {
                filter += zielfilter;
            }

            try
            {
                if (EvmeVioApplication.Instance != null)
                {
                    var objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(PeriodTemplate),
                        filter == string.Empty ? null : filter, "Title").Cast<PeriodTemplate>().ToList();

                    // Sorts again by ordinal title comparison after the query's "Title" ordering,
                    // so uppercase sorts before lowercase.
                    objects.Sort(CompareTemplates);
                    foreach (PeriodTemplate template in objects)
                    {
                        _listBox.Items.Add(new SimpleTextListItem(template.Title, template));
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }

            // Raised even after a failed load. Clearing the items has also removed any selection,
            // so listeners see SelectedTemplate as null.
            if (SelectedTemplateChanged != null) SelectedTemplateChanged(this, EventArgs.Empty);
        }

        private static int CompareTemplates(PeriodTemplate t1, PeriodTemplate t2)
        {
            return string.Compare(t1.Title, t2.Title, StringComparison.Ordinal);
        }

        private void ComboZieleSelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTemplates();
        }

        private void ComboLevelSelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTemplates();
        }

        /// <summary>
        /// Used as a dialog submit check: it cancels the submit while no template is selected.
        /// </summary>
        internal void CheckSelectedTemplate(EvmeVioDialog dlg, SubmitEventArgs args)
        {
            if (_listBox.SelectedIndex == -1)
            {
                args.Cancel = true;
                return;
            }
       }

        private void _listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedTemplateChanged != null) SelectedTemplateChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up layout and wiring. The level combo and its label start hidden, and the label
        /// texts set here are replaced by localized ones in Init.
        /// </summary>
        private void InitializeComponent()
        {
            _comboZiele = new ComboBox();
            _comboLevel = new ComboBox();
            _listBox = new EvmeVioListBox();
            _labelZiele = new Label();
            _labelLevel = new Label();
            _labelVorlagen = new Label();
            SuspendLayout();
            // 
            // _comboZiele
            // 
            _comboZiele.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _comboZiele.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboZiele.FormattingEnabled = true;
            _comboZiele.Location = new System.Drawing.Point(10, 34);
            _comboZiele.Name = "_comboZiele";
            _comboZiele.Size = new System.Drawing.Size(308, 21);
            _comboZiele.TabIndex = 0;
            _comboZiele.SelectedIndexChanged += ComboZieleSelectedIndexChanged;
            // 
            // _comboLevel
            // 
            _comboLevel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _comboLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboLevel.FormattingEnabled = true;
            _comboLevel.Location = new System.Drawing.Point(330, 34);
            _comboLevel.Name = "_comboLevel";
            _comboLevel.Size = new System.Drawing.Size(160, 21);
            _comboLevel.TabIndex = 1;
            _comboLevel.Visible = false;
            _comboLevel.SelectedIndexChanged += ComboLevelSelectedIndexChanged;
            // 
            // _listBox
            // 
            _listBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _listBox.DrawMode = DrawMode.OwnerDrawVariable;
            _listBox.FocusOnMouseOver = false;
            _listBox.FormattingEnabled = true;
            _listBox.IntegralHeight = false;
            _listBox.Location = new System.Drawing.Point(10, 79);
            _listBox.Name = "_listBox";
            _listBox.Size = new System.Drawing.Size(480, 260);
            _listBox.TabIndex = 2;
            _listBox.SelectedIndexChanged += _listBox_SelectedIndexChanged;
            // 
            // _labelZiele
            // 
            _labelZiele.AutoSize = true;
            _labelZiele.Location = new System.Drawing.Point(10, 18);
            _labelZiele.Name = "_labelZiele";
            _labelZiele.Size = new System.Drawing.Size(65, 13);
            _labelZiele.TabIndex = 3;
            _labelZiele.Text = "Trainingsziel";
            // 
            // _labelLevel
            // 
            _labelLevel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _labelLevel.AutoSize = true;
            _labelLevel.Location = new System.Drawing.Point(328, 18);
            _labelLevel.Name = "_labelLevel";
            _labelLevel.Size = new System.Drawing.Size(38, 13);
            _labelLevel.TabIndex = 4;
            _labelLevel.Text = "Ebene";
            _labelLevel.Visible = false;
            // 
            // _labelVorlagen
            // 
            _labelVorlagen.AutoSize = true;
            _labelVorlagen.Location = new System.Drawing.Point(10, 63);
            _labelVorlagen.Name = "_labelVorlagen";
            _labelVorlagen.Size = new System.Drawing.Size(112, 13);
            _labelVorlagen.TabIndex = 5;
            _labelVorlagen.Text = "vorhandene Vorlagen:";
            // 
            // PeriodTemplateSelection
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_labelVorlagen);
            Controls.Add(_labelLevel);
            Controls.Add(_labelZiele);
            Controls.Add(_listBox);
            Controls.Add(_comboLevel);
            Controls.Add(_comboZiele);
            Name = "PeriodTemplateSelection";
            Size = new System.Drawing.Size(500, 350);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
