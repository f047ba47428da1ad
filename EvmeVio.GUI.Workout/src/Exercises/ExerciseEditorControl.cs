/*
 * Hosts the editor for one workout plan. A left pane offers exercise sources: tab pages with one
 * tree control per configured set, a single searchable pool list with a tag cloud overlay, or a
 * print layout picker. A right-hand list holds the plan's rows, under a toolbar with title, start
 * and end dates, recurrence, plan type and round count. Initialize pushes a workout into the
 * controls through the Workout setter, builds the source view saved in Settings and fills the
 * layout list, while the _init flag keeps change handlers quiet. Source controls raise add
 * requests that append rows, and list changes flow back as per-set or per-pool counts. Save and
 * the check button read Workout, which copies the controls into the static CurrentWorkout, then
 * write workout, content rows and block through one database session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Printing;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.lanvaRio;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Style.Controls.TagCloud;
using EvmeVio.GUI.Workout.ApiTools;
using EvmeVio.GUI.Workout.Configuration;
using EvmeVio.GUI.Workout.Exercises.ExerciseList;
using EvmeVio.GUI.Workout.Exercises.ExerciseTree;
using EvmeVio.GUI.Workout.Exercises.ScheduleProgress;
using EvmeVio.GUI.Workout.Exercises.LanvaRio3;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Actions;
using Resources = EvmeVio.GUI.Workout.Properties.Resources;

namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Owners call Initialize with a configuration, a workout and the edit flag, handle
    /// OnClosingRequired, and then read Result and CreateWorkoutCopy. Block, customer and workout
    /// live in static members set by Initialize and the Customer property, and the save, print and
    /// layout paths read them, so Initialize has to run first.
    /// </summary>
    public class ExerciseEditorControl : UserControl
    {
        #region Member

        /// <summary>
        /// Shared by all instances: CurrentBlock, CurrentCustomer and CurrentWorkout are static, so
        /// a second editor would overwrite the first one's state.
        /// </summary>
        private static Block _currentBlock;
        /// <summary>
        /// Set by Initialize before the workout is pushed in, because the Workout setter reads it.
        /// When false, the setter works out the end date again with CalculateEndDate.
        /// </summary>
        public bool EditMode { get; private set; }

        /// <summary>
        /// Pool list controls of the current view. The list is emptied and rebuilt on every view
        /// switch, and filter, sort, pool and tab changes are passed on to each entry.
        /// </summary>
        private readonly List<ExercisePoolListControl> _exerciseListControls = new List<ExercisePoolListControl>();
        /// <summary>
        /// Progress overlay for printing, created once in the constructor and added to or removed
        /// from Controls for each print.
        /// </summary>
        private readonly ActionPreparingForm _actionForm;
        /// <summary>
        /// Tree controls of the classic or other view, one per configured set, built by CreateView
        /// and emptied on every view switch.
        /// </summary>
        private readonly List<ExerciseTreeControl> _exercisePoolViewControls = new List<ExerciseTreeControl>();
        /// <summary>
        /// Tag cloud laid over the exercise list with the same bounds. It stays hidden until a pool
        /// list raises ShowTagCloud.
        /// </summary>
        private readonly CloudControl _cloud;
        /// <summary>
        /// Sort handed to every newly built source control. SetSort updates it and the filter popup
        /// reads it back before showing.
        /// </summary>
        private ExerciseSortOptions _currentSort = ExerciseSortOptions.ByPool;
        /// <summary>
        /// Index into the layout popup list of the layout last applied. It stays -1 until a layout
        /// is applied. GetCurrentTemplate, InitDesignView, Save and the check button read it.
        /// </summary>
        private int _currentSelectedTemplate = -1;
        private WorkoutConfiguration _config;
        /// <summary>
        /// Filter index handed to new source controls with SetExerciseMedFilter. SetFilter updates
        /// it from the saved setting or the popup.
        /// </summary>
        private int _currentFilter;
        /// <summary>
        /// Read by ComboboxTemplateSelectedIndexChanged and ChangeTemplate.
        /// FillAttributeTemplateDropDownList clears it around the first selection and sets it
        /// afterwards.
        /// </summary>
        private bool _processTemplateChange;
        /// <summary>
        /// The pool list created last. The view radio handlers use it to hide the tag cloud when
        /// switching away, even after the panel holding it has been cleared.
        /// </summary>
        private ExercisePoolListControl _exercisePoolListControl;
        /// <summary>
        /// Backing value for the round count. -1 marks an empty box, and CircleMode treats any
        /// value of 0 or less as unset.
        /// </summary>
        private int _numberOfTabatasOrCircles;

        #endregion

        /// <summary>
        /// Stays Cancel unless Finish runs, which sets OK before raising OnClosingRequired.
        /// </summary>
        public DialogResult Result { get; private set; } = DialogResult.Cancel;
        /// <summary>
        /// True while code rather than the user changes controls. Normalmode, TabataMode and the
        /// round-count box handler check it to skip clearing text, opening the lanvario 3 dialog or
        /// changing sets.
        /// </summary>
        private bool _init;
        /// <summary>
        /// Holds the zoom state returned by the list's SetZoom. Each zoom action passes the
        /// opposite of it.
        /// </summary>
        private bool _zoom = true;

        /// <summary>
        /// Errors while setting up the filter popup, progress form, template manager and texts are
        /// logged rather than thrown, so the control is still built. The tag cloud is created after
        /// that block in every case.
        /// </summary>
        public ExerciseEditorControl()
        {
            InitializeComponent();

            _cbOnlyLastFeedback.BringToFront();
            // The box takes the static value, so a new editor starts with the choice last made in
            // this process.
            _cbOnlyLastFeedback.Checked = ShowOwnlyLastFeedback;

            try
            {
                CreateExerciseFilterSelection();
                _actionForm = new ActionPreparingForm();
                // At this point _currentSelectedTemplate is still -1, so the manager starts with
                // the template stored under the empty id, and the layout popup is not touched.
                WorkoutAttributeTemplateManager.CreateInstance(GetCurrentTemplate());
                _labelExerciseCount.BackColor = EvmeVioStyle.Gray_10;
                _cbOnlyLastFeedback.BackColor = EvmeVioStyle.Gray_10;
                _buttonFilterViews.Icon = EvmeVioStyle.Icons.Settings;
                GlobalizeControls();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }

            // The cloud copies the exercise list's position, size and anchor, so that when shown
            // it covers the list exactly and resizes with it.
            _cloud = new CloudControl
            {
                Left = _workoutScheduleExerciseListControl.Left,
                Top = _workoutScheduleExerciseListControl.Top,
                Width = _workoutScheduleExerciseListControl.Width,
                Height = _workoutScheduleExerciseListControl.Height,
                Anchor = _workoutScheduleExerciseListControl.Anchor,
                Visible = false,
                BorderStyle = BorderStyle.None,
                MinFontSize = 8,
                MaxFontSize = 20,
                LayoutType = LayoutType.Spiral,
                Transparent = false
            };
            _cloud.Click += (sender, args) =>
            {
                // The click position is taken from the current mouse position, since the Click
                // event carries no location. A click that misses every word does nothing.
                if (!_cloud.TryGetItemAtLocation(
                        _cloud.PointToClient(new Point(MousePosition.X, MousePosition.Y)),
                        out var result))
                {
                    return;
                }

                // The clicked word is added to the search of every pool list control, not only the
                // one that raised the cloud.
                foreach (var poolControl in _exerciseListControls)
                {
                    poolControl.AddToSearch(result.Word.Text);
                }
            };
            // The cloud is added last and brought to front so that, once visible, it sits above
            // the exercise list.
            Controls.Add(_cloud);
            _cloud.BringToFront();
        }

        /// <summary>
        /// Called by Initialize and lazily by the WorkoutType setter. For example, with index 2
        /// selected and three or more items after refilling, item 2 is selected again.
        /// </summary>
        private void FillComboBoxWorkoutStyle()
        {
            var index = comboBoxWorkoutStyle.SelectedIndex;
            var init = _init;
            // Refilling the list fires selection events, so _init is set for the duration and then
            // restored. The old index is kept only if it still exists.
            _init = true;
            Localization.Tools.FillComboBox<TrainingplanType>(comboBoxWorkoutStyle);
            if (index >= 0 && comboBoxWorkoutStyle.Items.Count > index)
            {
                comboBoxWorkoutStyle.SelectedIndex = index;
            }

            _init = init;
        }

        /// <summary>
        /// The combo box is the only store of the plan type. The getter maps the selected item back
        /// to its TrainingplanType, and the setter selects the item whose data object equals the
        /// value.
        /// </summary>
        private TrainingplanType WorkoutType
        {
            get
            {
                if (InvokeRequired)
                {
                    // Reads from another thread are sent to the UI thread, because the combo box
                    // may only be read there.
                    return (TrainingplanType) Invoke(new Func<TrainingplanType>(GetWorkoutType));
                }

                // With no items or no selection, the plan style is Normal.
                if (comboBoxWorkoutStyle?.Items == null || comboBoxWorkoutStyle.Items.Count == 0 ||
                    comboBoxWorkoutStyle.SelectedIndex < 0)
                {
                    return TrainingplanType.normal;
                }

                // Only ComboBoxItem entries carry a plan type. Any other selected item gives
                // Normal.
                if (comboBoxWorkoutStyle.SelectedItem is Localization.Tools.ComboBoxItem)
                    return (comboBoxWorkoutStyle.SelectedItem as Localization.Tools.ComboBoxItem).GetObject<TrainingplanType>();

                return TrainingplanType.normal;
            }
            set
            {
                // Filling here lets Initialize set the type before FillComboBoxWorkoutStyle has
                // run. With Items null the comparison is false and nothing is filled.
                if (comboBoxWorkoutStyle.Items?.Count == 0)
                {
                    FillComboBoxWorkoutStyle();
                }

                // Setting a value that is not in the list leaves the selection unchanged. Any item
                // that is not a ComboBoxItem throws here.
                foreach (var item in comboBoxWorkoutStyle.Items)
                {
                    if ((item as Localization.Tools.ComboBoxItem).DataObject.Equals(value))
                    {
                        // _init is raised around the selection, so
                        // comboBoxWorkoutStyle_SelectedIndexChanged runs with it set. Normalmode
                        // then keeps the round-count text and TabataMode opens no dialog.
                        var init = _init;
                        _init = true;
                        comboBoxWorkoutStyle.SelectedItem = item;
                        _init = init;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Used as the delegate target when the getter has to run on the UI thread through Invoke.
        /// </summary>
        private TrainingplanType GetWorkoutType()
        {
            return WorkoutType;
        }

        /// <summary>
        /// Set to true by the list's split-and-copy request just before Finish. The owner reads it
        /// after closing.
        /// </summary>
        public bool CreateWorkoutCopy { get; set; }

        /// <summary>
        /// Static, so every editor sees the customer set last through the Customer property.
        /// </summary>
        public static Customer CurrentCustomer { get; private set; }

        /// <summary>
        /// Static, and set by the Workout setter. The Workout getter, RefreshRecurrenceRule, the
        /// title handler and the lanvario 3 checks all read it.
        /// </summary>
        public static EvmeVio.Application.Workout.Workout CurrentWorkout { get; private set; }

        /// <summary>
        /// Instance access to the static CurrentCustomer. Setting it here changes the customer for
        /// every editor.
        /// </summary>
        public Customer Customer
        {
            get { return CurrentCustomer; }
            set { CurrentCustomer = value; }
        }

        /// <summary>
        /// Written by the feedback checkbox handler, and static so the choice outlives one editor.
        /// </summary>
        internal static bool ShowOwnlyLastFeedback { get; private set; }

        internal EvmeVio.Application.Workout.Workout Workout
        {
            // Every read of this property writes the picker and control values back into the
            // shared CurrentWorkout and corrects an end that lies before the start.
            get
            {
                // The end date is corrected first, so the values copied below never have an end
                // before the start.
                ValidateStartAndEndDate();

                CurrentWorkout.Block.Name = _tbTitle.Text;
                // The block and the workout receive the same start and end values from the
                // pickers.
                CurrentWorkout.Block.Start = CurrentWorkout.StartDate = _dateTimePickerStartDate.Value;
                CurrentWorkout.Block.End = CurrentWorkout.EndDate = _dateTimePickerEndsOn.Value;
                // The rule is rebuilt after the dates are copied, and RefreshRecurrenceRule stores
                // it straight into CurrentWorkout.
                RefreshRecurrenceRule();
                CurrentWorkout.WorkoutType = WorkoutType;
                CurrentWorkout.NumberOfTabatasOrCircles = NumberOfTabatasOrCircles;
                return CurrentWorkout;
            }
            set
            {
                // _init stays true while the controls are filled, so change handlers that check it
                // do not react to the values set here.
                _init = true;
                // Type and round count are set first. Their setters raise _init themselves, and
                // _init is already true here.
                WorkoutType = value.WorkoutType;
                // Writes the round count into the text box. A value of 0 or less leaves the box
                // empty.
                NumberOfTabatasOrCircles = value.NumberOfTabatasOrCircles;
                // The flag is true only when the workout's style equals the ForceLanvaRio value.
                // It is later read by SetDefaultAttributeTemplate and SetLanvaRioDesign.
                ForceLanvaRioDesign = value.WorkoutStyle == (int)Scheduling.NewWorkoutScheduleControl.WorkoutStyleType.ForceLanvaRio;

                // The shared workout is replaced before the date fields are filled, because the
                // steps below and RefreshRecurrenceRule read CurrentWorkout.
                CurrentWorkout = value;

                if (value.Trainingslevel == null)
                {
                    LogManager.GetLogger(typeof(ExerciseEditorControl)).Error(ApplicationHelperTools.GetCallingMethod(1) +
                                                                              " delivered no TrainingLevel!");
                }

                _tbTitle.Text = value.Block.Name;

                // Setting the picker raises ValueChanged, which only recolours the end picker when
                // the end lies before the start.
                _dateTimePickerStartDate.Value = value.Block.Start;

                // Only end dates after the year 2000 are used. Earlier values count as unset, and
                // the block's end is used instead.
                if (CurrentWorkout.EndDate.Year > 2000)
                {
                    _dateTimePickerEndsOn.Value = CurrentWorkout.EndDate;
                }
                else
                {
                    _dateTimePickerEndsOn.Value = value.Block.End;
                }

                // When creating rather than editing, the end date is worked out again from the
                // start date, once the pickers hold the plan's dates.
                if (!EditMode)
                {
                    // CalculateEndDate reads the end picker and the start picker just set. In the
                    // no-category case it keeps the span between the given start date and the end
                    // picker value.
                    _dateTimePickerEndsOn.Value = CurrentWorkout.EndDate = CalculateEndDate(value.StartDate);
                }

                // The recurrence controls are set last. For a rule with an end year after 2000
                // this moves the end picker once more.
                SetGUIFromRecurrenceRule(CurrentWorkout);
                _init = false;
            }
        }

        /// <summary>
        /// Returns the static block set by Initialize. It is null until some editor has been
        /// initialized.
        /// </summary>
        public Block CurrentBlock
        {
            get { return _currentBlock; }
        }

        /// <summary>
        /// Raised by SetButtonState(false) at print start and cleared when the print completes.
        /// </summary>
        public bool IsWorking { get; private set; }

        /// <summary>
        /// Stores the choice in the static property and redraws every row so the feedback display
        /// follows it.
        /// </summary>
        private void _cbOnlyLastFeedback_CheckedChanged(object sender, EventArgs e)
        {
            ShowOwnlyLastFeedback = _cbOnlyLastFeedback.Checked;
            _workoutScheduleExerciseListControl.RedrawAll();
        }

        /// <summary>
        /// Builds the filter and sort popup for _buttonFilterViews. Each of its four events is
        /// handled by a method that reads the new value back from the popup.
        /// </summary>
        private void CreateExerciseFilterSelection()
        {
            var filter = new ExerciseFilterSelection
            {
                BackColor = Color.White,
                Filter = 0,
                Font = new Font("Tahoma", 8.25F),
                Location = new Point(0, 40),
                Name = "_exerciseFilterSelection",
                PoolsEnabled = true,
                ShowSecondaryIndications = false,
                Size = new Size(440, 180),
                Sort = ExerciseSortOptions.ByPool,
                TabIndex = 45
            };
            filter.FilterChanged += FilterChanged;
            filter.ShowSecondaryChanged += ShowSecondaryChanged;
            filter.SortChanged += SortChanged;
            filter.ExercisePoolChanged += ExercisePoolChanged;
            _buttonFilterViews.PopupControl = filter;
        }

        /// <summary>
        /// Raised by Finish after Result is set to OK, and only while no print is running.
        /// </summary>
        public event EventHandler OnClosingRequired;

        /// <summary>
        /// Sets localized texts on the view buttons, bottom buttons and the two drop-down buttons,
        /// and registers the zoom action.
        /// </summary>
        private void GlobalizeControls()
        {
            _rbCategories.Text = Localization.Application.ExerciseEditor_Classic;
            _rbOther.Text = Localization.Application.ExerciseEditor_Other;
            _rbList.Text = Localization.Application.ExerciseEditor_All;
            _rbDesign.Text = Localization.Application.ExerciseEditor_Layout;

            _buttonAddHeadline.Text = Localization.Application.ExerciseEditor_ButtonHeadline1;
            _buttonAddHeadline2.Text = Localization.Application.ExerciseEditor_ButtonHeadline2;
            _buttonAddText.Text = Localization.Application.ExerciseEditor_ButtonAddText;
            _buttonSave.Text = Localization.Application.ExerciseEditor_ButtonSave;
            _buttonPrint.Text = Localization.Application.ExerciseEditor_ButtonPrint;
            _buttonOk.Text = Localization.Application.ExerciseEditor_ButtonQuit;
            _buttonAutoEditWorkout.Text = Localization.Application.Workout_ButtonTrainingControl;

            _buttonFilterViews.DefaultText = Localization.Application.Workout_ButtonTextFilterViews;
            _toolTip.SetToolTip(_buttonFilterViews, Localization.Application.Workout_ButtonTooltipFilterViews);
            _buttonLayout.DefaultText = Localization.Application.Workout_ButtonTextLayout;
            _toolTip.SetToolTip(_buttonLayout, Localization.Application.Workout_ButtonTooltipLayout);
            // Each zoom click passes the opposite of the stored state and keeps what SetZoom
            // returns.
            _zoomActionBar.AddAction(Localization.Application.Workout_ButtonZoom, EvmeVioStyle.Icons.ActionZoomIn,
                () => { _zoom = _workoutScheduleExerciseListControl.SetZoom(!_zoom); });
        }

        /// <summary>
        /// The bottom buttons are placed before base.OnLoad raises the Load event.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            RelocateButtons();
            base.OnLoad(e);
        }

        #region Initialization

        /// <summary>
        /// Order matters here. _init is raised, EditMode is set before the Workout setter reads it,
        /// and the block and config are stored. The saved filter and sort are then recorded in the
        /// fields so that the views built next take them up.
        /// </summary>
        public void Initialize(WorkoutConfiguration config, EvmeVio.Application.Workout.Workout workout, bool editMode)
        {
            _init = true;
            // Must come before the Workout assignment, since the setter recomputes the end date
            // only when EditMode is false.
            EditMode = editMode;
            Workout = workout;
            // The static block is taken from the workout after the setter has run.
            _currentBlock = workout.Block;
            _config = config;

            // The filter and sort are applied to whatever source controls exist and saved back to
            // Settings, and the fields keep them for the views built below.
            SetFilter(Settings.Default.DefaultFilterIndex);
            SetSort((ExerciseSortOptions) Settings.Default.DefaultSort);

            // Without a configuration only the filter and sort are applied. The exercise views and
            // layout list are not built.
            if (config == null)
            {
                _init = false;
                return;
            }

            try
            {
                // The view index maps to 0 = all pools, 1 = classic, 2 = other, 3 = design. Any
                // other value shows no view.
                if (Settings.Default.DefaultViewIndex == 1)
                {
                    _rbCategories.Checked = true;
                    InitClassicView(config);
                    // The classic view may hold a single tab or none, so tab 0 is selected only
                    // when more than one tab page exists.
                    if (_tabExercises.TabCount > 1)
                    {
                        _tabExercises.SelectedIndex = 0;
                    }
                }
                else if (Settings.Default.DefaultViewIndex == 0)
                {
                    _rbList.Checked = true;
                    InitExercisePoolView(config);
                    _tabExercises.SelectedIndex = 0;
                }
                else if (Settings.Default.DefaultViewIndex == 2)
                {
                    _rbOther.Checked = true;
                    InitOtherPoolView(config);
                    _tabExercises.SelectedIndex = 0;
                }
                else if (Settings.Default.DefaultViewIndex == 3)
                {
                    _rbDesign.Checked = true;
                    InitDesignView();
                    _tabExercises.SelectedIndex = 2;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(ExerciseEditorControl))
                    .Error("Error setting default Tab. DefaultViewIndex=" +
                           Settings.Default.DefaultViewIndex.ToString());
                LogManager.GetLogger(typeof(ExerciseEditorControl)).Error(ex);
            }

            // Vorlage
            var templates = WorkoutManager.Instance.AttributeTemplates.GetTemplates();

            // The default layout must be set before the dropdown is filled, so that the matching
            // entry is preselected.
            if (string.IsNullOrEmpty(_currentBlock.AttributeTemplate))
            {
                SetDefaultAttributeTemplate();
            }

            // The list is built after the block's layout is known, so the matching entry can be
            // selected.
            FillAttributeTemplateDropDownList(templates);

            // The combo box was possibly filled already by the WorkoutType setter. Refilling keeps
            // the selected index when it still exists.
            FillComboBoxWorkoutStyle();

            // Applies the saved secondary-indication choice to the tree controls and saves it
            // again.
            SetSecondaryIndications(Settings.Default.ShowSecondIndications);
            _init = false;
        }

        /// <summary>
        /// Set by the Workout setter when the workout's style is ForceLanvaRio.
        /// SetDefaultAttributeTemplate and SetLanvaRioDesign read it.
        /// </summary>
        private bool ForceLanvaRioDesign;

        /// <summary>
        /// Reads _currentBlock and casts the layout popup built by
        /// FillAttributeTemplateDropDownList, so it relies on Initialize having run with a
        /// configuration.
        /// </summary>
        internal void SetLanvaRioDesign()
        {
            // The warning shows only when a layout other than "lanvario" is already set.
            if (!string.IsNullOrEmpty(_currentBlock.AttributeTemplate) &&
                CurrentBlock.AttributeTemplate != "lanvario")
            {
                ApplicationHelperTools.ShowConfirm(
                    "Die Trainingsplanvorlage entspricht nicht der für lanvario benötigten Designvorlage. Bitte überprüfen Sie die Zuordnung der übernommenen Übungsparameter.");
            }

            // Vorlage
            var templates = WorkoutManager.Instance.AttributeTemplates.GetTemplates();
            // When lanvario design is forced, the first list entry is marked as selected and the
            // "lanvario" layout is applied to the list and the block, if that layout exists.
            if (ForceLanvaRioDesign && _currentBlock.AttributeTemplate != "lanvario")
            {
                ((EvmeVioListBox) _buttonLayout.PopupControl).SelectedIndex = 0;
                _currentSelectedTemplate = 0;


                var tpl = templates.FirstOrDefault(t => t.Id == "lanvario");
                if (tpl != null)
                {
                    // SetTemplateData updates the template manager, preview and button text. The
                    // list then gets the layout, and the block stores the "lanvario" id.
                    SetTemplateData(tpl);
                    _workoutScheduleExerciseListControl.SetTemplate(tpl, false);
                    CurrentBlock.AttributeTemplate = "lanvario";
                    if (tpl != null)
                    {
                        _buttonLayout.DefaultText = tpl.DisplayName;
                        _buttonLayout.Text = tpl.DisplayName;
                        _buttonLayout.UpdateText();
                    }
                }
            }
        }

        /// <summary>
        /// Runs from Initialize only when the block has no layout id yet.
        /// </summary>
        private void SetDefaultAttributeTemplate()
        {
            // A block with no layout gets "lanvario" when forced. Otherwise it gets the user's
            // saved default, or the default of an empty AttributeSetConfig when nothing is stored.
            if (ForceLanvaRioDesign)
            {
                _currentBlock.AttributeTemplate = "lanvario";
            }
            else
            {
                var config = new AttributeSetConfig();
                var xml =
                    EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(
                        Localization.Application.ExerciseEditor_TrainingControl);
                if (xml != null)
                    config = AttributeSetConfig.FromXml(xml);

                // When no user configuration is stored, this is the DefaultId of a freshly
                // constructed AttributeSetConfig.
                _currentBlock.AttributeTemplate = config.DefaultId;
            }
        }


        /// <summary>
        /// Builds the layout popup list from all templates and selects the entry whose Id matches
        /// the block's layout. Templates with the same Id leave the last one selected.
        /// </summary>
        private void FillAttributeTemplateDropDownList(AttributeTemplate[] templates)
        {
            var cur = 0;
            EvmeVioListBox list = new EvmeVioListBox();
            // Every template is added to the list. cur ends up as the index of the last one whose
            // Id matches the block's layout, and stays 0 when none matches.
            foreach (int c in templates.Select(t => new {t, i = list.Items.Add(new SimpleTextListItem(t.DisplayName, t))}).Where(
                         c => c.t.Id == _currentBlock.AttributeTemplate).Select(c => c.i))
            {
                cur = c;
            }

            list.Width = 500;
            list.Height = 500;
            // The handler is wired before the first selection below, so that selection runs it and
            // shows the preview.
            list.SelectedIndexChanged += ComboboxTemplateSelectedIndexChanged;
            _buttonLayout.PopupControl = list;

            // The flag is cleared while the first selection is made, so that selection updates the
            // preview and then returns early without changing the list's layout.
            _processTemplateChange = false;
            list.SelectedIndex = cur;
            _processTemplateChange = true;
        }

        /// <summary>
        /// Looks up the applied layout by index in the popup list, so the popup must already exist
        /// when the index is 0 or more.
        /// </summary>
        public AttributeTemplate GetCurrentTemplate()
        {
	        // When nothing is selected, the template stored under the empty id is used.
	        if (_currentSelectedTemplate >= 0)
	        {
		        return ((SimpleTextListItem) ((EvmeVioListBox) _buttonLayout.PopupControl).Items[_currentSelectedTemplate]).DataObject as
			        AttributeTemplate;
	        }

	        return WorkoutManager.Instance.AttributeTemplates.GetTemplate("");
		}

        /// <summary>
        /// Clears all source controls, shows the single pool list panel with search enabled,
        /// refreshes the counts and stores 0 as the saved view index.
        /// </summary>
        private void InitExercisePoolView(WorkoutConfiguration config)
        {
            _tabExercises.TabPages.Clear();
            // ClearAndDispose releases the old source controls held by the panel. The two Clear
            // calls that follow only drop this control's references to them.
            _panelExercises.Controls.ClearAndDispose();
            _exercisePoolViewControls.Clear();
            _exerciseListControls.Clear();

            _tabExercises.Visible = false;
            _panelExercises.Visible = true;
            _panelDesign.Visible = false;
            CreateExercisePoolListControl(Localization.Application.ExerciseEditor_ExercisePools, null, true);

            // Counts are taken again from the exercise list so the new source control shows them
            // at once.
            SetExerciseCount(_workoutScheduleExerciseListControl.ListView);
            // The saved index is what Initialize uses to choose the view the next time the editor
            // opens.
            Settings.Default.DefaultViewIndex = 0;
            Settings.Default.Save();
        }

        /// <summary>
        /// The list control must be created on the UI thread. Calls from other threads are passed
        /// there with Invoke.
        /// </summary>
        private void CreateExercisePoolListControl(string text, string imageId, bool search)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { InvokeCreateExercisePoolListeControl(text, search); }));
                return;
            }

            InvokeCreateExercisePoolListeControl(text, search);
        }

        /// <summary>
        /// Creates one pool list and wires its tag cloud events to the shared cloud. Each cloud
        /// event handler passes the change to the UI thread when raised on another thread.
        /// </summary>
        private void InvokeCreateExercisePoolListeControl(string text, bool search)
        {
            _exercisePoolListControl = new ExercisePoolListControl();
            _exercisePoolListControl.SetDisplayName(text);
            _exercisePoolListControl.ShowTagCloud += (sender, args) =>
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => { _cloud.Visible = true; }));
                    return;
                }

                _cloud.Visible = true;
            };
            _exercisePoolListControl.HideTagCloud += (sender, args) =>
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => { _cloud.Visible = false; }));
                    return;
                }

                _cloud.Visible = false;
            };
            _exercisePoolListControl.TagsChanged += (sender, args) =>
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        // The cloud shows the sender's tag words after
                        // ExerciseEditorTools.FilterTags has processed them.
                        _cloud.WeightedWords =
                            ExerciseEditorTools.FilterTags(((ExercisePoolListControl) sender).TagWords);
                    }));
                    return;
                }

                _cloud.WeightedWords = ExerciseEditorTools.FilterTags(((ExercisePoolListControl) sender).TagWords);
            };
            // Add requests from the pool list go to the same handler as those from the tree
            // controls.
            _exercisePoolListControl.AddExerciseRequested += ControlAddExerciseRequested;
            _panelExercises.Controls.Add(_exercisePoolListControl);
            // The control is docked into the panel before its sort and filter are set and its pool
            // view is initialized.
            _exercisePoolListControl.Dock = DockStyle.Fill;
            _exercisePoolListControl.SetExerciseSort(_currentSort);
            _exercisePoolListControl.SetExerciseMedFilter(_currentFilter);
            _exercisePoolListControl.InitializeExercisePoolView(search);
            _exerciseListControls.Add(_exercisePoolListControl);
        }

        /// <summary>
        /// Builds the tab view from the configuration's other sets, saved as view index 2.
        /// </summary>
        private void InitOtherPoolView(WorkoutConfiguration config)
        {
            CreateView(config.WorkoutOtherSets, 2, config.ConfigPath);
        }

        /// <summary>
        /// Builds the tab view from the configuration's classic sets, saved as view index 1.
        /// </summary>
        private void InitClassicView(WorkoutConfiguration config)
        {
            CreateView(config.WorkoutClassicSets, 1, config.ConfigPath);
        }

        /// <summary>
        /// Clears all source controls and shows only the layout panel. The preview is set only when
        /// a layout has already been applied.
        /// </summary>
        private void InitDesignView()
        {
            _tabExercises.TabPages.Clear();
            _panelExercises.Controls.ClearAndDispose();
            _exercisePoolViewControls.Clear();
            _exerciseListControls.Clear();

            _tabExercises.Visible = false;
            _panelExercises.Visible = false;
            _panelDesign.Visible = true;

            if (_currentSelectedTemplate >= 0)
            {
                var template = ((SimpleTextListItem) ((EvmeVioListBox) _buttonLayout.PopupControl).Items[_currentSelectedTemplate])
                    .DataObject as AttributeTemplate;
                SetTemplateData(template);
            }
        }

        /// <summary>
        /// Clears all source controls, then adds one tab page with one tree control for each set
        /// configuration. With a null set list the tab control is left visible but empty, and the
        /// saved view index is not changed.
        /// </summary>
        private void CreateView(IEnumerable<WorkoutSetConfiguration> workoutSetConfiguration, int viewIndex,
            string configPath)
        {
            _tabExercises.TabPages.Clear();
            _panelExercises.Controls.ClearAndDispose();
            _exercisePoolViewControls.Clear();
            _exerciseListControls.Clear();
            _tabExercises.Visible = true;
            _panelExercises.Visible = false;
            _panelDesign.Visible = false;

            if (workoutSetConfiguration != null)
            {
                foreach (var setConfig in workoutSetConfiguration)
                {
                    // The set's colours come from HTML colour strings in the configuration, parsed
                    // by ColorTranslator.
                    var workoutSet = new EvmeVio.Application.Workout.WorkoutSet.ConfigurableSet(
                        setConfig.Id,
                        ColorTranslator.FromHtml(setConfig.Color),
                        ColorTranslator.FromHtml(setConfig.ForeColor),
                        setConfig.IconName,
                        0);

                    var tabPage = new EvmeVioTabPage
                    {
                        Padding = new Padding(0),
                        ImageId = workoutSet.IconId,
                        BackColor = GUITools.GetColor(EvmeVioColors.Background),
                        ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText),
                        ToolTipText = workoutSet.Name
                    };
                    _tabExercises.TabPages.Add(tabPage);
                    _toolTip.SetToolTip(tabPage, workoutSet.Name);
                    tabPage.Text = workoutSet.Name;

                    var treeControl = new ExerciseTreeControl();
                    treeControl.SetDisplayName(workoutSet.Name);
                    _exercisePoolViewControls.Add(treeControl);
                    treeControl.AddExerciseRequested += ControlAddExerciseRequested;
                    tabPage.Controls.Add(treeControl);
                    // The set's tree file is found by joining the configuration path with the
                    // set's file name, and ProcessPath handles the result.
                    var fileName = ApplicationHelperTools.ProcessPath(Path.Combine(configPath, setConfig.ConfigFile));
                    treeControl.Initialize(fileName, setConfig.Id);
                    treeControl.Dock = DockStyle.Fill;
                    treeControl.SetExerciseSort(_currentSort);
                    treeControl.SetExerciseMedFilter(_currentFilter);
                }

                // Counts are pushed once all tree controls exist, so each one receives the current
                // per-set numbers.
                SetExerciseCount(_workoutScheduleExerciseListControl.ListView);

                if (_tabExercises.TabPages.Count > 0)
                {
                    _tabExercises.SelectedIndex = 0;
                }

                Settings.Default.DefaultViewIndex = viewIndex;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Only Add actions are handled. The exercise is appended to the plan for the current
        /// customer.
        /// </summary>
        private void ControlAddExerciseRequested(object sender, ExerciseListEventArgs args)
        {
            if (args.Action == ExerciseListActions.Add)
            {
                // add exercise for selected customer for building a workout for him
                 _workoutScheduleExerciseListControl.AppendExercise(args.Exercise, Customer);
            }
        }

        #endregion

        /// <summary>
        /// Called on Load and on every resize. For example, with three visible buttons they sit at
        /// 0, 150 and 300, each 150 by 32 pixels, whatever the designer placed.
        /// </summary>
        private void RelocateButtons()
        {
            SuspendLayout();
            var sum = 0;
            // The visible buttons are laid out left to right in slots 150 pixels wide, so hidden
            // buttons leave no gaps.
            foreach (Control control in _bottomPanel.Controls.Cast<Control>().Where(c => c.Visible))
            {
                control.Top = 0;
                control.Left = sum;
                control.Width = 150;
                control.Height = 32;
                sum += 150;
            }

            ResumeLayout(true);
        }

        #region Buttons/Global ShortCuts

        /// <summary>
        /// The function keys match the button labels. F5 saves with upload, and keys not listed are
        /// ignored.
        /// </summary>
        public void ProcessGlobalKeyEvent(KeyEventArgs args)
        {
            switch (args.KeyCode)
            {
                case Keys.F2:
                    AddSubHeadline();
                    break;
                case Keys.F3:
                    AddText();
                    break;
                case Keys.F5:
                    Save(true);
                    break;
                case Keys.F1:
                    AddHeadline();
                    break;
                case Keys.F10:
                    Finish();
                    break;
                case Keys.F7:
                    Print();
                    break;
            }
        }

        #region AddHeadline

        private void ButtonAddHeadlineClick(object sender, EventArgs e)
        {
            AddHeadline();
        }

        /// <summary>
        /// Headlines are appended at the end of the list in black.
        /// </summary>
        private void AddHeadline()
        {
            _workoutScheduleExerciseListControl.AppendHeadline(new Headline(Color.Black));
        }

        private void AddSubHeadline()
        {
            _workoutScheduleExerciseListControl.AppendSubHeadline(new SubHeadline(Color.Black));
        }

        /// <summary>
        /// Wired to the second headline button (F2), so it adds a sub headline rather than text.
        /// </summary>
        private void ButtonAddTextClick1(object sender, EventArgs e)
        {
            AddSubHeadline();
        }

        #endregion

        #region AddText

        private void AddText()
        {
            _workoutScheduleExerciseListControl.AppendDescription(new DescriptionText());
        }

        private void ButtonAddTextClick(object sender, EventArgs e)
        {
            AddText();
        }

        #endregion

        /// <summary>
        /// Saves the plan and then creates a template from it for the current customer.
        /// </summary>
        private void ButtonCreateTemplateClick(object sender, EventArgs ags)
        {
            var statusForm = new ProgressView();
            // When the database cannot be reached this only logs and disposes the progress view.
            // The steps below still run.
            if (!ApplicationHelperTools.CheckAndWaitForDatabaseConnection(ShowDatabaseControl, statusForm))
            {
                LogManager.GetLogger(GetType()).Error("Save workout data cancelled, database unreachable." +
                                                      (ApplicationHelperTools.DataBaseTestError != null
                                                          ? ApplicationHelperTools.DataBaseTestError.ToString()
                                                          : ""));
                statusForm.Dispose();
            }

            // The rule is built from the controls here. The Workout read on the next line runs the
            // getter, which copies all control values into CurrentWorkout before the rule is
            // assigned.
            RefreshRecurrenceRule();
            Workout.RecurrenceRule = CurrentWorkout.RecurrenceRule;

            // The workout is saved without upload before the template is created from it.
            Save(false, true);

            // Workout is read again here, so the template gets the controls' current values after
            // the save.
            WorkoutViewController.CreateTemplate(Workout, Customer);
        }


        #region Save

        /// <summary>
        /// Saves with upload to the lanvario 3 service when WaitForDatabaseConnection returns true.
        /// </summary>
        private void ButtonSaveClick(object sender, EventArgs e)
        {
            if (WaitForDatabaseConnection())
            {
                Save(true);
            }
        }

        /// <summary>
        /// Converts every row of the plan list into content objects. Save then assigns the block id
        /// and any missing block number before inserting them.
        /// </summary>
        public WorkoutContentDBObject[] ContentToDbObjectArray()
        {
            return _workoutScheduleExerciseListControl.ToDBObjectArray();
        }

        #endregion

        #region Finish

        private void ButtonOkClick(object sender, EventArgs e)
        {
            Finish();
        }

        private void Finish()
        {
            // Finishing is ignored while a print is running.
            if (!IsWorking)
            {
                WaitForDatabaseConnection();
                Result = DialogResult.OK;
                OnClosingRequired?.Invoke(this, new EventArgs());
            }
        }

        #endregion

        #endregion

        private bool WaitForDatabaseConnection()
        {
            return true;
        }

        /// <summary>
        /// Passed as the callback to CheckAndWaitForDatabaseConnection. It returns true only when
        /// the user answers Yes.
        /// </summary>
        private bool ShowDatabaseControl()
        {
            if (EvmeVioUI.Instance.ShowQuestion(Localization.Application.ExerciseEditor_CheckDatabaseQuestion) ==
                DialogResult.Yes)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clamps the plan's dates to today and then saves with upload, optionally testing the
        /// connection first.
        /// </summary>
        public bool SplitAndSave(bool testConnection)
        {
            // The cut-off is one second before midnight today. A plan that starts after it gets a
            // one-day span, ending at 23:59:59 on its start day. Otherwise an end that lies in the
            // future is pulled back to the cut-off.
            var limit = DateTime.Now.Date.AddSeconds(-1);
            // For example, on 15 May the cut-off is 14 May 23:59:59. A plan starting 15 May 08:00
            // ends 15 May 23:59:59, and a plan from 1 May to 31 May ends 14 May 23:59:59.
            if (limit < _dateTimePickerStartDate.Value)
            {
                _dateTimePickerEndsOn.Value = _dateTimePickerStartDate.Value.Date.AddDays(1).AddSeconds(-1);
            }
            else
            {
                if (_dateTimePickerEndsOn.Value.Date > DateTime.Now && limit < _dateTimePickerEndsOn.Value)
                {
                    _dateTimePickerEndsOn.Value = limit;
                }
            }

            return Save(true, false, testConnection);
        }

        /// <summary>
        /// Null gives an empty string, and every single quote is doubled. For example, O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Returns false when the connection test is requested and fails, or when any database step
        /// throws. Errors are shown to the user with the stack trace. Otherwise it returns true.
        /// </summary>
        public bool Save(bool sendToLanvaRio, bool ignoreApi = false, bool testConnection = false)
        {
	        if (testConnection && !WaitForDatabaseConnection())
            {
                return false;
            }

            // The wait cursor is set before the block is prepared.
            Cursor = Cursors.WaitCursor;

            // The per-set exercise counts are written onto the block for all three set groups
            // before the block is stored, so the stored counts match the list on screen.
            foreach (var set in WorkoutManager.Configuration.WorkoutClassicSets)
            {
                _currentBlock.SetWorkoutSet(set, _workoutScheduleExerciseListControl.CountExercisesForSet(set));
            }

            foreach (var set in WorkoutManager.Configuration.WorkoutFunctionalSets)
            {
                _currentBlock.SetWorkoutSet(set, _workoutScheduleExerciseListControl.CountExercisesForSet(set));
            }

            foreach (var set in WorkoutManager.Configuration.WorkoutOtherSets)
            {
                _currentBlock.SetWorkoutSet(set, _workoutScheduleExerciseListControl.CountExercisesForSet(set));
            }

            var list = (EvmeVioListBox) _buttonLayout.PopupControl;
            // This needs a selected layout. With _currentSelectedTemplate still -1 the index is
            // out of range, and the exception is thrown before the try below.
            _currentBlock.AttributeTemplate =
                ((AttributeTemplate) ((SimpleTextListItem) list.Items[_currentSelectedTemplate]).DataObject).Id;
            // Reading Workout has side effects: it corrects the end date and copies title, dates,
            // recurrence rule, type and round count from the controls into CurrentWorkout.
            var currentWorkout = Workout;
	        try
	        {
				
		        using (var session = new DatabaseSession())
		        {
			        // The check id goes in as the user id, or an empty string when no current
			        // check is set.
			        var userId = "";
			        if (ModuleBroker.Instance.CurrentCheck != null)
			        {
				        userId = ModuleBroker.Instance.CurrentCheck.Internal.CheckID;
			        }

			        // Workout, content rows and block all go through one session. The content rows
			        // for the block are deleted and written again in full, so the list on screen
			        // is always the whole stored content.
			        currentWorkout.SaveToDb(userId, Customer.Internal.InternalId, session.SessionId);
			        // The block id is escaped by doubling single quotes, because it is put
			        // straight into the filter text.
			        EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session.SessionId,
				        typeof(WorkoutContentDBObject), "BlockId='" + EscapeSqlValue(currentWorkout.Block.Id) + "'");

			        var workoutContent = ContentToDbObjectArray();
			        for (var c = 0; c < workoutContent.Length; c++)
			        {
				        workoutContent[c].BlockId = currentWorkout.Block.Id;
				        // Rows that carry -1 as their block number get their position in the list
				        // instead (the third row gets 2). Rows that already have a number keep it.
				        if (workoutContent[c].BlockNumber == -1)
				        {
					        workoutContent[c].BlockNumber = c;
				        }

				        EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, workoutContent[c]);
			        }

			        // The block is stored with the customer's internal id, or an empty string when
			        // no customer is set.
			        _currentBlock.UpdateBlockInDB(session.SessionId,
				        CurrentCustomer == null ? "" : CurrentCustomer.Internal.InternalId);
			        // Per-customer exercise entries are updated from this workout inside the same
			        // session.
			        ExerciseToCustomerDataManager.UpdateEntriesWithExercisesInThisWorkout(currentWorkout, Customer,
				        session.SessionId);
			        if (sendToLanvaRio)
			        {
				        Lanvario3Repository.CheckAndUploadWorkoutToEvmeVio3(currentWorkout, Customer, session.SessionId);
			        }
		        }
	        }
	        catch (Exception ex)
	        {
		        EvmeVioUI.Instance.ShowError(Localization.Common.Error_SavingData, ex.Message + "\r\n" + ex.StackTrace, ex, true);
		        return false;
	        }

            return true;
        }

        /// <summary>
        /// Any error from the list is logged and treated as "no unexported exercises".
        /// </summary>
        private bool CheckForOwnExercisesWithoutAPIId()
        {
            try
            {
              return _workoutScheduleExerciseListControl.ContainsUnexportedUserExercise();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger((typeof(ExerciseEditorControl))).Error(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Buttons are re-laid out before the base resize logic runs.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            RelocateButtons();
            base.OnResize(e);
        }

        /// <summary>
        /// Replaces the list's rows with the given content objects.
        /// </summary>
        public void SetContent(WorkoutContentDBObject[] content)
        {
            _workoutScheduleExerciseListControl.SetContent(content);
        }

        /// <summary>
        /// Stores the sort for future views, applies it to all current source controls and saves it
        /// as the default.
        /// </summary>
        private void SetSort(ExerciseSortOptions sort)
        {
            _currentSort = sort;
            foreach (var exerciseTreeControl in _exercisePoolViewControls)
            {
                exerciseTreeControl.SetExerciseSort(sort);
            }

            foreach (var exerciseListControl in _exerciseListControls)
            {
                exerciseListControl.SetExerciseSort(sort);
            }

            Settings.Default.DefaultSort = (int) sort;
            Settings.Default.Save();
        }

        /// <summary>
        /// Runs for every selection in the layout popup, including those made by code.
        /// </summary>
        private void ComboboxTemplateSelectedIndexChanged(object sender, EventArgs e)
        {
            var list = (EvmeVioListBox) _buttonLayout.PopupControl;
            // Selecting the applied entry again does nothing. This also catches the reset made by
            // ChangeTemplate when the list refuses a layout.
            if (list.SelectedIndex == _currentSelectedTemplate)
            {
                return;
            }

            // Assumes a selection exists. The entry's data object is cast to AttributeTemplate and
            // may come out null.
            var newTemplate = ((SimpleTextListItem) list.Items[list.SelectedIndex]).DataObject as AttributeTemplate;

            if (newTemplate != null)
            {
                SetTemplateData(newTemplate);
            }

            // The popup closes after every new pick, whether or not the layout is applied.
            _buttonLayout.ClosePopup();

            // When the flag is set, only the preview and button text change, and
            // _currentSelectedTemplate stays as it was. The layout is applied to the list only
            // while the flag is cleared.
            if (_processTemplateChange)
            {
                return;
            }

            _workoutScheduleExerciseListControl.SetTemplate(newTemplate, false);

            if (newTemplate != null)
            {
                _buttonLayout.DefaultText = newTemplate.DisplayName;
                _buttonLayout.Text = newTemplate.DisplayName;
            }
            _currentSelectedTemplate = list.SelectedIndex;
        }

        /// <summary>
        /// The manager is updated only when an instance exists. The preview and button text are
        /// always set from the template.
        /// </summary>
        private void SetTemplateData(AttributeTemplate newTemplate)
        {
	        if (WorkoutAttributeTemplateManager.Instance != null)
	        {
		        WorkoutAttributeTemplateManager.Instance.CurrentTemplate = newTemplate;
	        }
	        
            // The preview image is looked up as "preview_" plus the template Id. A missing
            // resource clears the image.
            var img = Resources.ResourceManager.GetObject("preview_" + newTemplate.Id) as Image;
            _designPreview.Image = img;
            _buttonLayout.DefaultText = newTemplate.DisplayName;
            _buttonLayout.Text = newTemplate.DisplayName;
            _buttonLayout.UpdateText();
        }

        /// <summary>
        /// Handler of the Apply button in the layout panel. A pending pick is applied through
        /// ChangeTemplate before the manager is rebuilt.
        /// </summary>
        private void ButtonSwitchDesign(object sender, EventArgs e)
        {
            var list = (EvmeVioListBox) _buttonLayout.PopupControl;

            if (list.SelectedIndex != _currentSelectedTemplate)
            {
                var newTemplate =
                    ((SimpleTextListItem) list.Items[list.SelectedIndex]).DataObject as AttributeTemplate;
                ChangeTemplate(newTemplate, list);
            }

            // The manager is rebuilt even when nothing changed, from the layout at
            // _currentSelectedTemplate.
            WorkoutAttributeTemplateManager.CreateInstance(GetCurrentTemplate());
        }

        private void ChangeTemplate(AttributeTemplate newTemplate, EvmeVioListBox list)
        {
            // When the list refuses the new layout, the selection goes back to the previous one. A
            // null layout is accepted without touching the block.
            if (_processTemplateChange)
            {
                if (_workoutScheduleExerciseListControl.SetTemplate(newTemplate, true))
                {
                    _currentSelectedTemplate = list.SelectedIndex;
                    if (newTemplate == null)
                    {
                        return;
                    }

                    _currentBlock.AttributeTemplate = newTemplate.Id;
                }
                else
                {
                    list.SelectedIndex = _currentSelectedTemplate;
                }
            }
        }

        #region Print

        /// <summary>
        /// The progress form takes the list's bounds and anchors, so it covers the list while the
        /// print runs.
        /// </summary>
        private void Print()
        {
            // Only one print runs at a time. Buttons are disabled and the list is hidden behind
            // the progress form until the worker completes.
            if (_printWorker.IsBusy)
            {
                return;
            }

            SetButtonState(false);
            _actionForm.Top = _workoutScheduleExerciseListControl.Top;
            _actionForm.Width = _workoutScheduleExerciseListControl.Width;
            _actionForm.Height = _workoutScheduleExerciseListControl.Height;
            _actionForm.Left = _workoutScheduleExerciseListControl.Left;
            _actionForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _workoutScheduleExerciseListControl.Visible = false;
            Controls.Add(_actionForm);
            _actionForm.BringToFront();

            _actionForm.Headline = Application.Globalization.GlobalizationManager.Instance.GetString("workout",
                Application.Globalization.DictionaryType.UI, "printExerciseAction.headline");


            // The rows and the Workout getter run here on the UI thread, and their results are
            // passed as the worker argument.
            _printWorker.RunWorkerAsync(new object[] { _workoutScheduleExerciseListControl.ToXmlConvertable(), Workout });
        }


        private void ButtonPrintClick(object sender, EventArgs e)
        {
            Print();
        }

        private void PrintWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. The rows and Workout read the controls, so Print reads
            // them on the UI thread and hands them over in the argument.
            var images = new Dictionary<string, Image>();
            var data = (object[]) e.Argument;
            // The images dictionary starts empty. The id returned by PrintController becomes the
            // worker result.
            var id = PrintController.Print((IXmlConvertable[]) data[0], images,
                _currentBlock.Name, PrintType.Workout, (EvmeVio.Application.Workout.Workout) data[1]);
            e.Result = id;
        }

        /// <summary>
        /// Shows the printed document in a modal 1024 by 768 dialog owned by this control.
        /// </summary>
        private void ShowDocuments(string id)
        {
            var preview = new WorkoutPreview { Dock = DockStyle.Fill };
            preview.SetDocument(id);
            var dialog = new EvmeVioDialog
            {
                Content = preview,
                Size = new Size(1024, 768),
                Headline = Localization.Application.WorkoutAction_PreviewHeadline,
            };
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// The list and buttons are restored whether the print succeeded or failed.
        /// </summary>
        private void PrintWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Controls.Remove(_actionForm);
            _workoutScheduleExerciseListControl.Visible = true;
            SetButtonState(true);
            // A null result means no document was created, so no preview is shown.
            if (e.Error == null && e.Result != null)
            {
                ShowDocuments(e.Result.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Raised by the plan list whenever its rows change, so the counts in the source views stay
        /// current.
        /// </summary>
        private void ExercisesExerciseListChanged(object sender, ExerciseListEventArgs args)
        {
            SetExerciseCount(sender as ExerciseListView);
        }

        private void SetExerciseCount(ExerciseListView listView)
        {
            // Tree views count by set and list views count by pool. Both can run when both
            // collections hold controls.
            if (_exercisePoolViewControls.Count > 0)
            {
                var dic = listView.CountExercises();
                SetExerciseCount(dic, listView.SimpleExerciseCount());
            }

            if (_exerciseListControls.Count > 0)
            {
                var dic = listView.CountExercisesByPool();
                SetExerciseCountByPool(dic);
            }
        }

        /// <summary>
        /// Every pool list gets the full dictionary, and the label shows the sum. For example, {A:
        /// 2, B: 3} shows 5.
        /// </summary>
        private void SetExerciseCountByPool(Dictionary<string, int> dic)
        {
            foreach (var exercisePoolListControl in _exerciseListControls)
            {
                exercisePoolListControl.SetExerciseCounts(dic);
            }

            SetSumCount(dic.Keys.Sum(key => dic[key]));
        }

        /// <summary>
        /// Tree controls get counts keyed by set number, while the label total comes from
        /// SimpleExerciseCount.
        /// </summary>
        private void SetExerciseCount(Dictionary<int, int> dic, int simpleExerciseNumber)
        {
            foreach (var exercisePoolListControl in _exercisePoolViewControls)
            {
                exercisePoolListControl.SetExerciseCounts(dic);
            }

            SetSumCount(simpleExerciseNumber);
        }

        private void SetSumCount(int count)
        {
            _labelExerciseCount.Text = string.Format(Localization.Application.ExerciseEditor_NumberOfSelectedExercises, count);
        }

        /// <summary>
        /// Wired to the tab control and both panels. Every source control has its view reset.
        /// </summary>
        private void TabExercisesTabIndexChanged(object sender, EventArgs e)
        {
            foreach (var exercisePoolViewControl in _exercisePoolViewControls)
            {
                exercisePoolViewControl.ResetView();
            }

            foreach (var exercisePoolListControl in _exerciseListControls)
            {
                exercisePoolListControl.ResetView();
            }
        }

        /// <summary>
        /// IsWorking is the opposite of enabled. Disabling the bottom panel and tabs blocks other
        /// actions during a print.
        /// </summary>
        private void SetButtonState(bool enabled)
        {
            IsWorking = !enabled;
            _bottomPanel.Enabled = enabled;
            _tabExercises.Enabled = enabled;
        }

        /// <summary>
        /// The view is rebuilt whenever Checked changes. The tag cloud is hidden only when this
        /// button becomes checked.
        /// </summary>
        private void RbCategoriesCheckedChanged(object sender, EventArgs e)
        {
            if (_rbCategories.Checked)
            {
                _exercisePoolListControl?.InvokeHideTagCloud(sender, e);
            }

            InitClassicView(_config);
        }

        /// <summary>
        /// Builds the single pool list view whenever this button's Checked value changes.
        /// </summary>
        private void RbListCheckedChanged(object sender, EventArgs e)
        {
            InitExercisePoolView(_config);
        }

        private void _rbOther_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbOther.Checked)
            {
                _exercisePoolListControl?.InvokeHideTagCloud(sender, e);
            }

            InitOtherPoolView(_config);
        }

        /// <summary>
        /// Reads the new choice from the filter popup and applies it to the tree controls.
        /// </summary>
        private void ShowSecondaryChanged(object sender, EventArgs eventArgs)
        {
            SetSecondaryIndications(((ExerciseFilterSelection) _buttonFilterViews.PopupControl)
                .ShowSecondaryIndications);
        }

        private void SortChanged(object sender, EventArgs eventArgs)
        {
            SetSort(((ExerciseFilterSelection) _buttonFilterViews.PopupControl).Sort);
        }

        /// <summary>
        /// The pool chosen in the popup is applied to every tree control and pool list.
        /// </summary>
        private void ExercisePoolChanged(object sender, EventArgs e)
        {
            var exercisePool = ((ExerciseFilterSelection) _buttonFilterViews.PopupControl).SelectedExercisePool;
            foreach (var exercisePoolViewControl in _exercisePoolViewControls)
            {
                exercisePoolViewControl.SetExercisePoolFilter(exercisePool);
            }

            foreach (var exercisePoolListControl in _exerciseListControls)
            {
                exercisePoolListControl.SetExercisePoolFilter(exercisePool);
            }
        }

        private void FilterChanged(object sender, EventArgs eventArgs)
        {
            SetFilter(((ExerciseFilterSelection) _buttonFilterViews.PopupControl).Filter);
        }

        /// <summary>
        /// Stores the filter for future views, applies it to all current source controls and saves
        /// it as the default.
        /// </summary>
        private void SetFilter(int filter)
        {
            _currentFilter = filter;
            foreach (var exercisePoolViewControl in _exercisePoolViewControls)
            {
                exercisePoolViewControl.SetExerciseMedFilter(filter);
            }

            foreach (var exercisePoolListControl in _exerciseListControls)
            {
                exercisePoolListControl.SetExerciseMedFilter(filter);
            }

            Settings.Default.DefaultFilterIndex = filter;
            Settings.Default.Save();
        }

        /// <summary>
        /// Passes the key to the plan list, which decides whether it handled it.
        /// </summary>
        internal bool HandleTab(Keys keyData)
        {
            return _workoutScheduleExerciseListControl.HandleTab(keyData);
        }

        /// <summary>
        /// The actions run in the given order, each against the current layout template.
        /// </summary>
        internal void ExecuteWorkoutScheduleProgressActions(AttributeAction[] scheduleProgressActions)
        {
            foreach (var scheduleProgressAction in scheduleProgressActions)
            {
                ExecuteWorkoutScheduleProgressAction(scheduleProgressAction);
            }
        }

        private void ExecuteWorkoutScheduleProgressAction(AttributeAction scheduleProgressAction)
        {
            _workoutScheduleExerciseListControl.ExecuteWorkoutScheduleProgressAction(
                scheduleProgressAction, GetCurrentTemplate());
        }

        /// <summary>
        /// Returns the earliest date found in the rows of the plan list.
        /// </summary>
        public DateTime GetOldWorkoutDate()
        {
            return FindEarliestDateInCurrentExerciseSet();
        }


        private DateTime FindEarliestDateInCurrentExerciseSet()
        {
            return _workoutScheduleExerciseListControl.FindEarliestDateInCurrentExerciseSet();
        }

        /// <summary>
        /// Returns the start date stored on the shared workout, not the picker value.
        /// </summary>
        public DateTime GetCurrentWorkoutDate()
        {
            return CurrentWorkout.StartDate;
        }

        /// <summary>
        /// Applies only to tree controls. Pool lists do not receive this setting.
        /// </summary>
        private void SetSecondaryIndications(bool p)
        {
            foreach (var exercisePoolViewControl in _exercisePoolViewControls)
            {
                exercisePoolViewControl.SetShowSecondaryIndications(p);
            }

            Settings.Default.ShowSecondIndications = p;
            Settings.Default.Save();
        }

        /// <summary>
        /// The popup is synced with the current filter and sort before opening. Pool choice is
        /// turned off in the all-pools view (saved index 0).
        /// </summary>
        private void _buttonFilterViews_WillShowPopup(object sender, EventArgs e)
        {
            var filterSelection = (ExerciseFilterSelection) _buttonFilterViews.PopupControl;
            filterSelection.Filter = _currentFilter;
            filterSelection.Sort = _currentSort;
            filterSelection.PoolsEnabled = Settings.Default.DefaultViewIndex != 0;
        }

        private void _buttonLayout_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// lanvario 3 workouts open the lanvario 3 assistant, and all others open the classic
        /// training control dialog.
        /// </summary>
        private void _buttonAutoEditWorkout_Click(object sender, EventArgs e)
        {
            if (Lanvario3Repository.IsLanvaRio3Workout(CurrentWorkout))
            {
                OpenLanvaRio3Assistant();
                return;
            }

            OpenClassicTrainingControl();
        }

        /// <summary>
        /// The assistant's exercise template is run against the list only when the dialog closes
        /// with OK.
        /// </summary>
        private void OpenLanvaRio3Assistant()
        {
            var dialog = new LanvaRio3Assistant();
            if (EvmeVioUI.Instance.ShowDialog(dialog, Localization.Application.Workout_LanvaRio3AssistantHeadline, 1000, 450, true, true) == DialogResult.OK)
            {
                
                var scheduleProgressActions = dialog.GetExerciseTemplate();
                ExecuteLanvaRio3Assistant(scheduleProgressActions);
            }
        }

        private void SetAllSetsToValue(int value)
        {
            _workoutScheduleExerciseListControl.SetAllSetsToValue(value);
        }
        
        private void ExecuteLanvaRio3Assistant(ExerciseTemplate scheduleProgressActions)
        {
            _workoutScheduleExerciseListControl.ExecuteLanvaRioV3Assistant(scheduleProgressActions);
        }

        /// <summary>
        /// Actions run only on OK and only when at least one is returned. The list is then
        /// invalidated so it redraws.
        /// </summary>
        private void OpenClassicTrainingControl()
        {
            var dialog = new ScheduleProgressView(this);
            if (EvmeVioUI.Instance.ShowDialog(dialog, Application.Globalization.GlobalizationManager.Instance.GetString("workout",
                    Application.Globalization.DictionaryType.System, "scheduleActions.headerSchedule"), 1000, 600, true, true) ==
                DialogResult.OK)
            {
                var scheduleProgressActions = dialog.GetScheduleProgressCommands();
                if (scheduleProgressActions.Length > 0)
                {
                    ExecuteWorkoutScheduleProgressActions(scheduleProgressActions);
                    _workoutScheduleExerciseListControl.Invalidate();
                }
            }
        }
        /// <summary>
        /// Hides the tag cloud when this button becomes checked and shows the layout panel on every
        /// change.
        /// </summary>
        private void RbDesignCheckedChanged(object sender, EventArgs e)
        {
            if (_rbDesign.Checked)
            {
                _exercisePoolListControl?.InvokeHideTagCloud(sender, e);
            }

            InitDesignView();
        }

        private void _workoutScheduleExerciseListControl_SplitAndCopyWorkoutRequested(object sender, EventArgs e)
        {
            // Marks the workout for copying before closing, so the owner can split it.
            CreateWorkoutCopy = true;
            Finish();
        }

        /// <summary>
        /// The interval box and its labels show with the daily option, and the weekday boxes show
        /// with the weekly option. RefreshRecurrenceRule writes into CurrentWorkout, which the
        /// Workout setter has set before it changes these radio buttons.
        /// </summary>
        private void DailyWeeklyChanged(object sender, EventArgs e)
        {
            oskTextBoxDailyInterval.Visible = labelDaily.Visible = labelDaily2.Visible = radioButtonDailyInterval.Checked;
            checkBoxMonday.Visible = checkBoxTuesday.Visible = checkBoxWednesday.Visible = checkBoxThursday.Visible = checkBoxFriday.Visible = checkBoxSaturday.Visible = checkBoxSunday.Visible = radioButtonWeekly.Checked;
            RefreshRecurrenceRule();
        }


        #region Ends after

        /// <summary>
        /// The count box is enabled with the count option and the end picker with the date option,
        /// and the rule is rebuilt.
        /// </summary>
        private void EndsAfterChanged(object sender, EventArgs e)
        {
            oskTextBoxEndsAfterRepetitons.Enabled = labelEndsAfter.Enabled = radioButtonEndsAfterCount.Checked;
            _dateTimePickerEndsOn.Enabled = radioButtonEndsOnDate.Checked;
            RefreshRecurrenceRule();
        }

        #endregion

        #region recurrence rule

        /// <summary>
        /// Only the rule string is stored on the shared workout. The two description outputs are
        /// not kept.
        /// </summary>
        private void RefreshRecurrenceRule()
        {
            RecurrenceTools.CreateWorkoutRecurrenceRule(GetRecurrenceRuleFromGUI(), out string rule,
                out string immediateDescription, out string neverEndingDescription);
            CurrentWorkout.RecurrenceRule = rule;
        }


        /// <summary>
        /// Builds the recurrence data from the controls. The end choice is handled first, then the
        /// repeat type.
        /// </summary>
        private WorkoutRecurrenceData GetRecurrenceRuleFromGUI()
        {
            var result = new WorkoutRecurrenceData();
            result.Begin = _dateTimePickerStartDate.Value;
            result.EndDate = _dateTimePickerEndsOn.Value;
            if (radioButtonEndsAfterCount.Checked)
            {
                // A count-limited rule carries 1 Jan 1970 as its end date. The reader treats years
                // up to 1974 as "no end date", so the two must stay in step.
                result.EndDate = new DateTime(1970, 1, 1);
                result.IterationCount = GetOSKTextBoxValueFromGUI(oskTextBoxEndsAfterRepetitons);
                // A count below 1, which includes an empty or unparsable box, is raised to 1 and
                // written back into the box so the shown value matches the saved rule.
                if (result.IterationCount < 1)
                {
                    result.IterationCount = 1;
                    oskTextBoxEndsAfterRepetitons.Text = result.IterationCount.ToString();
                }
            }
            else
            {
                result.IterationCount = 0;
            }

            // The daily branch uses the interval box and an empty weekday list. For example, text
            // "3" gives Daily every 3 days, and empty text gives 0.
            if (radioButtonDailyInterval.Checked)
            {
                result.IterationType = IterationType.Daily;
                result.IterationSequenceValue = GetOSKTextBoxValueFromGUI(oskTextBoxDailyInterval);
                result.DaysOfWeek = new List<DayOfWeek>();
                return result;
            }
            else if (radioButtonWeekly.Checked)
            {
                // Weekly rules always use a sequence value of 1, with days taken from the
                // checkboxes.
                result.IterationType = IterationType.Weekly;
                GetWeekDaysFromGUI(ref result);
                result.IterationSequenceValue = 1;
                return result;
            }
            else if (radioButtonNoRecurrence.Checked)
            {
                // The "every day" option is stored as IterationType.None with a sequence value of
                // 0.
                result.IterationType = IterationType.None;
                result.IterationSequenceValue = 0;
            }

            // Reached only when no repeat option is checked, so the type keeps the value
            // WorkoutRecurrenceData starts with.
            return result;
        }

        private int GetOSKTextBoxValueFromGUI(EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBox)
        {
            // Parsing accepts an int, then a float cut toward zero (e.g. "2.7" gives 2), and
            // writes the result back into the box. Empty text gives 0 and leaves the box as it is.
            // Any other text clears the box and gives 0.
            if (string.IsNullOrEmpty(oskTextBox.Text))
            {
                return 0;
            }

            if (int.TryParse(oskTextBox.Text, out int value))
            {
                oskTextBox.Text = value.ToString();
                return value;
            }
            else if (float.TryParse(oskTextBox.Text, out float v))
            {
                oskTextBox.Text = ((int) v).ToString();
                return (int) v;
            }

            oskTextBox.Text = "";
            return 0;
        }

        private void GetWeekDaysFromGUI(ref WorkoutRecurrenceData result)
        {
            List<DayOfWeek> days = new List<DayOfWeek>();
            GetWeekDayCheckBox(checkBoxMonday, DayOfWeek.Monday, ref days);
            GetWeekDayCheckBox(checkBoxTuesday, DayOfWeek.Tuesday, ref days);
            GetWeekDayCheckBox(checkBoxWednesday, DayOfWeek.Wednesday, ref days);
            GetWeekDayCheckBox(checkBoxThursday, DayOfWeek.Thursday, ref days);
            GetWeekDayCheckBox(checkBoxFriday, DayOfWeek.Friday, ref days);
            GetWeekDayCheckBox(checkBoxSaturday, DayOfWeek.Saturday, ref days);
            GetWeekDayCheckBox(checkBoxSunday, DayOfWeek.Sunday, ref days);
            // A weekly rule with no day ticked falls back to the start date's weekday, so a weekly
            // rule never has an empty day list.
            if (days.Count == 0)
            {
                days.Add(_dateTimePickerStartDate.Value.DayOfWeek);
            }

            result.DaysOfWeek = days;
        }

        private void GetWeekDayCheckBox(CheckBox checkBox, DayOfWeek dayOfWeek, ref List<DayOfWeek> daysOfWeek)
        {
            if (checkBox.Checked)
            {
                daysOfWeek.Add(dayOfWeek);
            }
        }

        /// <summary>
        /// An empty or blank rule selects "every day" with an end date. A rule that cannot be
        /// parsed selects "every day" and clears both boxes.
        /// </summary>
        private void SetGUIFromRecurrenceRule(EvmeVio.Application.Workout.Workout workout)
        {
            if (string.IsNullOrEmpty(workout.RecurrenceRule?.Trim()))
            {
                radioButtonNoRecurrence.Checked = true;
                radioButtonEndsOnDate.Checked = true;
                oskTextBoxDailyInterval.Text = "";
                return;
            }

            // Stays null only until parsing succeeds, because the catch returns.
            WorkoutRecurrenceData r = null;
            try
            {
                r = RecurrenceTools.ReadRecurrenceRule(workout);
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(ExerciseEditorControl))
                    .Error("Could not parse Workout RRule string " + workout.RecurrenceRule + "\r\n" + e);
                radioButtonNoRecurrence.Checked = true;
                oskTextBoxDailyInterval.Text = "";
                oskTextBoxEndsAfterRepetitons.Text = "";
                return;
            }

            // A daily rule with an interval of 0 or 1 is shown as "every day" (no recurrence).
            // Only intervals of 2 or more turn on the interval option, so reading and rewriting a
            // rule can change its type.
            if (r.IterationType == IterationType.Daily && r.IterationSequenceValue <= 1)
            {
                radioButtonNoRecurrence.Checked = true;
                oskTextBoxDailyInterval.Text = "";
            }
            else if (r.IterationType == IterationType.Daily && r.IterationSequenceValue > 1)
            {
                radioButtonDailyInterval.Checked = true;
                oskTextBoxDailyInterval.Text = r.IterationSequenceValue.ToString();
            }
            else if (r.IterationType == IterationType.Weekly)
            {
                radioButtonWeekly.Checked = true;
                oskTextBoxDailyInterval.Text = "";
                checkBoxMonday.Checked = r.DaysOfWeek.Contains(DayOfWeek.Monday);
                checkBoxTuesday.Checked = r.DaysOfWeek.Contains(DayOfWeek.Tuesday);
                checkBoxWednesday.Checked = r.DaysOfWeek.Contains(DayOfWeek.Wednesday);
                checkBoxThursday.Checked = r.DaysOfWeek.Contains(DayOfWeek.Thursday);
                checkBoxFriday.Checked = r.DaysOfWeek.Contains(DayOfWeek.Friday);
                checkBoxSaturday.Checked = r.DaysOfWeek.Contains(DayOfWeek.Saturday);
                checkBoxSunday.Checked = r.DaysOfWeek.Contains(DayOfWeek.Sunday);
            }

            // The count box is filled and its option checked only for a positive count.
            oskTextBoxEndsAfterRepetitons.Text = r.IterationCount > 0 ? r.IterationCount.ToString() : "";
            radioButtonEndsAfterCount.Checked = r.IterationCount > 0;
            // Years up to 1974 count as "no end date". The end-after-count path writes 1 Jan 1970
            // as its marker, so such rules leave the end-on-date option off. The picker is only
            // moved for years after 2000.
            radioButtonEndsOnDate.Checked = r.EndDate.Year > 1974;
            if (r.EndDate.Year > 2000)
            {
                _dateTimePickerEndsOn.Value = r.EndDate;
            }
        }

        /// <summary>
        /// Calculate the workout end date. Without a customer category the former duration is kept,
        /// otherwise the next workout end of the customer is taken.
        /// </summary>
        /// <param name="oldStartDate"></param>
        /// <returns></returns>
        private DateTime CalculateEndDate(DateTime oldStartDate)
        {
            // Without a customer or without a CRM category for the customer, the old length (end
            // picker minus old start) is moved onto the new start and closed at the end of that
            // day. Example: 1 Mar to 31 Mar keeps 30 days, so a new start of 10 Apr gives an end
            // of 10 May. With a category, the customer's next workout end after the new start is
            // used instead.
            if ((Customer == null
                    ? null
                    : EvmeVioApplication.Instance.CRM.GetCustomerCategory(Customer.CRMInformation.CRMCategoryId)) == null)
            {
                // if there is no category
                var diff = _dateTimePickerEndsOn.Value - oldStartDate;
                return _dateTimePickerStartDate.Value.Add(diff).DayEnd();
            }

            return Customer.CRMInformation.NextWorkoutEnd(_dateTimePickerStartDate.Value);
        }

        #endregion

        #region lanvario 3

        /// <summary>
        /// Validates the plan with the lanvario 3 service, and stores it first with the same steps
        /// as Save. It shows its own warning on error instead of returning a result.
        /// </summary>
        private void evmeVioToolbarButtonCheckWorkout_Click(object sender, EventArgs e)
        {
            // The check runs only for customers who are lanvario 3 users and only while the
            // online service is on. Otherwise a message is shown and nothing is saved.
            if (!Customer.IsLanvaRio3User)
            {
                ApplicationHelperTools.ShowConfirm(EvmeVio.Localization.Application.LanvaRio3_WorksOnlyForMC3Users);
                return;
            }

            if (!MCSyncService.Config.Enabled)
            {
                ApplicationHelperTools.ShowConfirm(EvmeVio.Localization.Application.LanvaRio3_OnlineServiceDisabled);
                return;
            }

            var statusForm = new ProgressView();
            // Unlike template creation, a database that cannot be reached stops the check here,
            // before anything is written.
            if (!ApplicationHelperTools.CheckAndWaitForDatabaseConnection(ShowDatabaseControl, statusForm))
            {
                LogManager.GetLogger(GetType()).Error("Save workout data cancelled, database unreachable." +
                                                      (ApplicationHelperTools.DataBaseTestError != null
                                                          ? ApplicationHelperTools.DataBaseTestError.ToString()
                                                          : ""));
                statusForm.Dispose();
                return;
            }

            // The wait cursor is restored at the end, after the try, even when the check fails.
            Cursor = Cursors.WaitCursor;

            // As in Save, per-set exercise counts from the list are written onto the block for all
            // three set groups.
            foreach (var set in WorkoutManager.Configuration.WorkoutClassicSets)
            {
                _currentBlock.SetWorkoutSet(set, _workoutScheduleExerciseListControl.CountExercisesForSet(set));
            }

            foreach (var set in WorkoutManager.Configuration.WorkoutFunctionalSets)
            {
                _currentBlock.SetWorkoutSet(set, _workoutScheduleExerciseListControl.CountExercisesForSet(set));
            }

            foreach (var set in WorkoutManager.Configuration.WorkoutOtherSets)
            {
                _currentBlock.SetWorkoutSet(set, _workoutScheduleExerciseListControl.CountExercisesForSet(set));
            }

            // As in Save, the applied layout's id is written onto the block, so a layout must have
            // been applied.
            var list = (EvmeVioListBox) _buttonLayout.PopupControl;
            _currentBlock.AttributeTemplate =
                ((AttributeTemplate) ((SimpleTextListItem) list.Items[_currentSelectedTemplate]).DataObject).Id;

            // Reading Workout corrects the end date and copies the control values into
            // CurrentWorkout before anything is stored.
            var currentWorkout = Workout;
	        try
	        {
				
		        using (var session = new DatabaseSession())
		        {
			        var userId = "";
			        if (ModuleBroker.Instance.CurrentCheck != null)
			        {
				        userId = ModuleBroker.Instance.CurrentCheck.Internal.CheckID;
			        }

			        // This call passes no session id, unlike Save. Everything after it runs inside
			        // the session.
			        currentWorkout.SaveToDb(userId, Customer.Internal.InternalId);
			        EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session.SessionId,
				        typeof(WorkoutContentDBObject), "BlockId='" + EscapeSqlValue(currentWorkout.Block.Id) + "'");

			        var workoutContent = ContentToDbObjectArray();
			        for (var c = 0; c < workoutContent.Length; c++)
			        {
				        workoutContent[c].BlockId = currentWorkout.Block.Id;
				        if (workoutContent[c].BlockNumber == -1)
				        {
					        workoutContent[c].BlockNumber = c;
				        }

				        EvmeVioApplication.Instance.Datalayer.InsertDataObject(session.SessionId, workoutContent[c]);
			        }

			        _currentBlock.UpdateBlockInDB(session.SessionId,
				        CurrentCustomer == null ? "" : CurrentCustomer.Internal.InternalId);
			        // Unlike Save, this only checks the workout and never uploads it. Errors
			        // become a warning and no result is returned.
			        Lanvario3Repository.CheckLanvaRio3Workout(currentWorkout, Customer, session.SessionId);
		        }
			}
	        catch (Exception ex)
	        {
		        ApplicationHelperTools.ShowWarning(Localization.Application.Lanvario3_ErrorCheckingWorkout,
			        string.Format(Localization.Application.Lanvario3_ErrorCheckingWorkoutInfo, ex), true, true);
			}
		
            Cursor = Cursors.Default;
        }

        #endregion

        private void comboBoxWorkoutStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Workouts that are not lanvario 3 are first put into Normal mode. The selected
            // style then decides the final mode.
            if (!Lanvario3Repository.IsLanvaRio3Workout(CurrentWorkout))
            {
                Normalmode();
            }

            if (comboBoxWorkoutStyle.SelectedIndex > -1 &&
                comboBoxWorkoutStyle.SelectedItem is Localization.Tools.ComboBoxItem
                && (comboBoxWorkoutStyle.SelectedItem as Localization.Tools.ComboBoxItem).GetObject<TrainingplanType>()
                    is TrainingplanType workoutStyle)
                switch (workoutStyle)
                {
                    case TrainingplanType.normal:
                        Normalmode();
                        break;
                    case TrainingplanType.zirkel:
                        CircleMode();
                        break;
                    case TrainingplanType.tabata:
                        TabataMode();
                        break;
                }
        }

        /// <summary>
        /// The box is enabled for circle mode. An existing positive round count is kept.
        /// </summary>
        private void CircleMode()
        {
            oskTextBoxTabatas.Enabled = true;
            // Circles default to 3 rounds only when no positive count is set yet.
            if (NumberOfTabatasOrCircles <= 0)
            {
                _numberOfTabatasOrCircles = 3;
                oskTextBoxTabatas.Text = "3";
            }
        }

        /// <summary>
        /// Outside initialization the round count is cleared. The resulting TextChanged stores -1.
        /// </summary>
        private void Normalmode()
        {
            oskTextBoxTabatas.Enabled = false;
            if (!_init)
            {
                oskTextBoxTabatas.Text = "";
            }
        }

        /// <summary>
        /// The round-count box is enabled. The lanvario 3 dialog may then offer a new template.
        /// </summary>
        private void TabataMode()
        {
            oskTextBoxTabatas.Enabled = true;
            // The lanvario 3 dialog opens only on a change made by the user, never while the
            // control is being filled.
            if (!_init)
            {
                ShowChangeTraininplanTypePopop(TrainingplanType.tabata);
            }
        }

        /// <summary>
        /// Returns at once for workouts that are not lanvario 3. On OK the template is run, and the
        /// dialog's tabata count is written into the box, which raises TextChanged.
        /// </summary>
        private void ShowChangeTraininplanTypePopop(TrainingplanType type)
        {
            if (!Lanvario3Repository.IsLanvaRio3Workout(CurrentWorkout))
            {
                return;
            }


            var dialog = new LanvaRio3.ChangeTrainingPlanTypeControl();
            dialog.TrainingPlanType = type;
            if (EvmeVioUI.Instance.ShowDialog(dialog, EvmeVio.Localization.Application
                        .Workout_LanvaRio3AssistantHeadline,
                    540, 380, true, true) ==
                DialogResult.OK)
            {
                var scheduleProgressActions = dialog.GetExerciseTemplate();
                ExecuteLanvaRio3Assistant(scheduleProgressActions);
                oskTextBoxTabatas.Text = dialog.NumberOfTabatas;
            }
        }

        /// <summary>
        /// The setter writes the box under _init, so TextChanged returns early and the sets of the
        /// exercises are not changed. For example, 0 leaves the box empty.
        /// </summary>
        public int NumberOfTabatasOrCircles
        {
            get { return _numberOfTabatasOrCircles; }
            set
            {
                _numberOfTabatasOrCircles = value;
                var init = _init;
                _init = true;
                oskTextBoxTabatas.Text = value > 0 ? value.ToString() : string.Empty;
                _init = init;
            }
        }


        private void oskTextBoxTabatas_TextChanged(object sender, EventArgs e)
        {
            if (_init)
            {
                return;
            }

            // An empty box is stored as -1. CircleMode treats that as unset and puts 3 there.
            if (string.IsNullOrEmpty(oskTextBoxTabatas.Text?.Trim()))
            {
                _numberOfTabatasOrCircles = -1;
                return;
            }

            // The text is checked against the units allowed for repetitions before its value and
            // unit are read.
            Exercises.LanvaRio3.ValidateWorkoutParameter.CheckText(oskTextBoxTabatas,
                ParameterConversion.GetAllowedUnits(ExerciseDataType.Wiederholungen));
            var unit = string.Empty;
            var value = Exercises.LanvaRio3.ValidateWorkoutParameter.GetTextBoxValue(oskTextBoxTabatas, out unit);
            oskTextBoxTabatas.ForeColor = EvmeVioStyle.DefaultTextColor;
            // A plain positive number with no unit sets every exercise's sets to that value.
            // Values above 8 are shown in red but are still kept.
            if (string.IsNullOrEmpty(unit) && value > 0)
            {
                SetAllSetsToValue((int) value);
                _numberOfTabatasOrCircles = (int) value;
                return;
            }

            // Reached only when a unit was entered or the value is 0 or less, so a plain 12 is
            // applied without turning red.
            if (value > 8)
            {
                oskTextBoxTabatas.ForeColor = EvmeVioStyle.Red;
            }

            _numberOfTabatasOrCircles = (int) value;
        }

        /// <summary>
        /// Runs when either picker loses validated focus, and moves an end before the start onto
        /// the start.
        /// </summary>
        private void DateTimePicker_Validated(object sender, EventArgs e)
        {
            ValidateStartAndEndDate();
        }

        /// <summary>
        /// Called on every picker value change, and passed to the UI thread when needed.
        /// </summary>
        private void WarnStartEndDateConflict()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(WarnStartEndDateConflict));
                return;
            }

            // An end before the start only changes colours here. The end is corrected later by
            // ValidateStartAndEndDate.
            if (_dateTimePickerEndsOn.Value < _dateTimePickerStartDate.Value)
            {
                _dateTimePickerEndsOn.ForeColor = EvmeVioStyle.Yellow;
                _dateTimePickerEndsOn.CalendarTitleForeColor = EvmeVioStyle.Red;
            }
            else
            {
                _dateTimePickerEndsOn.CalendarTitleForeColor = EvmeVioStyle.DefaultTextColor;
            }
        }

        /// <summary>
        /// Called from the Workout getter and the Validated handler, and passed to the UI thread
        /// when needed.
        /// </summary>
        private void ValidateStartAndEndDate()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(ValidateStartAndEndDate));
                return;
            }

            // An end before the start is moved onto the start date.
            if (_dateTimePickerEndsOn.Value < _dateTimePickerStartDate.Value)
            {
                _dateTimePickerEndsOn.Value = _dateTimePickerStartDate.Value;
            }
        }

        /// <summary>
        /// Shared by both pickers. Any change only recolours the end picker.
        /// </summary>
        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            WarnStartEndDateConflict();
        }

        /// <summary>
        /// Each keystroke updates the name on the shared workout's block and on the static block. A
        /// null workout or block is skipped.
        /// </summary>
        private void _tbTitle_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWorkout != null)
                CurrentWorkout.Block.Name = _tbTitle.Text;

            if (CurrentBlock != null)
                CurrentBlock.Name = _tbTitle.Text;
        }

        /// <summary>
        /// Disposes the designer container, which holds the tooltip, timer and view radio buttons,
        /// before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Code des Windows Form-Designers

        /// <summary>
        /// Container passed to the tooltip, timer, radio panel and radio buttons, so Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the bottom buttons. RelocateButtons replaces their designer positions with
        /// 150-pixel slots.
        /// </summary>
        private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;
        private EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl _tabExercises;
        private System.Windows.Forms.Panel _panelExercises;
        private System.Windows.Forms.Panel _panelDesign;
        /// <summary>
        /// The plan's rows. Save, print, counts and the assistants all read from or act on this
        /// control.
        /// </summary>
        private EvmeVio.GUI.Workout.Exercises.ExerciseList.ExerciseListControl _workoutScheduleExerciseListControl;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonAddHeadline2;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonSave;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonSwitchDesign;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCreateTemplate;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonAddHeadline;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonPrint;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonAddText;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolPanel;
        /// <summary>
        /// Runs PrintController off the UI thread. Its DoWork and RunWorkerCompleted handlers are
        /// wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _printWorker;
        private System.Windows.Forms.ToolTip _toolTip;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace1;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbTitle;
        private System.Windows.Forms.DateTimePicker _dateTimePickerEndsOn;
        private System.Windows.Forms.DateTimePicker _dateTimePickerStartDate;
        /// <summary>
        /// Its popup is the ExerciseFilterSelection created in the constructor, and the filter
        /// handlers cast PopupControl to that type.
        /// </summary>
        private EvmeVio.GUI.Controls.Common.ExtendedDropDown _buttonFilterViews;
        private System.Windows.Forms.Panel _exercisePanel;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _buttonStrip;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbCategories;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbOther;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbList;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbDesign;
        private System.Windows.Forms.Timer _popupTimer;
        /// <summary>
        /// Its popup is the EvmeVioListBox built by FillAttributeTemplateDropDownList. It stays
        /// null until Initialize runs with a configuration.
        /// </summary>
        private EvmeVio.GUI.Controls.Common.ExtendedDropDown _buttonLayout;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _zoomActionBar;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonAutoEditWorkout;
        private System.Windows.Forms.Label _labelExerciseCount;
        private System.Windows.Forms.CheckBox _cbOnlyLastFeedback;
        private System.Windows.Forms.PictureBox _designPreview;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.GroupBox groupBoxSeparator;
        private System.Windows.Forms.CheckBox checkBoxSunday;
        private System.Windows.Forms.CheckBox checkBoxSaturday;
        private System.Windows.Forms.CheckBox checkBoxFriday;
        private System.Windows.Forms.CheckBox checkBoxThursday;
        private System.Windows.Forms.CheckBox checkBoxWednesday;
        private System.Windows.Forms.CheckBox checkBoxTuesday;
        private System.Windows.Forms.CheckBox checkBoxMonday;
        private System.Windows.Forms.Label labelDaily2;
        private System.Windows.Forms.Label labelDaily;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxDailyInterval;
        private System.Windows.Forms.RadioButton radioButtonWeekly;
        private System.Windows.Forms.RadioButton radioButtonDailyInterval;
        private EvmeVio.GUI.Controls.Common.ContentPanel contentPanelWorkoutEnd;
        private System.Windows.Forms.Label labelEnds;
        private System.Windows.Forms.Label labelEndsAfter;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxEndsAfterRepetitons;
        private System.Windows.Forms.RadioButton radioButtonEndsAfterCount;
        private System.Windows.Forms.RadioButton radioButtonEndsOnDate;
        private System.Windows.Forms.Label labelOder;
        private System.Windows.Forms.RadioButton radioButtonNoRecurrence;
        private System.Windows.Forms.ComboBox comboBoxWorkoutStyle;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton evmeVioToolbarButtonCheckWorkout;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxTabatas;

        /// <summary>
        /// Creates and places all child controls and wires their events. _rbCategories starts
        /// checked and the radio panel starts at index 0, before Initialize picks the saved view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._printWorker = new System.ComponentModel.BackgroundWorker();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._buttonFilterViews = new EvmeVio.GUI.Controls.Common.ExtendedDropDown();
            this._buttonLayout = new EvmeVio.GUI.Controls.Common.ExtendedDropDown();
            this._panelExercises = new System.Windows.Forms.Panel();
            this._panelDesign = new System.Windows.Forms.Panel();
            this._designPreview = new System.Windows.Forms.PictureBox();
            this._buttonSwitchDesign = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._exercisePanel = new System.Windows.Forms.Panel();
            this._buttonStrip = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel(this.components);
            this._rbCategories = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbOther = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbList = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._rbDesign = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton(this.components);
            this._tabExercises = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
            this._popupTimer = new System.Windows.Forms.Timer(this.components);
            this._labelExerciseCount = new System.Windows.Forms.Label();
            this._cbOnlyLastFeedback = new System.Windows.Forms.CheckBox();
            this.verticalControlSpace1 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this._toolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.oskTextBoxTabatas = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.evmeVioToolbarButtonCheckWorkout = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.comboBoxWorkoutStyle = new System.Windows.Forms.ComboBox();
            this.groupBoxSeparator = new System.Windows.Forms.GroupBox();
            this.labelOder = new System.Windows.Forms.Label();
            this.radioButtonNoRecurrence = new System.Windows.Forms.RadioButton();
            this.radioButtonDailyInterval = new System.Windows.Forms.RadioButton();
            this.contentPanelWorkoutEnd = new EvmeVio.GUI.Controls.Common.ContentPanel();
            this.labelEnds = new System.Windows.Forms.Label();
            this.labelEndsAfter = new System.Windows.Forms.Label();
            this.oskTextBoxEndsAfterRepetitons = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._dateTimePickerEndsOn = new System.Windows.Forms.DateTimePicker();
            this.radioButtonEndsAfterCount = new System.Windows.Forms.RadioButton();
            this.radioButtonEndsOnDate = new System.Windows.Forms.RadioButton();
            this.labelStart = new System.Windows.Forms.Label();
            this._buttonAutoEditWorkout = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this._zoomActionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this._dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this._tbTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.labelDaily = new System.Windows.Forms.Label();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.radioButtonWeekly = new System.Windows.Forms.RadioButton();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.oskTextBoxDailyInterval = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.labelDaily2 = new System.Windows.Forms.Label();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
            this._buttonAddHeadline = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonAddHeadline2 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonAddText = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonSave = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonPrint = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._buttonCreateTemplate = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            this._workoutScheduleExerciseListControl = new EvmeVio.GUI.Workout.Exercises.ExerciseList.ExerciseListControl();
            this._panelDesign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._designPreview)).BeginInit();
            this._exercisePanel.SuspendLayout();
            this._buttonStrip.SuspendLayout();
            this._toolPanel.SuspendLayout();
            this.contentPanelWorkoutEnd.SuspendLayout();
            this._bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _printWorker
            // 
            this._printWorker.WorkerReportsProgress = true;
            this._printWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PrintWorkerDoWork);
            this._printWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PrintWorkerRunWorkerCompleted);
            // 
            // _buttonFilterViews
            // 
            this._buttonFilterViews.AlwaysUseDefaultText = false;
            this._buttonFilterViews.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonFilterViews.DefaultText = "Anzeige";
            this._buttonFilterViews.Icon = null;
            this._buttonFilterViews.IsExtended = false;
            this._buttonFilterViews.Location = new System.Drawing.Point(380, 0);
            this._buttonFilterViews.Name = "_buttonFilterViews";
            this._buttonFilterViews.PopupControl = null;
            this._buttonFilterViews.PopupControlTextPropertyName = null;
            this._buttonFilterViews.ShowText = false;
            this._buttonFilterViews.Size = new System.Drawing.Size(40, 40);
            this._buttonFilterViews.TabIndex = 57;
            this._toolTip.SetToolTip(this._buttonFilterViews, "Filter und Sortieroptionen anzeigen");
            this._buttonFilterViews.WillShowPopup += new System.EventHandler(this._buttonFilterViews_WillShowPopup);
            // 
            // _buttonLayout
            // 
            this._buttonLayout.AlwaysUseDefaultText = false;
            this._buttonLayout.DefaultText = "Drucklayout";
            this._buttonLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this._buttonLayout.Icon = null;
            this._buttonLayout.IsExtended = false;
            this._buttonLayout.Location = new System.Drawing.Point(0, 0);
            this._buttonLayout.Name = "_buttonLayout";
            this._buttonLayout.PopupControl = null;
            this._buttonLayout.PopupControlTextPropertyName = null;
            this._buttonLayout.ShowText = true;
            this._buttonLayout.Size = new System.Drawing.Size(430, 40);
            this._buttonLayout.TabIndex = 58;
            this._toolTip.SetToolTip(this._buttonLayout, "Drucklayout auswählen");
            this._buttonLayout.Load += new System.EventHandler(this._buttonLayout_Load);
            // 
            // _panelExercises
            // 
            this._panelExercises.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._panelExercises.Location = new System.Drawing.Point(0, 50);
            this._panelExercises.Name = "_panelExercises";
            this._panelExercises.Size = new System.Drawing.Size(430, 575);
            this._panelExercises.TabIndex = 32;
            this._panelExercises.Visible = false;
            this._panelExercises.TabIndexChanged += new System.EventHandler(this.TabExercisesTabIndexChanged);
            // 
            // _panelDesign
            // 
            this._panelDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._panelDesign.Controls.Add(this._buttonLayout);
            this._panelDesign.Controls.Add(this._designPreview);
            this._panelDesign.Controls.Add(this._buttonSwitchDesign);
            this._panelDesign.Location = new System.Drawing.Point(0, 50);
            this._panelDesign.Name = "_panelDesign";
            this._panelDesign.Size = new System.Drawing.Size(430, 575);
            this._panelDesign.TabIndex = 32;
            this._panelDesign.Visible = false;
            this._panelDesign.TabIndexChanged += new System.EventHandler(this.TabExercisesTabIndexChanged);
            // 
            // _designPreview
            // 
            this._designPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._designPreview.Location = new System.Drawing.Point(0, 40);
            this._designPreview.Name = "_designPreview";
            this._designPreview.Size = new System.Drawing.Size(430, 481);
            this._designPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._designPreview.TabIndex = 59;
            this._designPreview.TabStop = false;
            // 
            // _buttonSwitchDesign
            // 
            this._buttonSwitchDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSwitchDesign.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonSwitchDesign.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Flat;
            this._buttonSwitchDesign.CenterText = true;
            this._buttonSwitchDesign.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this._buttonSwitchDesign.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonSwitchDesign.ImageId = null;
            this._buttonSwitchDesign.IsSelected = true;
            this._buttonSwitchDesign.Location = new System.Drawing.Point(90, 521);
            this._buttonSwitchDesign.Name = "_buttonSwitchDesign";
            this._buttonSwitchDesign.ProcessGlobalKeyEvents = true;
            this._buttonSwitchDesign.Size = new System.Drawing.Size(250, 40);
            this._buttonSwitchDesign.SuppressHotkeyDisplay = false;
            this._buttonSwitchDesign.TabIndex = 1;
            this._buttonSwitchDesign.Text = "Anwenden";
            this._buttonSwitchDesign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonSwitchDesign.UseVisualStyleBackColor = true;
            this._buttonSwitchDesign.Click += new System.EventHandler(this.ButtonSwitchDesign);
            // 
            // _exercisePanel
            // 
            this._exercisePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._exercisePanel.Controls.Add(this._buttonStrip);
            this._exercisePanel.Controls.Add(this._buttonFilterViews);
            this._exercisePanel.Controls.Add(this._tabExercises);
            this._exercisePanel.Controls.Add(this._panelExercises);
            this._exercisePanel.Controls.Add(this._panelDesign);
            this._exercisePanel.Location = new System.Drawing.Point(10, 1);
            this._exercisePanel.Name = "_exercisePanel";
            this._exercisePanel.Size = new System.Drawing.Size(420, 625);
            this._exercisePanel.TabIndex = 44;
            // 
            // _buttonStrip
            // 
            this._buttonStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonStrip.BackColor = System.Drawing.Color.Transparent;
            this._buttonStrip.Buttons = new EvmeVio.GUI.Style.Controls.EvmeVioRadioButton[] {
        this._rbCategories,
        this._rbOther,
        this._rbList,
        this._rbDesign};
            this._buttonStrip.Controls.Add(this._rbList);
            this._buttonStrip.Controls.Add(this._rbCategories);
            this._buttonStrip.Controls.Add(this._rbOther);
            this._buttonStrip.Controls.Add(this._rbDesign);
            this._buttonStrip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonStrip.Location = new System.Drawing.Point(0, 0);
            this._buttonStrip.Name = "_buttonStrip";
            this._buttonStrip.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.TabPage;
            this._buttonStrip.SelectedIndex = 0;
            this._buttonStrip.Size = new System.Drawing.Size(374, 40);
            this._buttonStrip.TabIndex = 44;
            // 
            // _rbCategories
            // 
            this._rbCategories.AlwaysShowChecked = false;
            this._rbCategories.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbCategories.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._rbCategories.Checked = true;
            this._rbCategories.CheckedImage = null;
            this._rbCategories.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbCategories.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbCategories.ImageId = null;
            this._rbCategories.Location = new System.Drawing.Point(0, 0);
            this._rbCategories.Name = "_rbCategories";
            this._rbCategories.OverImage = null;
            this._rbCategories.ProcessGlobalKeyEvents = true;
            this._rbCategories.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.TabPage;
            this._rbCategories.ShowText = true;
            this._rbCategories.Size = new System.Drawing.Size(93, 40);
            this._rbCategories.TabIndex = 0;
            this._rbCategories.TabStop = true;
            this._rbCategories.Text = "Klassich";
            this._rbCategories.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbCategories.UseVisualStyleBackColor = true;
            this._rbCategories.CheckedChanged += new System.EventHandler(this.RbCategoriesCheckedChanged);
            // 
            // _rbOther
            // 
            this._rbOther.AlwaysShowChecked = false;
            this._rbOther.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbOther.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._rbOther.CheckedImage = null;
            this._rbOther.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbOther.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbOther.ImageId = null;
            this._rbOther.Location = new System.Drawing.Point(93, 0);
            this._rbOther.Name = "_rbOther";
            this._rbOther.OverImage = null;
            this._rbOther.ProcessGlobalKeyEvents = true;
            this._rbOther.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.TabPage;
            this._rbOther.ShowText = false;
            this._rbOther.Size = new System.Drawing.Size(93, 40);
            this._rbOther.TabIndex = 2;
            this._rbOther.TabStop = true;
            this._rbOther.Text = "Sonstiges";
            this._rbOther.UseVisualStyleBackColor = true;
            this._rbOther.CheckedChanged += new System.EventHandler(this._rbOther_CheckedChanged);
            // 
            // _rbList
            // 
            this._rbList.AlwaysShowChecked = false;
            this._rbList.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbList.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._rbList.CheckedImage = null;
            this._rbList.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbList.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbList.ImageId = null;
            this._rbList.Location = new System.Drawing.Point(186, 0);
            this._rbList.Name = "_rbList";
            this._rbList.OverImage = null;
            this._rbList.ProcessGlobalKeyEvents = true;
            this._rbList.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.TabPage;
            this._rbList.ShowText = true;
            this._rbList.Size = new System.Drawing.Size(93, 40);
            this._rbList.TabIndex = 1;
            this._rbList.Text = "Alle";
            this._rbList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbList.UseVisualStyleBackColor = true;
            this._rbList.CheckedChanged += new System.EventHandler(this.RbListCheckedChanged);
            // 
            // _rbDesign
            // 
            this._rbDesign.AlwaysShowChecked = false;
            this._rbDesign.Appearance = System.Windows.Forms.Appearance.Button;
            this._rbDesign.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._rbDesign.CheckedImage = null;
            this._rbDesign.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rbDesign.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._rbDesign.ImageId = null;
            this._rbDesign.Location = new System.Drawing.Point(279, 0);
            this._rbDesign.Name = "_rbDesign";
            this._rbDesign.OverImage = null;
            this._rbDesign.ProcessGlobalKeyEvents = true;
            this._rbDesign.RadioButtonStyle = EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonStyle.TabPage;
            this._rbDesign.ShowText = true;
            this._rbDesign.Size = new System.Drawing.Size(93, 40);
            this._rbDesign.TabIndex = 1;
            this._rbDesign.Text = "Drucklayout";
            this._rbDesign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._rbDesign.UseVisualStyleBackColor = true;
            this._rbDesign.CheckedChanged += new System.EventHandler(this.RbDesignCheckedChanged);
            // 
            // _tabExercises
            // 
            this._tabExercises.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabExercises.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this._tabExercises.ItemSize = new System.Drawing.Size(50, 45);
            this._tabExercises.Location = new System.Drawing.Point(0, 53);
            this._tabExercises.Multiline = true;
            this._tabExercises.Name = "_tabExercises";
            this._tabExercises.Padding = new System.Drawing.Point(0, 0);
            this._tabExercises.SelectedIndex = 0;
            this._tabExercises.ShowToolTips = true;
            this._tabExercises.Size = new System.Drawing.Size(417, 568);
            this._tabExercises.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this._tabExercises.TabIndex = 32;
            this._tabExercises.TabIndexChanged += new System.EventHandler(this.TabExercisesTabIndexChanged);
            // 
            // _popupTimer
            // 
            this._popupTimer.Interval = 250;
            // 
            // _labelExerciseCount
            // 
            this._labelExerciseCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelExerciseCount.Location = new System.Drawing.Point(450, 606);
            this._labelExerciseCount.Name = "_labelExerciseCount";
            this._labelExerciseCount.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._labelExerciseCount.Size = new System.Drawing.Size(790, 20);
            this._labelExerciseCount.TabIndex = 45;
            this._labelExerciseCount.Text = "Anzahl Übungen:";
            this._labelExerciseCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _cbOnlyLastFeedback
            // 
            this._cbOnlyLastFeedback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cbOnlyLastFeedback.Location = new System.Drawing.Point(1040, 606);
            this._cbOnlyLastFeedback.Name = "_cbOnlyLastFeedback";
            this._cbOnlyLastFeedback.Size = new System.Drawing.Size(200, 20);
            this._cbOnlyLastFeedback.TabIndex = 45;
            this._cbOnlyLastFeedback.Text = "Nur das letzte Feedback anzeigen";
            // 
            // verticalControlSpace1
            // 
            this.verticalControlSpace1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace1.Location = new System.Drawing.Point(438, 0);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 626);
            this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Fill;
            this.verticalControlSpace1.TabIndex = 41;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // _toolPanel
            // 
            this._toolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolPanel.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this._toolPanel.Controls.Add(this.oskTextBoxTabatas);
            this._toolPanel.Controls.Add(this.evmeVioToolbarButtonCheckWorkout);
            this._toolPanel.Controls.Add(this.comboBoxWorkoutStyle);
            this._toolPanel.Controls.Add(this.groupBoxSeparator);
            this._toolPanel.Controls.Add(this.labelOder);
            this._toolPanel.Controls.Add(this.radioButtonNoRecurrence);
            this._toolPanel.Controls.Add(this.radioButtonDailyInterval);
            this._toolPanel.Controls.Add(this.contentPanelWorkoutEnd);
            this._toolPanel.Controls.Add(this.labelStart);
            this._toolPanel.Controls.Add(this._buttonAutoEditWorkout);
            this._toolPanel.Controls.Add(this.checkBoxSunday);
            this._toolPanel.Controls.Add(this._zoomActionBar);
            this._toolPanel.Controls.Add(this._dateTimePickerStartDate);
            this._toolPanel.Controls.Add(this.checkBoxSaturday);
            this._toolPanel.Controls.Add(this._tbTitle);
            this._toolPanel.Controls.Add(this.checkBoxFriday);
            this._toolPanel.Controls.Add(this.labelDaily);
            this._toolPanel.Controls.Add(this.checkBoxThursday);
            this._toolPanel.Controls.Add(this.radioButtonWeekly);
            this._toolPanel.Controls.Add(this.checkBoxWednesday);
            this._toolPanel.Controls.Add(this.oskTextBoxDailyInterval);
            this._toolPanel.Controls.Add(this.checkBoxTuesday);
            this._toolPanel.Controls.Add(this.labelDaily2);
            this._toolPanel.Controls.Add(this.checkBoxMonday);
            this._toolPanel.DrawBackground = true;
            this._toolPanel.DrawBottomLine = false;
            this._toolPanel.Location = new System.Drawing.Point(0, 0);
            this._toolPanel.Name = "_toolPanel";
            this._toolPanel.Size = new System.Drawing.Size(1240, 105);
            this._toolPanel.TabIndex = 40;
            // 
            // oskTextBoxTabatas
            // 
            this.oskTextBoxTabatas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oskTextBoxTabatas.Location = new System.Drawing.Point(979, 13);
            this.oskTextBoxTabatas.Name = "oskTextBoxTabatas";
            this.oskTextBoxTabatas.Size = new System.Drawing.Size(35, 21);
            this.oskTextBoxTabatas.TabIndex = 74;
            this.oskTextBoxTabatas.TextChanged += new System.EventHandler(this.oskTextBoxTabatas_TextChanged);
            // 
            // evmeVioToolbarButtonCheckWorkout
            // 
            this.evmeVioToolbarButtonCheckWorkout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolbarButtonCheckWorkout.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolbarButtonCheckWorkout.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this.evmeVioToolbarButtonCheckWorkout.CenterText = true;
            this.evmeVioToolbarButtonCheckWorkout.GlobalShortCut = System.Windows.Forms.Keys.None;
            this.evmeVioToolbarButtonCheckWorkout.ImageId = null;
            this.evmeVioToolbarButtonCheckWorkout.IsSelected = true;
            this.evmeVioToolbarButtonCheckWorkout.Location = new System.Drawing.Point(1020, 0);
            this.evmeVioToolbarButtonCheckWorkout.Name = "evmeVioToolbarButtonCheckWorkout";
            this.evmeVioToolbarButtonCheckWorkout.ProcessGlobalKeyEvents = true;
            this.evmeVioToolbarButtonCheckWorkout.Size = new System.Drawing.Size(72, 40);
            this.evmeVioToolbarButtonCheckWorkout.SuppressHotkeyDisplay = false;
            this.evmeVioToolbarButtonCheckWorkout.TabIndex = 73;
            this.evmeVioToolbarButtonCheckWorkout.Text = "Prüfen";
            this.evmeVioToolbarButtonCheckWorkout.UseVisualStyleBackColor = true;
            this.evmeVioToolbarButtonCheckWorkout.Click += new System.EventHandler(this.evmeVioToolbarButtonCheckWorkout_Click);
            // 
            // comboBoxWorkoutStyle
            // 
            this.comboBoxWorkoutStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxWorkoutStyle.FormattingEnabled = true;
            this.comboBoxWorkoutStyle.Location = new System.Drawing.Point(822, 13);
            this.comboBoxWorkoutStyle.Name = "comboBoxWorkoutStyle";
            this.comboBoxWorkoutStyle.Size = new System.Drawing.Size(151, 21);
            this.comboBoxWorkoutStyle.TabIndex = 72;
            this.comboBoxWorkoutStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWorkoutStyle_SelectedIndexChanged);
            // 
            // groupBoxSeparator
            // 
            this.groupBoxSeparator.Location = new System.Drawing.Point(771, 69);
            this.groupBoxSeparator.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxSeparator.Name = "groupBoxSeparator";
            this.groupBoxSeparator.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxSeparator.Size = new System.Drawing.Size(2, 30);
            this.groupBoxSeparator.TabIndex = 14;
            this.groupBoxSeparator.TabStop = false;
            // 
            // labelOder
            // 
            this.labelOder.AutoSize = true;
            this.labelOder.Location = new System.Drawing.Point(782, 47);
            this.labelOder.Name = "labelOder";
            this.labelOder.Size = new System.Drawing.Size(33, 13);
            this.labelOder.TabIndex = 71;
            this.labelOder.Text = "oder:";
            // 
            // radioButtonNoRecurrence
            // 
            this.radioButtonNoRecurrence.AutoSize = true;
            this.radioButtonNoRecurrence.Location = new System.Drawing.Point(648, 45);
            this.radioButtonNoRecurrence.Name = "radioButtonNoRecurrence";
            this.radioButtonNoRecurrence.Size = new System.Drawing.Size(73, 17);
            this.radioButtonNoRecurrence.TabIndex = 70;
            this.radioButtonNoRecurrence.TabStop = true;
            this.radioButtonNoRecurrence.Text = "jeden Tag";
            this.radioButtonNoRecurrence.UseVisualStyleBackColor = true;
            this.radioButtonNoRecurrence.CheckedChanged += new System.EventHandler(this.DailyWeeklyChanged);
            // 
            // radioButtonDailyInterval
            // 
            this.radioButtonDailyInterval.AutoSize = true;
            this.radioButtonDailyInterval.Location = new System.Drawing.Point(822, 45);
            this.radioButtonDailyInterval.Name = "radioButtonDailyInterval";
            this.radioButtonDailyInterval.Size = new System.Drawing.Size(56, 17);
            this.radioButtonDailyInterval.TabIndex = 0;
            this.radioButtonDailyInterval.TabStop = true;
            this.radioButtonDailyInterval.Text = "täglich";
            this.radioButtonDailyInterval.UseVisualStyleBackColor = true;
            this.radioButtonDailyInterval.CheckedChanged += new System.EventHandler(this.DailyWeeklyChanged);
            // 
            // contentPanelWorkoutEnd
            // 
            this.contentPanelWorkoutEnd.ActiveBorderColor = System.Drawing.Color.Red;
            this.contentPanelWorkoutEnd.ActiveFillColor = System.Drawing.Color.Pink;
            this.contentPanelWorkoutEnd.BorderColor = System.Drawing.Color.Transparent;
            this.contentPanelWorkoutEnd.Controls.Add(this.labelEnds);
            this.contentPanelWorkoutEnd.Controls.Add(this.labelEndsAfter);
            this.contentPanelWorkoutEnd.Controls.Add(this.oskTextBoxEndsAfterRepetitons);
            this.contentPanelWorkoutEnd.Controls.Add(this._dateTimePickerEndsOn);
            this.contentPanelWorkoutEnd.Controls.Add(this.radioButtonEndsAfterCount);
            this.contentPanelWorkoutEnd.Controls.Add(this.radioButtonEndsOnDate);
            this.contentPanelWorkoutEnd.FillColor = System.Drawing.Color.Transparent;
            this.contentPanelWorkoutEnd.IsActive = false;
            this.contentPanelWorkoutEnd.Location = new System.Drawing.Point(453, 69);
            this.contentPanelWorkoutEnd.Margin = new System.Windows.Forms.Padding(0);
            this.contentPanelWorkoutEnd.Name = "contentPanelWorkoutEnd";
            this.contentPanelWorkoutEnd.Size = new System.Drawing.Size(326, 36);
            this.contentPanelWorkoutEnd.TabIndex = 69;
            // 
            // labelEnds
            // 
            this.labelEnds.Location = new System.Drawing.Point(3, 8);
            this.labelEnds.Name = "labelEnds";
            this.labelEnds.Size = new System.Drawing.Size(42, 12);
            this.labelEnds.TabIndex = 74;
            this.labelEnds.Text = "Endet:";
            this.labelEnds.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelEndsAfter
            // 
            this.labelEndsAfter.AutoSize = true;
            this.labelEndsAfter.Location = new System.Drawing.Point(282, 8);
            this.labelEndsAfter.Name = "labelEndsAfter";
            this.labelEndsAfter.Size = new System.Drawing.Size(33, 13);
            this.labelEndsAfter.TabIndex = 73;
            this.labelEndsAfter.Text = "Wdh.";
            // 
            // oskTextBoxEndsAfterRepetitons
            // 
            this.oskTextBoxEndsAfterRepetitons.Location = new System.Drawing.Point(244, 5);
            this.oskTextBoxEndsAfterRepetitons.Name = "oskTextBoxEndsAfterRepetitons";
            this.oskTextBoxEndsAfterRepetitons.Size = new System.Drawing.Size(32, 21);
            this.oskTextBoxEndsAfterRepetitons.TabIndex = 72;
            // 
            // _dateTimePickerEndsOn
            // 
            this._dateTimePickerEndsOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._dateTimePickerEndsOn.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateTimePickerEndsOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimePickerEndsOn.Location = new System.Drawing.Point(75, 5);
            this._dateTimePickerEndsOn.Name = "_dateTimePickerEndsOn";
            this._dateTimePickerEndsOn.Size = new System.Drawing.Size(100, 21);
            this._dateTimePickerEndsOn.TabIndex = 56;
            this._dateTimePickerEndsOn.ValueChanged += new System.EventHandler(this.DateTimePicker_ValueChanged);
            this._dateTimePickerEndsOn.Validated += new System.EventHandler(this.DateTimePicker_Validated);
            // 
            // radioButtonEndsAfterCount
            // 
            this.radioButtonEndsAfterCount.AutoSize = true;
            this.radioButtonEndsAfterCount.Location = new System.Drawing.Point(195, 6);
            this.radioButtonEndsAfterCount.Name = "radioButtonEndsAfterCount";
            this.radioButtonEndsAfterCount.Size = new System.Drawing.Size(48, 17);
            this.radioButtonEndsAfterCount.TabIndex = 71;
            this.radioButtonEndsAfterCount.TabStop = true;
            this.radioButtonEndsAfterCount.Text = "nach";
            this.radioButtonEndsAfterCount.UseVisualStyleBackColor = true;
            this.radioButtonEndsAfterCount.CheckedChanged += new System.EventHandler(this.EndsAfterChanged);
            // 
            // radioButtonEndsOnDate
            // 
            this.radioButtonEndsOnDate.AutoSize = true;
            this.radioButtonEndsOnDate.Location = new System.Drawing.Point(55, 8);
            this.radioButtonEndsOnDate.Name = "radioButtonEndsOnDate";
            this.radioButtonEndsOnDate.Size = new System.Drawing.Size(14, 13);
            this.radioButtonEndsOnDate.TabIndex = 70;
            this.radioButtonEndsOnDate.TabStop = true;
            this.radioButtonEndsOnDate.UseVisualStyleBackColor = true;
            this.radioButtonEndsOnDate.CheckedChanged += new System.EventHandler(this.EndsAfterChanged);
            // 
            // labelStart
            // 
            this.labelStart.Location = new System.Drawing.Point(457, 47);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(41, 17);
            this.labelStart.TabIndex = 57;
            this.labelStart.Text = "Startet:";
            this.labelStart.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _buttonAutoEditWorkout
            // 
            this._buttonAutoEditWorkout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonAutoEditWorkout.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonAutoEditWorkout.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._buttonAutoEditWorkout.CenterText = false;
            this._buttonAutoEditWorkout.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonAutoEditWorkout.ImageId = null;
            this._buttonAutoEditWorkout.IsSelected = false;
            this._buttonAutoEditWorkout.Location = new System.Drawing.Point(1098, 0);
            this._buttonAutoEditWorkout.Name = "_buttonAutoEditWorkout";
            this._buttonAutoEditWorkout.ProcessGlobalKeyEvents = true;
            this._buttonAutoEditWorkout.Size = new System.Drawing.Size(88, 40);
            this._buttonAutoEditWorkout.SuppressHotkeyDisplay = false;
            this._buttonAutoEditWorkout.TabIndex = 60;
            this._buttonAutoEditWorkout.Text = "Ausfüllhilfe";
            this._buttonAutoEditWorkout.UseVisualStyleBackColor = true;
            this._buttonAutoEditWorkout.Click += new System.EventHandler(this._buttonAutoEditWorkout_Click);
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.Location = new System.Drawing.Point(1181, 76);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new System.Drawing.Size(38, 17);
            this.checkBoxSunday.TabIndex = 11;
            this.checkBoxSunday.Text = "So";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            // 
            // _zoomActionBar
            // 
            this._zoomActionBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._zoomActionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._zoomActionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Default;
            this._zoomActionBar.Location = new System.Drawing.Point(1192, 0);
            this._zoomActionBar.Name = "_zoomActionBar";
            this._zoomActionBar.Size = new System.Drawing.Size(48, 40);
            this._zoomActionBar.TabIndex = 59;
            // 
            // _dateTimePickerStartDate
            // 
            this._dateTimePickerStartDate.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimePickerStartDate.Location = new System.Drawing.Point(528, 43);
            this._dateTimePickerStartDate.Name = "_dateTimePickerStartDate";
            this._dateTimePickerStartDate.Size = new System.Drawing.Size(100, 21);
            this._dateTimePickerStartDate.TabIndex = 55;
            this._dateTimePickerStartDate.ValueChanged += new System.EventHandler(this.DateTimePicker_ValueChanged);
            this._dateTimePickerStartDate.Validated += new System.EventHandler(this.DateTimePicker_Validated);
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.Location = new System.Drawing.Point(1136, 76);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new System.Drawing.Size(38, 17);
            this.checkBoxSaturday.TabIndex = 10;
            this.checkBoxSaturday.Text = "Sa";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            // 
            // _tbTitle
            // 
            this._tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTitle.Location = new System.Drawing.Point(460, 7);
            this._tbTitle.Name = "_tbTitle";
            this._tbTitle.Size = new System.Drawing.Size(355, 27);
            this._tbTitle.TabIndex = 51;
            this._tbTitle.TextChanged += new System.EventHandler(this._tbTitle_TextChanged);
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.Location = new System.Drawing.Point(1091, 76);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new System.Drawing.Size(36, 17);
            this.checkBoxFriday.TabIndex = 9;
            this.checkBoxFriday.Text = "Fr";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            // 
            // labelDaily
            // 
            this.labelDaily.Location = new System.Drawing.Point(884, 47);
            this.labelDaily.Name = "labelDaily";
            this.labelDaily.Size = new System.Drawing.Size(47, 17);
            this.labelDaily.TabIndex = 3;
            this.labelDaily.Text = "jeden";
            this.labelDaily.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.AutoSize = true;
            this.checkBoxThursday.Location = new System.Drawing.Point(1046, 76);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.Size = new System.Drawing.Size(39, 17);
            this.checkBoxThursday.TabIndex = 8;
            this.checkBoxThursday.Text = "Do";
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            // 
            // radioButtonWeekly
            // 
            this.radioButtonWeekly.AutoSize = true;
            this.radioButtonWeekly.Location = new System.Drawing.Point(822, 75);
            this.radioButtonWeekly.Name = "radioButtonWeekly";
            this.radioButtonWeekly.Size = new System.Drawing.Size(83, 17);
            this.radioButtonWeekly.TabIndex = 1;
            this.radioButtonWeekly.TabStop = true;
            this.radioButtonWeekly.Text = "Wöchentlich";
            this.radioButtonWeekly.UseVisualStyleBackColor = true;
            this.radioButtonWeekly.CheckedChanged += new System.EventHandler(this.DailyWeeklyChanged);
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.Location = new System.Drawing.Point(1001, 76);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new System.Drawing.Size(36, 17);
            this.checkBoxWednesday.TabIndex = 7;
            this.checkBoxWednesday.Text = "Mi";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            // 
            // oskTextBoxDailyInterval
            // 
            this.oskTextBoxDailyInterval.Location = new System.Drawing.Point(937, 43);
            this.oskTextBoxDailyInterval.Name = "oskTextBoxDailyInterval";
            this.oskTextBoxDailyInterval.Size = new System.Drawing.Size(32, 21);
            this.oskTextBoxDailyInterval.TabIndex = 2;
            // 
            // checkBoxTuesday
            // 
            this.checkBoxTuesday.AutoSize = true;
            this.checkBoxTuesday.Location = new System.Drawing.Point(956, 76);
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.Size = new System.Drawing.Size(35, 17);
            this.checkBoxTuesday.TabIndex = 6;
            this.checkBoxTuesday.Text = "Di";
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            // 
            // labelDaily2
            // 
            this.labelDaily2.AutoSize = true;
            this.labelDaily2.Location = new System.Drawing.Point(975, 47);
            this.labelDaily2.Name = "labelDaily2";
            this.labelDaily2.Size = new System.Drawing.Size(48, 13);
            this.labelDaily2.TabIndex = 4;
            this.labelDaily2.Text = "-ten Tag";
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.Location = new System.Drawing.Point(911, 76);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new System.Drawing.Size(40, 17);
            this.checkBoxMonday.TabIndex = 5;
            this.checkBoxMonday.Text = "Mo";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._bottomPanel.Controls.Add(this._buttonAddHeadline);
            this._bottomPanel.Controls.Add(this._buttonAddHeadline2);
            this._bottomPanel.Controls.Add(this._buttonAddText);
            this._bottomPanel.Controls.Add(this._buttonSave);
            this._bottomPanel.Controls.Add(this._buttonPrint);
            this._bottomPanel.Controls.Add(this._buttonOk);
            this._bottomPanel.Controls.Add(this._buttonCreateTemplate);
            this._bottomPanel.Location = new System.Drawing.Point(0, 628);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(1240, 32);
            this._bottomPanel.TabIndex = 31;
            // 
            // _buttonAddHeadline
            // 
            this._buttonAddHeadline.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonAddHeadline.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonAddHeadline.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._buttonAddHeadline.CenterText = false;
            this._buttonAddHeadline.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonAddHeadline.Image = global::EvmeVio.GUI.Workout.Properties.Resources.style;
            this._buttonAddHeadline.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonAddHeadline.ImageId = null;
            this._buttonAddHeadline.IsSelected = false;
            this._buttonAddHeadline.Location = new System.Drawing.Point(494, 2);
            this._buttonAddHeadline.Name = "_buttonAddHeadline";
            this._buttonAddHeadline.ProcessGlobalKeyEvents = true;
            this._buttonAddHeadline.Size = new System.Drawing.Size(190, 26);
            this._buttonAddHeadline.SuppressHotkeyDisplay = false;
            this._buttonAddHeadline.TabIndex = 41;
            this._buttonAddHeadline.Text = "F1 - Überschrift 1";
            this._buttonAddHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonAddHeadline.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonAddHeadline.UseVisualStyleBackColor = true;
            this._buttonAddHeadline.Click += new System.EventHandler(this.ButtonAddHeadlineClick);
            // 
            // _buttonAddHeadline2
            // 
            this._buttonAddHeadline2.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonAddHeadline2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonAddHeadline2.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._buttonAddHeadline2.CenterText = false;
            this._buttonAddHeadline2.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonAddHeadline2.Image = global::EvmeVio.GUI.Workout.Properties.Resources.style;
            this._buttonAddHeadline2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonAddHeadline2.ImageId = null;
            this._buttonAddHeadline2.IsSelected = false;
            this._buttonAddHeadline2.Location = new System.Drawing.Point(359, 2);
            this._buttonAddHeadline2.Name = "_buttonAddHeadline2";
            this._buttonAddHeadline2.ProcessGlobalKeyEvents = true;
            this._buttonAddHeadline2.Size = new System.Drawing.Size(190, 26);
            this._buttonAddHeadline2.SuppressHotkeyDisplay = false;
            this._buttonAddHeadline2.TabIndex = 40;
            this._buttonAddHeadline2.Text = "F2 - Überschrift 2";
            this._buttonAddHeadline2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonAddHeadline2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonAddHeadline2.UseVisualStyleBackColor = true;
            this._buttonAddHeadline2.Click += new System.EventHandler(this.ButtonAddTextClick1);
            // 
            // _buttonAddText
            // 
            this._buttonAddText.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonAddText.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonAddText.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._buttonAddText.CenterText = false;
            this._buttonAddText.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonAddText.Image = global::EvmeVio.GUI.Workout.Properties.Resources.page;
            this._buttonAddText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonAddText.ImageId = null;
            this._buttonAddText.IsSelected = false;
            this._buttonAddText.Location = new System.Drawing.Point(673, 3);
            this._buttonAddText.Name = "_buttonAddText";
            this._buttonAddText.ProcessGlobalKeyEvents = true;
            this._buttonAddText.Size = new System.Drawing.Size(232, 26);
            this._buttonAddText.SuppressHotkeyDisplay = false;
            this._buttonAddText.TabIndex = 44;
            this._buttonAddText.Text = "F3 - Textfeld";
            this._buttonAddText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonAddText.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonAddText.UseVisualStyleBackColor = true;
            this._buttonAddText.Click += new System.EventHandler(this.ButtonAddTextClick);
            // 
            // _buttonSave
            // 
            this._buttonSave.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonSave.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._buttonSave.CenterText = false;
            this._buttonSave.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonSave.Image = global::EvmeVio.GUI.Workout.Properties.Resources.database_save;
            this._buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonSave.ImageId = "icon_save";
            this._buttonSave.IsSelected = false;
            this._buttonSave.Location = new System.Drawing.Point(261, 4);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.ProcessGlobalKeyEvents = true;
            this._buttonSave.Size = new System.Drawing.Size(111, 26);
            this._buttonSave.SuppressHotkeyDisplay = false;
            this._buttonSave.TabIndex = 1;
            this._buttonSave.Text = "F5 - Speichern";
            this._buttonSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonSave.UseVisualStyleBackColor = true;
            this._buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
            // 
            // _buttonPrint
            // 
            this._buttonPrint.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonPrint.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._buttonPrint.CenterText = false;
            this._buttonPrint.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonPrint.Image = global::EvmeVio.GUI.Workout.Properties.Resources.printer;
            this._buttonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonPrint.ImageId = "icon_print";
            this._buttonPrint.IsSelected = false;
            this._buttonPrint.Location = new System.Drawing.Point(3, 3);
            this._buttonPrint.Name = "_buttonPrint";
            this._buttonPrint.ProcessGlobalKeyEvents = true;
            this._buttonPrint.Size = new System.Drawing.Size(180, 26);
            this._buttonPrint.SuppressHotkeyDisplay = false;
            this._buttonPrint.TabIndex = 43;
            this._buttonPrint.Text = "F7 - Drucken";
            this._buttonPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonPrint.UseVisualStyleBackColor = true;
            this._buttonPrint.Click += new System.EventHandler(this.ButtonPrintClick);
            // 
            // _buttonOk
            // 
            this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._buttonOk.CenterText = false;
            this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonOk.Image = global::EvmeVio.GUI.Workout.Properties.Resources.door_in;
            this._buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonOk.ImageId = "icon_tasks";
            this._buttonOk.IsSelected = false;
            this._buttonOk.Location = new System.Drawing.Point(189, 2);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.ProcessGlobalKeyEvents = true;
            this._buttonOk.Size = new System.Drawing.Size(164, 28);
            this._buttonOk.SuppressHotkeyDisplay = false;
            this._buttonOk.TabIndex = 42;
            this._buttonOk.Text = "F10 - Fertig";
            this._buttonOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // _buttonCreateTemplate
            // 
            this._buttonCreateTemplate.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._buttonCreateTemplate.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Light;
            this._buttonCreateTemplate.CenterText = false;
            this._buttonCreateTemplate.GlobalShortCut = System.Windows.Forms.Keys.None;
            this._buttonCreateTemplate.Image = global::EvmeVio.GUI.Workout.Properties.Resources.database_save;
            this._buttonCreateTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCreateTemplate.ImageId = "icon_templatenew";
            this._buttonCreateTemplate.IsSelected = false;
            this._buttonCreateTemplate.Location = new System.Drawing.Point(261, 4);
            this._buttonCreateTemplate.Name = "_buttonCreateTemplate";
            this._buttonCreateTemplate.ProcessGlobalKeyEvents = true;
            this._buttonCreateTemplate.Size = new System.Drawing.Size(111, 26);
            this._buttonCreateTemplate.SuppressHotkeyDisplay = false;
            this._buttonCreateTemplate.TabIndex = 1;
            this._buttonCreateTemplate.Text = "Vorlage erstellen";
            this._buttonCreateTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCreateTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonCreateTemplate.UseVisualStyleBackColor = true;
            this._buttonCreateTemplate.Click += new System.EventHandler(this.ButtonCreateTemplateClick);
            // 
            // _workoutScheduleExerciseListControl
            // 
            this._workoutScheduleExerciseListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._workoutScheduleExerciseListControl.AutoScroll = true;
            this._workoutScheduleExerciseListControl.Location = new System.Drawing.Point(450, 123);
            this._workoutScheduleExerciseListControl.Name = "_workoutScheduleExerciseListControl";
            this._workoutScheduleExerciseListControl.Size = new System.Drawing.Size(780, 483);
            this._workoutScheduleExerciseListControl.TabIndex = 33;
            this._workoutScheduleExerciseListControl.ExerciseListChanged += new ExerciseListEventHandler(this.ExercisesExerciseListChanged);
            this._workoutScheduleExerciseListControl.SplitAndCopyWorkoutRequested += new System.EventHandler(this._workoutScheduleExerciseListControl_SplitAndCopyWorkoutRequested);
            // 
            // ExerciseEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.verticalControlSpace1);
            this.Controls.Add(this._labelExerciseCount);
            this.Controls.Add(this._cbOnlyLastFeedback);
            this.Controls.Add(this._exercisePanel);
            this.Controls.Add(this._workoutScheduleExerciseListControl);
            this.Controls.Add(this._toolPanel);
            this.Controls.Add(this._bottomPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(1240, 660);
            this.Name = "ExerciseEditorControl";
            this.Size = new System.Drawing.Size(1240, 660);
            this._panelDesign.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._designPreview)).EndInit();
            this._exercisePanel.ResumeLayout(false);
            this._buttonStrip.ResumeLayout(false);
            this._toolPanel.ResumeLayout(false);
            this._toolPanel.PerformLayout();
            this.contentPanelWorkoutEnd.ResumeLayout(false);
            this.contentPanelWorkoutEnd.PerformLayout();
            this._bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
