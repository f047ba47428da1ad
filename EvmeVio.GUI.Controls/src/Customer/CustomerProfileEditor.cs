/*
 * Edits one customer category in a WinForms control with three tabs: profile data, module options
 * and reminder settings. The constructor fills the standard-profile, template and care-program
 * lists. It then adds a button for each active module that can query category properties, and
 * localizes the texts. A caller hands a category, or null, to SetProfileData, which copies its
 * values into the controls and keeps it as the current category. Module buttons change that
 * category's property array directly, and GetProfileData later copies the control values back into
 * the same object, so SetProfileData has to run before either of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;
using static EvmeVio.Localization.Application;
using static EvmeVio.Localization.Tools;

namespace EvmeVio.GUI.Controls.Customer
{
    using Configuration = EvmeVio.Application.Reminder.Configuration;
    using ReminderConfig = EvmeVio.Application.Reminder.ReminderConfig;
    /// <summary>
    /// Holds one category at a time in _currentCategory. The controls act as the working copy, and
    /// the category is written only by GetProfileData and by module button clicks.
    /// </summary>
    public class CustomerProfileEditor : UserControl
    {
        #region Constructors

            /// <summary>
            /// Order matters. The standard-profile list and the template and program lists are
            /// filled before Globalize, and Globalize rebuilds the unit combos. So index 0 is
            /// months and index 1 is weeks before any profile is loaded.
            /// </summary>
            public CustomerProfileEditor()
            {
                // Must run first, because every later step writes into the controls it creates.
                InitializeComponent();
                FillCBStandardCategory();
                LoadTemplates();
                CreateButtons();
                Globalize();
            }

            /// <summary>
            /// Texts come from keyed lookups in the "controls" UI dictionary and, for a few labels,
            /// from statically imported localization members.
            /// </summary>
            private void Globalize()
            {
                // Without a globalization manager, such as in the designer, the German designer
                // texts stay in place and the unit combos keep their designer items.
                if (GlobalizationManager.Instance != null)
                {
                    _tabPageData.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.profileDataTab");
                    _tabPageModules.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.moduleOptionsTab");
                    _tabReminder.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.taskOptionsTab");
                    _cbExplicit.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.checkboxAllowChanges");                   
                    _labelTemplate.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.labelTemplateSelection");
                    _cbShowFirstCheck.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.checkboxShowFirstCheckReminder");
                    _cbShowFirstWorkout.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.checkboxShowFirstWorkoutReminder");
                    _cbShowReChecks.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.checkboxShowReCheckReminders");
                    _cbShowWorkouts.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.checkboxShowWorkoutReminders");
                    // This text, the next one and the two CRM labels below come from the imported
                    // localization members, not from GetString lookups.
                    _cbShowBirthdays.Text = CustomerProfileEditor_ShowBirthdays;
                    _cbShowTrainingFeedbackReminder.Text = CustomerProfileEditor_ShowTrainingFeedbackReminder;
                    _cbTemplate.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.checkboxTemplate");
                    _labelWorkoutsValidFor.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.labelWorkoutsValidFor");
                    _labelShowRecheckRemindersAfter.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.labelShowRecheckRemindersAfter");                    
                    _labelDescription.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.labelProfileDescription");
                    _labelName.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.labelProfileName");
                    
                    // The item order is part of the stored data. ReCheckTimeSpanType and
                    // WorkoutTimeSpanType hold the selected index, so 0 means months and 1 means
                    // weeks. Reordering these adds changes the meaning of every saved category.
                    _comboCheckUpType.Items.Clear();
                    _comboCheckUpType.Items.Add(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.months"));
                    _comboCheckUpType.Items.Add(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.weeks"));
                    // Clearing the items also resets the selection to -1, so neither unit combo
                    // has a selection until SetProfileData sets one.
                    _comboWorkoutType.Items.Clear();
                    _comboWorkoutType.Items.Add(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.months"));
                    _comboWorkoutType.Items.Add(GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerProfileEditor.weeks"));
                    
                    _labelUseCRMProgram.Text = CustomerProfileEditor_SelectCRMProgram;
                    labelStandardCategory.Text = CustomerProfileEditor_LabelStandardProfile;
                }
            }

            /// <summary>
            /// AutoScroll is set before the early return so the tab can scroll once buttons
            /// overflow its height.
            /// </summary>
            private void CreateButtons()
            {
                _tabPageModules.AutoScroll = true;

                // Without an application instance, no module buttons are created and the tab stays
                // empty.
                if (EvmeVioApplication.Instance == null)
                {
                    return;
                }

                // Each button is 30 px high and placed 40 px below the previous one, leaving a 10
                // px gap. The first is at 20, the second at 60 and the third at 100.
                var buttonPosition = 20;

                foreach (var module in EvmeVioApplication.Instance.Modules.GetActiveModules())
                {
                    // Only active modules that implement ICRMCategoryPropertiesQuery get a button.
                    // The module itself is kept in Tag so the click handler can query it.
                    if (module is ICRMCategoryPropertiesQuery)
                    {
                        // Leaves 15 px on each side: with the designer width of 496 px the button
                        // is 466 px wide and starts at 15. The right anchor keeps that margin when
                        // the tab resizes.
                        var button = new Button
                                         {
                                             Text = module.Info.DisplayName,
                                             Width = _tabPageModules.Width - 30,
                                             Left = 15,
                                             Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                                             Top = buttonPosition,
                                             Height = 30
                                         };



                        buttonPosition += 40;

                        button.Tag = module;
                        button.Click += ButtonClick;

                        _tabPageModules.Controls.Add(button);
                    }
                }
            }

            /// <summary>
            /// Requires a loaded category, because _currentCategory is only set by SetProfileData.
            /// The module gets every stored property as ModuleId/Content pairs. Whatever it returns
            /// replaces the whole Properties array, so it must hand back the entries of other
            /// modules too.
            /// </summary>
            private void ButtonClick(object sender, EventArgs e)
            {
                // Both casts depend on CreateButtons, which wires only its own buttons to this
                // handler and stores an ICRMCategoryPropertiesQuery module in each Tag.
                var button = (Button)sender;
                var module = (ICRMCategoryPropertiesQuery)button.Tag;

                // A category without properties is passed to the module as an empty array, never
                // as null.
                var properties = _currentCategory.Properties == null
                                     ? new List<KeyValuePair<string, string>>()
                                     : _currentCategory.Properties.Select(moduleProperty => new KeyValuePair<string, string>(moduleProperty.ModuleId, moduleProperty.Content))
                                         .ToList();

                // Key carries ModuleId and Value carries Content. For example, a stored entry with
                // ModuleId "a" and Content "x" reaches the module as ("a", "x") and comes back in
                // the same shape.
                properties = module.QueryCategoryProperties(properties.ToArray()).ToList();

                var moduleProperties = properties.Select(property => new ModuleProperty { ModuleId = property.Key, Content = property.Value }).ToList();

                // Writes straight into the current category, so the change persists even if
                // GetProfileData is never called. The entries are stored in the order and number
                // the module returned them.
                this._currentCategory.Properties = moduleProperties.ToArray();
            }

        #endregion

        #region Profile Data Handling

            /// <summary>
            /// Null until SetProfileData runs. After that it is the instance the caller passed in,
            /// or a new one for null, and GetProfileData fills and returns it.
            /// </summary>
            private CustomerCategory _currentCategory = null;

            /// <summary>
            /// Rebuilds both lists from scratch, so repeated calls do not duplicate entries.
            /// </summary>
            private void LoadTemplates()
            {
                // Cleared before the application check, so without an application the template
                // list ends up empty.
                _cbTemplate.Items.Clear();

                if (EvmeVioApplication.Instance == null)
                {
                    return;
                }

                // SetProfileData and GetProfileData cast these items back to
                // ModuleActivationTemplate to read their Id.
                foreach (var template in EvmeVioApplication.Instance.Modules.ModuleActivationTemplates)
                {
                    _cbTemplate.Items.Add(template);
                }

                // Also replaces the placeholder entries added by the designer.
                _cbSelectCRMProgram.Items.Clear();
                // The first program entry carries an empty ID and stands for "no program". Index 0
                // therefore always means no care program.
                _cbSelectCRMProgram.Items.Add(new ComboBoxItem(CustomerProfileEditor_EmptyProgram, string.Empty));

                foreach (var program in CRMProgramConfiguration.Instance.CRMPrograms)
                {
                    // Each program keeps its ID as the item's data. SetProfileData compares
                    // against that ID, and GetProfileData stores it as CRMProgramID.
                    _cbSelectCRMProgram.Items.Add(new ComboBoxItem(program.DisplayName, program.ID));
                }

            }

            /// <summary>
            /// Accepts null for a new category and then shows defaults. _currentCategory is set to
            /// the argument, or to a new category for null, which is the object GetProfileData
            /// later writes into and returns.
            /// </summary>
            internal void SetProfileData(CustomerCategory category)
            {
                // Reloads the templates and programs so lists changed since construction are
                // offered.
                LoadTemplates();

                // Read once here. It supplies the re-check default and, for a new category, the
                // reminder flags.
                ReminderConfig config = Configuration.GetConfiguration(false);
                _currentCategory = category ?? new CustomerCategory();

                // Values are read from the argument, not from _currentCategory, so each null check
                // chooses between defaults and stored values.
                _tbName.Text = category == null ? string.Empty : category.DisplayName;
                _tbDescription.Text = category == null ? string.Empty : category.Description;
                SetStandardProfile(category == null ? StandardProfileType.unspecified : category.StandardProfileType);
                _cbExplicit.Checked = category != null && category.Explicit;
                // Set here and set again in both branches below.
                _cbShowTrainingFeedbackReminder.Checked = false;

                // A stored re-check span of -1 means "not set". The configured month count is
                // shown instead, with the unit forced to months.
                if (category == null ||
                    category.TimeSpanUntilNextReCheck == -1)
                {
                    _textCheckUpTime.Text = config.MonthUntilNextReCheck.ToString(CultureInfo.InvariantCulture);
                    // For example, with no stored span and a configured value of 6, the box shows
                    // "6" and the unit combo shows months.
                    _comboCheckUpType.SelectedIndex = 0;
                }
                else
                {
                    _textCheckUpTime.Text = category.TimeSpanUntilNextReCheck.ToString(CultureInfo.InvariantCulture);
                    // The stored type is used directly as an index, so it has to be 0 or 1 to
                    // match the two unit items.
                    _comboCheckUpType.SelectedIndex = category.ReCheckTimeSpanType;
                }

                // Starts from the empty program, so a category whose CRMProgramID matches no entry
                // ends up with no program selected.
                if (_cbSelectCRMProgram.Items.Count > 0)
                {
                    _cbSelectCRMProgram.SelectedIndex = 0;
                }

                if (category == null)
                {
                    // For a new category, the defaults are the first template and months for both
                    // spans. The check-up unit was already set above and is set again here.
                    _cbTemplate.SelectedIndex = 0;
                    _comboCheckUpType.SelectedIndex = 0;
                    _comboWorkoutType.SelectedIndex = 0;
                    // A new category defaults to workout plans valid for 3 months and birthday
                    // reminders on. The other reminder flags come from the reminder configuration.
                    _textWorkoutTime.Text = (3).ToString(CultureInfo.InvariantCulture);
                    _cbShowFirstCheck.Checked = config.ShowFirstCheck;
                    _cbShowFirstWorkout.Checked = config.ShowFirstWorkout;
                    _cbShowReChecks.Checked = config.ShowReChecks;
                    _cbShowWorkouts.Checked = config.ShowWorkouts;
                    _cbShowBirthdays.Checked = true;
                    _cbShowTrainingFeedbackReminder.Checked = false;

                    return;
                }

                // The workout span and its unit are shown as stored. Unlike the re-check span,
                // there is no -1 fallback.
                _textWorkoutTime.Text = category.TimeSpanUntilNextWorkout.ToString(CultureInfo.InvariantCulture);
                _comboWorkoutType.SelectedIndex = category.WorkoutTimeSpanType;
                _cbShowFirstCheck.Checked = category.ShowFirstCheck;
                _cbShowFirstWorkout.Checked = category.ShowFirstWorkout;
                _cbShowReChecks.Checked = category.ShowReChecks;
                _cbShowWorkouts.Checked = category.ShowWorkouts;
                _cbShowBirthdays.Checked = category.ShowBirthdays;
                _cbShowTrainingFeedbackReminder.Checked = category.ShowTrainingFeedbackReminder;

                // Matches by string ID and takes the first match. An empty CRMProgramID matches
                // the entry at index 0, and a null one matches nothing, which leaves index 0
                // selected.
                foreach (object item in _cbSelectCRMProgram.Items)
                {
                    if (item.GetType() == typeof(ComboBoxItem) && 
                        (string)((ComboBoxItem)item).DataObject == category.CRMProgramID)
                    {
                        _cbSelectCRMProgram.SelectedItem = item;
                        break;
                    }
                }

                // Falls back to the first template when the category's DefaultTemplate matches
                // none of the loaded templates.
                int selectIndex = 0;

                for (int index = 0; index < _cbTemplate.Items.Count; index++)
                {
                    // Compares DefaultTemplate with each template's Id in list order and stops at
                    // the first match.
                    if (category.DefaultTemplate == ((ModuleActivationTemplate)_cbTemplate.Items[index]).Id)
                    {
                        selectIndex = index;
                        break;
                    }
                }

                _cbTemplate.SelectedIndex = selectIndex;
            }

            /// <summary>
            /// Only valid after SetProfileData. It updates the same category instance in place and
            /// returns it, rather than creating a new one.
            /// </summary>
            internal CustomerCategory GetProfileData()
            {
                // Text and flags are copied without checks. An empty text box is stored as an
                // empty string.
                _currentCategory.DisplayName = _tbName.Text;
                _currentCategory.Description = _tbDescription.Text;
                _currentCategory.StandardProfileType = GetStandardProfile();
                _currentCategory.Explicit = _cbExplicit.Checked;
                // Reads the template at the selected index, so a template must be selected when
                // this runs.
                _currentCategory.DefaultTemplate = ((ModuleActivationTemplate)_cbTemplate.Items[_cbTemplate.SelectedIndex]).Id;
                // The unit indices are stored first, because the parse fallbacks below may reset
                // them to 0.
                _currentCategory.ReCheckTimeSpanType = _comboCheckUpType.SelectedIndex;
                _currentCategory.WorkoutTimeSpanType = _comboWorkoutType.SelectedIndex;
                _currentCategory.ShowFirstCheck = _cbShowFirstCheck.Checked;
                _currentCategory.ShowFirstWorkout = _cbShowFirstWorkout.Checked;
                _currentCategory.ShowReChecks = _cbShowReChecks.Checked;
                _currentCategory.ShowWorkouts = _cbShowWorkouts.Checked;
                _currentCategory.ShowBirthdays = _cbShowBirthdays.Checked;
                _currentCategory.ShowTrainingFeedbackReminder = _cbShowTrainingFeedbackReminder.Checked;

                // An empty string, not null, is stored when no program entry is selected.
                if (_cbSelectCRMProgram.Items.Count < 1 ||
                    _cbSelectCRMProgram.SelectedItem == null ||
                    _cbSelectCRMProgram.SelectedItem.GetType() != typeof(ComboBoxItem))
                {
                    _currentCategory.CRMProgramID = "";
                }
                else
                {
                    // Stores the DataObject of the selected entry. For index 0 that is the empty
                    // ID.
                    _currentCategory.CRMProgramID = (string)((ComboBoxItem)_cbSelectCRMProgram.SelectedItem).DataObject;
                }

                int checkupTime;

                // Unparsable input falls back to 6 months and also overrides the unit picked in
                // the combo. For example, "abc" with weeks selected is stored as 6 months.
                if (!int.TryParse(_textCheckUpTime.Text, out checkupTime))
                {
                    checkupTime = 6;
                    _currentCategory.ReCheckTimeSpanType = 0;
                }

                // Parsed values are stored without a range check. A typed "-1" is later read by
                // SetProfileData as "not set" and replaced with the configured month count.
                _currentCategory.TimeSpanUntilNextReCheck = checkupTime;

                int workoutTime;

                // Same fallback for workout plans: unparsable text becomes 3 months, whatever unit
                // is selected.
                if (!int.TryParse(_textWorkoutTime.Text, out workoutTime))
                {
                    workoutTime = 3;
                    _currentCategory.WorkoutTimeSpanType = 0;
                }

                // The workout count is stored as parsed, with the same lack of range check as the
                // re-check count.
                _currentCategory.TimeSpanUntilNextWorkout = workoutTime;

                return _currentCategory;
            }

            private void FillCBStandardCategory()
            {
                // The entries added here are what GetStandardProfile and SetStandardProfile read
                // back as StandardProfileType through ComboBoxItem.GetObject.
                FillComboBox<StandardProfileType>(_cbStandardCategory);
            }

            /// <summary>
            /// Returns unspecified when nothing is selected or the selected entry is not a
            /// ComboBoxItem.
            /// </summary>
            private StandardProfileType GetStandardProfile()
            {
                if (_cbStandardCategory.SelectedIndex < 0 ||
                    _cbStandardCategory.SelectedItem == null ||
                    _cbStandardCategory.SelectedItem.GetType() != typeof(ComboBoxItem))
                    return StandardProfileType.unspecified;

                // Converts the selected ComboBoxItem back to its StandardProfileType value.
                return ComboBoxItem.GetObject<StandardProfileType>(_cbStandardCategory.SelectedItem);
            }

            /// <summary>
            /// Values below unspecified are treated as unspecified. If no entry matches, the
            /// current selection is left unchanged.
            /// </summary>
            private void SetStandardProfile(StandardProfileType standardProfileType)
            {
                if (standardProfileType < StandardProfileType.unspecified)
                    standardProfileType = StandardProfileType.unspecified;

                foreach (object item in _cbStandardCategory.Items)
                {
                    // Converts each item with GetObject, compares it with the requested value and
                    // selects the first match.
                    if (ComboBoxItem.GetObject<StandardProfileType>(item) == standardProfileType)
                    {
                        _cbStandardCategory.SelectedItem = item;
                        break;
                    }
                }
            }

        #endregion

        #region Designer generated

            /// <summary> 
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Runs on both paths, so the base control and its child controls are released
                // whether or not components exists.
                base.Dispose(disposing);
            }

            /// <summary>
            /// Creates all controls, places them on the three tab pages and sets the German
            /// designer texts. Globalize replaces those texts when a globalization manager exists.
            /// </summary>
            private void InitializeComponent() {
                this._tabControl = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
                this._tabPageData = new System.Windows.Forms.TabPage();
                this._cbStandardCategory = new System.Windows.Forms.ComboBox();
                this.labelStandardCategory = new System.Windows.Forms.Label();
                this._cbExplicit = new System.Windows.Forms.CheckBox();
                this._cbTemplate = new System.Windows.Forms.ComboBox();
                this._labelTemplate = new System.Windows.Forms.Label();
                this._tbDescription = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
                this._labelDescription = new System.Windows.Forms.Label();
                this._tbName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
                this._labelName = new System.Windows.Forms.Label();
                this._tabPageModules = new System.Windows.Forms.TabPage();
                this._tabReminder = new System.Windows.Forms.TabPage();
                this._labelUseCRMProgram = new System.Windows.Forms.Label();
                this._cbSelectCRMProgram = new System.Windows.Forms.ComboBox();
                this._cbShowTrainingFeedbackReminder = new System.Windows.Forms.CheckBox();
                this._cbShowFirstWorkout = new System.Windows.Forms.CheckBox();
                this._cbShowWorkouts = new System.Windows.Forms.CheckBox();
                this._cbShowFirstCheck = new System.Windows.Forms.CheckBox();
                this._cbShowReChecks = new System.Windows.Forms.CheckBox();
                this._comboWorkoutType = new System.Windows.Forms.ComboBox();
                this._textWorkoutTime = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
                this._labelWorkoutsValidFor = new System.Windows.Forms.Label();
                this._comboCheckUpType = new System.Windows.Forms.ComboBox();
                this._textCheckUpTime = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
                this._labelShowRecheckRemindersAfter = new System.Windows.Forms.Label();
                this._cbShowBirthdays = new System.Windows.Forms.CheckBox();
                this._tabControl.SuspendLayout();
                this._tabPageData.SuspendLayout();
                this._tabReminder.SuspendLayout();
                this.SuspendLayout();
                // 
                // _tabControl
                // 
                this._tabControl.Controls.Add(this._tabPageData);
                this._tabControl.Controls.Add(this._tabPageModules);
                this._tabControl.Controls.Add(this._tabReminder);
                this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this._tabControl.ItemSize = new System.Drawing.Size(73, 40);
                this._tabControl.Location = new System.Drawing.Point(0, 0);
                this._tabControl.Name = "_tabControl";
                this._tabControl.SelectedIndex = 0;
                this._tabControl.Size = new System.Drawing.Size(504, 393);
                this._tabControl.TabIndex = 0;
                // 
                // _tabPageData
                // 
                this._tabPageData.BackColor = System.Drawing.Color.White;
                this._tabPageData.Controls.Add(this._cbStandardCategory);
                this._tabPageData.Controls.Add(this.labelStandardCategory);
                this._tabPageData.Controls.Add(this._cbExplicit);
                this._tabPageData.Controls.Add(this._cbTemplate);
                this._tabPageData.Controls.Add(this._labelTemplate);
                this._tabPageData.Controls.Add(this._tbDescription);
                this._tabPageData.Controls.Add(this._labelDescription);
                this._tabPageData.Controls.Add(this._tbName);
                this._tabPageData.Controls.Add(this._labelName);
                this._tabPageData.Location = new System.Drawing.Point(4, 44);
                this._tabPageData.Name = "_tabPageData";
                this._tabPageData.Padding = new System.Windows.Forms.Padding(3);
                this._tabPageData.Size = new System.Drawing.Size(496, 345);
                this._tabPageData.TabIndex = 0;
                this._tabPageData.Text = "Profildaten";

                // 
                // _cbStandardCategory
                // 
                this._cbStandardCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this._cbStandardCategory.FormattingEnabled = true;
                this._cbStandardCategory.Items.AddRange(new object[] { "Monate", "Wochen" });
                this._cbStandardCategory.Location = new System.Drawing.Point(117, 45);
                this._cbStandardCategory.Name = "_cbStandardCategory";
                this._cbStandardCategory.Size = new System.Drawing.Size(353, 21);
                this._cbStandardCategory.TabIndex = 8;
                // 
                // labelStandardCategory
                // 
                this.labelStandardCategory.Location = new System.Drawing.Point(17, 45);
                this.labelStandardCategory.Name = "labelStandardCategory";
                this.labelStandardCategory.Size = new System.Drawing.Size(94, 23);
                this.labelStandardCategory.TabIndex = 7;
                this.labelStandardCategory.Text = "Standard für:";
                this.labelStandardCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // _cbExplicit
                // 
                this._cbExplicit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this._cbExplicit.AutoSize = true;
                this._cbExplicit.Location = new System.Drawing.Point(117, 276);
                this._cbExplicit.Name = "_cbExplicit";
                this._cbExplicit.Size = new System.Drawing.Size(166, 17);
                this._cbExplicit.TabIndex = 6;
                this._cbExplicit.Text = "Abweichungen nicht zulassen";
                this._cbExplicit.UseVisualStyleBackColor = true;
                // 
                // _cbTemplate
                // 
                this._cbTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
                this._cbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this._cbTemplate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._cbTemplate.FormattingEnabled = true;
                this._cbTemplate.Location = new System.Drawing.Point(117, 308);
                this._cbTemplate.Name = "_cbTemplate";
                this._cbTemplate.Size = new System.Drawing.Size(350, 24);
                this._cbTemplate.TabIndex = 5;
                // 
                // _labelTemplate
                // 
                this._labelTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this._labelTemplate.Location = new System.Drawing.Point(17, 309);
                this._labelTemplate.Name = "_labelTemplate";
                this._labelTemplate.Size = new System.Drawing.Size(94, 23);
                this._labelTemplate.TabIndex = 4;
                this._labelTemplate.Text = "Standard-Check:";
                this._labelTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // _tbDescription
                // 
                this._tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
                this._tbDescription.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._tbDescription.Location = new System.Drawing.Point(117, 74);
                this._tbDescription.Multiline = true;
                this._tbDescription.Name = "_tbDescription";
                this._tbDescription.Size = new System.Drawing.Size(353, 196);
                this._tbDescription.TabIndex = 3;
                // 
                // _labelDescription
                // 
                this._labelDescription.Location = new System.Drawing.Point(17, 74);
                this._labelDescription.Name = "_labelDescription";
                this._labelDescription.Size = new System.Drawing.Size(94, 23);
                this._labelDescription.TabIndex = 2;
                this._labelDescription.Text = "Beschreibung:";
                this._labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // _tbName
                // 
                this._tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
                this._tbName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._tbName.Location = new System.Drawing.Point(117, 16);
                this._tbName.Name = "_tbName";
                this._tbName.Size = new System.Drawing.Size(353, 23);
                this._tbName.TabIndex = 1;
                // 
                // _labelName
                // 
                this._labelName.Location = new System.Drawing.Point(17, 16);
                this._labelName.Name = "_labelName";
                this._labelName.Size = new System.Drawing.Size(94, 23);
                this._labelName.TabIndex = 0;
                this._labelName.Text = "Name:";
                this._labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // _tabPageModules
                // 
                this._tabPageModules.BackColor = System.Drawing.Color.White;
                this._tabPageModules.Location = new System.Drawing.Point(4, 44);
                this._tabPageModules.Name = "_tabPageModules";
                this._tabPageModules.Padding = new System.Windows.Forms.Padding(3);
                this._tabPageModules.Size = new System.Drawing.Size(496, 345);
                this._tabPageModules.TabIndex = 1;
                this._tabPageModules.Text = "Moduleinstellungen";
                // 
                // _tabReminder
                // 
                this._tabReminder.Controls.Add(this._cbShowBirthdays);
                this._tabReminder.Controls.Add(this._labelUseCRMProgram);
                this._tabReminder.Controls.Add(this._cbSelectCRMProgram);
                this._tabReminder.Controls.Add(this._cbShowTrainingFeedbackReminder);
                this._tabReminder.Controls.Add(this._cbShowFirstWorkout);
                this._tabReminder.Controls.Add(this._cbShowWorkouts);
                this._tabReminder.Controls.Add(this._cbShowFirstCheck);
                this._tabReminder.Controls.Add(this._cbShowReChecks);
                this._tabReminder.Controls.Add(this._comboWorkoutType);
                this._tabReminder.Controls.Add(this._textWorkoutTime);
                this._tabReminder.Controls.Add(this._labelWorkoutsValidFor);
                this._tabReminder.Controls.Add(this._comboCheckUpType);
                this._tabReminder.Controls.Add(this._textCheckUpTime);
                this._tabReminder.Controls.Add(this._labelShowRecheckRemindersAfter);
                this._tabReminder.Location = new System.Drawing.Point(4, 44);
                this._tabReminder.Name = "_tabReminder";
                this._tabReminder.Size = new System.Drawing.Size(496, 345);
                this._tabReminder.TabIndex = 2;
                this._tabReminder.Text = "Aufgabeneinstellungen";
                this._tabReminder.UseVisualStyleBackColor = true;
                // 
                // _labelUseCRMProgram
                // 
                this._labelUseCRMProgram.Location = new System.Drawing.Point(17, 284);
                this._labelUseCRMProgram.Name = "_labelUseCRMProgram";
                this._labelUseCRMProgram.Size = new System.Drawing.Size(461, 23);
                this._labelUseCRMProgram.TabIndex = 18;
                this._labelUseCRMProgram.Text = "Aufgaben nach folgendem Betreuungsprogramm erzeugen:";
                this._labelUseCRMProgram.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // _cbSelectCRMProgram
                // 
                this._cbSelectCRMProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this._cbSelectCRMProgram.FormattingEnabled = true;
                this._cbSelectCRMProgram.Items.AddRange(new object[] {
            "Monate",
            "Wochen"});
                this._cbSelectCRMProgram.Location = new System.Drawing.Point(20, 311);
                this._cbSelectCRMProgram.Name = "_cbSelectCRMProgram";
                this._cbSelectCRMProgram.Size = new System.Drawing.Size(274, 21);
                this._cbSelectCRMProgram.TabIndex = 17;
                // 
                // _cbShowTrainingFeedbackReminder
                // 
                this._cbShowTrainingFeedbackReminder.AutoSize = true;
                this._cbShowTrainingFeedbackReminder.Location = new System.Drawing.Point(20, 221);
                this._cbShowTrainingFeedbackReminder.Name = "_cbShowTrainingFeedbackReminder";
                this._cbShowTrainingFeedbackReminder.Size = new System.Drawing.Size(307, 17);
                this._cbShowTrainingFeedbackReminder.TabIndex = 16;
                this._cbShowTrainingFeedbackReminder.Text = "Erinnerungen für eingehende Trainingsfeedbacks anzeigen";
                this._cbShowTrainingFeedbackReminder.UseVisualStyleBackColor = true;
                // 
                // _cbShowFirstWorkout
                // 
                this._cbShowFirstWorkout.AutoSize = true;
                this._cbShowFirstWorkout.Location = new System.Drawing.Point(20, 122);
                this._cbShowFirstWorkout.Name = "_cbShowFirstWorkout";
                this._cbShowFirstWorkout.Size = new System.Drawing.Size(274, 17);
                this._cbShowFirstWorkout.TabIndex = 15;
                this._cbShowFirstWorkout.Text = "Erinnerungen für den ersten Trainingsplan anzeigen";
                this._cbShowFirstWorkout.UseVisualStyleBackColor = true;
                // 
                // _cbShowWorkouts
                // 
                this._cbShowWorkouts.AutoSize = true;
                this._cbShowWorkouts.Location = new System.Drawing.Point(20, 145);
                this._cbShowWorkouts.Name = "_cbShowWorkouts";
                this._cbShowWorkouts.Size = new System.Drawing.Size(280, 17);
                this._cbShowWorkouts.TabIndex = 14;
                this._cbShowWorkouts.Text = "Erinnerungen an ablaufende Trainingspläne anzeigen";
                this._cbShowWorkouts.UseVisualStyleBackColor = true;
                // 
                // _cbShowFirstCheck
                // 
                this._cbShowFirstCheck.AutoSize = true;
                this._cbShowFirstCheck.Location = new System.Drawing.Point(20, 15);
                this._cbShowFirstCheck.Name = "_cbShowFirstCheck";
                this._cbShowFirstCheck.Size = new System.Drawing.Size(173, 17);
                this._cbShowFirstCheck.TabIndex = 13;
                this._cbShowFirstCheck.Text = "Erstcheck Erinnerung anzeigen";
                this._cbShowFirstCheck.UseVisualStyleBackColor = true;
                // 
                // _cbShowReChecks
                // 
                this._cbShowReChecks.AutoSize = true;
                this._cbShowReChecks.Location = new System.Drawing.Point(20, 40);
                this._cbShowReChecks.Name = "_cbShowReChecks";
                this._cbShowReChecks.Size = new System.Drawing.Size(171, 17);
                this._cbShowReChecks.TabIndex = 12;
                this._cbShowReChecks.Text = "Re-check Erinnerung anzeigen";
                this._cbShowReChecks.UseVisualStyleBackColor = true;
                // 
                // _comboWorkoutType
                // 
                this._comboWorkoutType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this._comboWorkoutType.FormattingEnabled = true;
                this._comboWorkoutType.Items.AddRange(new object[] {
            "Monate",
            "Wochen"});
                this._comboWorkoutType.Location = new System.Drawing.Point(120, 190);
                this._comboWorkoutType.Name = "_comboWorkoutType";
                this._comboWorkoutType.Size = new System.Drawing.Size(121, 21);
                this._comboWorkoutType.TabIndex = 7;
                // 
                // _textWorkoutTime
                // 
                this._textWorkoutTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._textWorkoutTime.Location = new System.Drawing.Point(20, 188);
                this._textWorkoutTime.Name = "_textWorkoutTime";
                this._textWorkoutTime.Size = new System.Drawing.Size(94, 23);
                this._textWorkoutTime.TabIndex = 6;
                // 
                // _labelWorkoutsValidFor
                // 
                this._labelWorkoutsValidFor.Location = new System.Drawing.Point(17, 162);
                this._labelWorkoutsValidFor.Name = "_labelWorkoutsValidFor";
                this._labelWorkoutsValidFor.Size = new System.Drawing.Size(461, 23);
                this._labelWorkoutsValidFor.TabIndex = 5;
                this._labelWorkoutsValidFor.Text = "Traininsgpläne sind gültig für:";
                this._labelWorkoutsValidFor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // _comboCheckUpType
                // 
                this._comboCheckUpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this._comboCheckUpType.FormattingEnabled = true;
                this._comboCheckUpType.Items.AddRange(new object[] {
            "Monate",
            "Wochen"});
                this._comboCheckUpType.Location = new System.Drawing.Point(120, 88);
                this._comboCheckUpType.Name = "_comboCheckUpType";
                this._comboCheckUpType.Size = new System.Drawing.Size(121, 21);
                this._comboCheckUpType.TabIndex = 4;
                // 
                // _textCheckUpTime
                // 
                this._textCheckUpTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._textCheckUpTime.Location = new System.Drawing.Point(20, 86);
                this._textCheckUpTime.Name = "_textCheckUpTime";
                this._textCheckUpTime.Size = new System.Drawing.Size(94, 23);
                this._textCheckUpTime.TabIndex = 3;
                // 
                // _labelShowRecheckRemindersAfter
                // 
                this._labelShowRecheckRemindersAfter.Location = new System.Drawing.Point(17, 60);
                this._labelShowRecheckRemindersAfter.Name = "_labelShowRecheckRemindersAfter";
                this._labelShowRecheckRemindersAfter.Size = new System.Drawing.Size(461, 23);
                this._labelShowRecheckRemindersAfter.TabIndex = 1;
                this._labelShowRecheckRemindersAfter.Text = "Re-check-Erinnerungen werden angezeigt nach:";
                this._labelShowRecheckRemindersAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // _cbShowBirthdays
                // 
                this._cbShowBirthdays.AutoSize = true;
                this._cbShowBirthdays.Location = new System.Drawing.Point(20, 257);
                this._cbShowBirthdays.Name = "_cbShowBirthdays";
                this._cbShowBirthdays.Size = new System.Drawing.Size(195, 17);
                this._cbShowBirthdays.TabIndex = 19;
                this._cbShowBirthdays.Text = "Geburtstagserinnerungen anzeigen";
                this._cbShowBirthdays.UseVisualStyleBackColor = true;
                // 
                // CustomerProfileEditor
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackColor = System.Drawing.Color.White;
                this.Controls.Add(this._tabControl);
                this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Name = "CustomerProfileEditor";
                this.Size = new System.Drawing.Size(504, 393);
                this._tabControl.ResumeLayout(false);
                this._tabPageData.ResumeLayout(false);
                this._tabPageData.PerformLayout();
                this._tabReminder.ResumeLayout(false);
                this._tabReminder.PerformLayout();
                this.ResumeLayout(false);

            }

            private IContainer components;

            /// <summary>
            /// Fills the whole editor and holds the data, modules and reminder pages in that order.
            /// </summary>
            private EvmeVioTabControl _tabControl;
            private TabPage _tabPageData;
            /// <summary>
            /// Starts empty apart from the module buttons that CreateButtons adds at run time.
            /// </summary>
            private TabPage _tabPageModules;
            private ComboBox _cbTemplate;
            private Label _labelTemplate;
            private OskTextBox _tbDescription;
            private Label _labelDescription;
            private OskTextBox _tbName;
            private Label _labelName;
            private CheckBox _cbExplicit;
            private TabPage _tabReminder;
            private ComboBox _comboWorkoutType;
            /// <summary>
            /// Free-text box for the workout count. GetProfileData parses it with int.TryParse and
            /// falls back to 3 months.
            /// </summary>
            private OskTextBox _textWorkoutTime;
            private Label _labelWorkoutsValidFor;
            /// <summary>
            /// Unit combo for the re-check span. Its selected index is stored as
            /// ReCheckTimeSpanType.
            /// </summary>
            private ComboBox _comboCheckUpType;
            /// <summary>
            /// Free-text box for the re-check count. GetProfileData parses it with int.TryParse and
            /// falls back to 6 months.
            /// </summary>
            private OskTextBox _textCheckUpTime;
            private Label _labelShowRecheckRemindersAfter;
            private CheckBox _cbShowFirstCheck;
            private CheckBox _cbShowReChecks;
            private CheckBox _cbShowFirstWorkout;
            private CheckBox _cbShowWorkouts;
            private CheckBox _cbShowTrainingFeedbackReminder;
            private Label _labelUseCRMProgram;
            /// <summary>
            /// Holds the "no program" entry at index 0, followed by one ComboBoxItem per configured
            /// CRM program.
            /// </summary>
            private ComboBox _cbSelectCRMProgram;
            /// <summary>
            /// Holds the standard-profile entries, which are read back as StandardProfileType
            /// values through ComboBoxItem.GetObject.
            /// </summary>
            private ComboBox _cbStandardCategory;
            private Label labelStandardCategory;
            private CheckBox _cbShowBirthdays;

            #endregion
        }
}
