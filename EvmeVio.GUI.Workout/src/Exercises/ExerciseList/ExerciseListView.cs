/*
 * Hosts an ordered, scrollable list of workout elements (exercises, headlines, text blocks, page
 * breaks), paints the visible ones and routes mouse, keyboard, drag-and-drop and field editing to
 * them. Every change to _elements is followed by RefreshStructure, which renumbers count elements,
 * stacks the bounding rectangles top to bottom and sets the scroll size that painting and
 * hit-testing rely on. One shared EditorControl is placed over whichever field an element asks to
 * edit, and FinishEditing writes its text back, so most public operations call it before they read
 * or rewrite the list. Dragging inserts a DragElement placeholder on enter, slides it on drag-over
 * and swaps it for a real element on drop. Bulk operations rewrite exercise data fields: set
 * counts, templates, and number or date arithmetic driven by schedule-progress actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements;
using EvmeVio.GUI.Workout.Exercises.ScheduleProgress;
using EvmeVio.Localization;
using Indication = EvmeVio.Application.Workout.Exercises.Indication;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    /// <summary>
    /// Elements are laid out in content coordinates starting at Y 0, while mouse, drag and editor
    /// positions arrive in client coordinates, so the code shifts by AutoScrollPosition.Y (zero or
    /// negative when scrolled) in both directions.
    /// </summary>
    public sealed class ExerciseListView : ScrollableControl
    {
        /// <summary>
        /// The single editor used by every element; it is hidden except while a field is being
        /// edited and is positioned over that field in client coordinates.
        /// </summary>
        private readonly EditorControl _editor;
        private readonly ToolTip _toolTip;
        /// <summary>
        /// Mode handed to each element as it is added; SetZoom changes it and pushes it to all
        /// current elements.
        /// </summary>
        private ExerciseViewMode _currentViewMode = ExerciseViewMode.Full;
        /// <summary>
        /// Element under the pointer at the last mouse down; OnMouseMove starts the drag with this
        /// element, not with the element currently under the pointer.
        /// </summary>
        private IListElement _dragElement;
        /// <summary>
        /// A 50 by 50 box around the last mouse-down point; the pointer must leave it with a button
        /// held before a drag starts, and OnMouseUp resets it to Empty.
        /// </summary>
        private Rectangle _dragTolerance = Rectangle.Empty;
        /// <summary>
        /// Element that owns the open editor; null whenever the editor is closed, which makes
        /// FinishEditing a no-op.
        /// </summary>
        private IListElement _editorItem;
        /// <summary>
        /// Display order, numbering order and export order are all the order of this list.
        /// </summary>
        private List<IListElement> _elements = new List<IListElement>();
        /// <summary>
        /// Data array of the exercise last copied through ItemCopy; ItemPaste does nothing while it
        /// is null.
        /// </summary>
        private ExerciseDataSet[] _exerciseDataClipboard;
        /// <summary>
        /// Total height of all elements as computed by the last RefreshStructure, also used as the
        /// scrollable height.
        /// </summary>
        private int _maxHeight;
        /// <summary>
        /// Element the pointer is over; OnPaint draws it highlighted and OnMouseMove uses it to
        /// send enter and leave notifications.
        /// </summary>
        private IListElement _overItem;

        /// <summary>
        /// Raw client coordinates of the last mouse up, without the scroll offset applied.
        /// </summary>
        internal Point LastClickPosition { get; private set; } = Point.Empty;

        /// <summary>
        /// The editor is added as a child control so it floats above the painted elements; its
        /// close and tab events are wired here so committing and moving between fields go through
        /// this view.
        /// </summary>
        public ExerciseListView()
        {
            InitializeComponent();
            // Double buffering lets OnPaint clear and redraw the whole list each time without
            // visible flicker.
            this.DoubleBuffered = true;
            _editor = new EditorControl();
            _editor.LostFocus += EditorLostFocus;
            _editor.EditorClosed += EditorEditorClosed;
            _editor.TabForward += EditorEditorTabForward;
            _editor.TabBackward += EditorEditorTabBackward;
            _editor.Visible = false;
            _toolTip = new ToolTip
            {
                InitialDelay = 500,
                UseFading = true,
            };
            this.Controls.Add(_editor);
        }

        /// <summary>
        /// Raised only after the user agrees, when deleting an exercise that already has an ApiId,
        /// to end this plan and continue with a new one.
        /// </summary>
        public event EventHandler SplitAndCopyWorkoutRequested;

        /// <summary>
        /// Raised with Initialize after SetContent, with Add when an exercise is appended or
        /// dropped, and with Remove when an exercise is deleted or lifted out by a drag.
        /// </summary>
        public event ExerciseListEventHandler ExerciseListChanged;

        /// <summary>
        /// Signature used to re-invoke ItemRefreshRequired on the control's thread.
        /// </summary>
        private delegate void ItemRefreshRequiredDelegate(object sender, ItemRefreshEventArgs args);

        /// <summary>
        /// Elements raise this when they change; the control adopts the sender's cursor and either
        /// relays out the whole list (when the element's size or structure changed) or only
        /// repaints.
        /// </summary>
        private void ItemRefreshRequired(object sender, ItemRefreshEventArgs args)
        {
            // Elements may raise the event from another thread; WinForms controls must be touched
            // on their own thread, so the call is marshalled and the original call returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new ItemRefreshRequiredDelegate(ItemRefreshRequired), sender, args);
                return;
            }

            this.Cursor = ((IListElement)sender).Cursor;
            if (args.RefreshStructure)
            {
                RefreshStructure();
                return;
            }

            Invalidate();
        }

        /// <summary>
        /// FinishEditing runs first so text still sitting in the editor is stored in its element
        /// before the elements are converted.
        /// </summary>
        public IXmlConvertable[] ToXmlConvertable()
        {
            FinishEditing();
            return _elements.Select(element => element.ToXmlConvertable()).ToArray();
        }

        /// <summary>
        /// Same as ToXmlConvertable: the open editor is committed first, then each element converts
        /// itself in list order.
        /// </summary>
        public WorkoutContentDBObject[] ToDBObjectArray()
        {
            FinishEditing();
            return _elements.Select(element => element.ToDbObject()).ToArray();
        }

        /// <summary>
        /// Returns true at the first exercise element that is user-defined and not yet exported; an
        /// empty list or a list with no such exercise gives false.
        /// </summary>
        public bool ContainsUnexportedUserExercise()
        {
            if (_elements != null && _elements?.Count > 0)
            {
                foreach(var element in _elements.OfType<ExerciseListElement>())
                {
                    if(element?.Exercise?.Info?.UserDefined==true && element?.Exercise?.Info?.IsExportedToApi==false)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// An exercise counts once if any of its groups has a Category equal to set.Id, even when
        /// several of its groups match.
        /// </summary>
        public int CountExercisesForSet(WorkoutSetConfiguration set)
        {
            var exercises = _elements.OfType<ExerciseListElement>().Select(element => element);
            return exercises.Count(e => e.Exercise.Info.Groups.Any(g => g.Category == set.Id));
        }

        /// <summary>
        /// Only exercise elements are counted, keyed by their pool name; for example three
        /// exercises from pool A and one from pool B give A=3, B=1.
        /// </summary>
        public Dictionary<string, int> CountExercisesByPool()
        {
            Dictionary<string, int> count = new Dictionary<string, int>();
            foreach (IListElement elements in _elements)
            {
                if (elements is ExerciseListElement)
                {
                    ExerciseListElement element = elements as ExerciseListElement;
                    if (!count.ContainsKey(element.Exercise.Info.PoolName))
                    {
                        count.Add(element.Exercise.Info.PoolName, 0);
                    }
                    count[element.Exercise.Info.PoolName]++;
                }
            }
            return count;
        }

        /// <summary>
        /// The is-check also counts subclasses of ExerciseListElement, unlike GetNumberOfExercises,
        /// which matches the exact type.
        /// </summary>
        public int SimpleExerciseCount()
        {
            int count = 0;
            foreach (IListElement elements in _elements)
            {
                if (elements is ExerciseListElement)
                {
                    count ++;
                }
            }
            return count;
        }

        /// <summary>
        /// Each group of each exercise adds one to that group's entry, so an exercise in groups 1
        /// and 2 raises both and the totals can exceed the number of exercises.
        /// </summary>
        public Dictionary<int, int> CountExercises()
        {
            Dictionary<int, int> count = new Dictionary<int, int>();
            foreach (IListElement elements in _elements)
            {
                if (elements is ExerciseListElement)
                {
                    foreach (Indication indication in (elements as ExerciseListElement).Exercise.Info.Groups)
                    {
                        if (!count.ContainsKey(indication.Group))
                        {
                            count.Add(indication.Group, 0);
                        }

                        count[indication.Group]++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Replaces the whole list with elements built from the stored rows, then reports
        /// Initialize with no exercise info.
        /// </summary>
        public void SetContent(WorkoutContentDBObject[] content)
        {
            SetListContent(ExerciseEditorTools.CreateListElementsFromDbObjects(this, content));
            OnExerciseListChanged(new ExerciseListEventArgs(ExerciseListActions.Initialize, null));
        }

        /// <summary>
        /// Element widths follow ClientRectangle.Width, so a resize needs a new layout as well as a
        /// repaint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RefreshStructure();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            RefreshStructure();
        }

        /// <summary>
        /// If any element is currently in Full mode, the request is overridden to Small; for
        /// example asking for Full while one element is Full applies Small everywhere. The mode
        /// actually applied is returned so the caller can show it.
        /// </summary>
        public ExerciseViewMode SetZoom(ExerciseViewMode view)
        {
            if (_elements.Any(e => e.CurrentViewMode == ExerciseViewMode.Full))
            {
                view = ExerciseViewMode.Small;
            }

            _currentViewMode = view;
            foreach (var element in _elements)
            {
                element.SetViewMode(view);
            }

            RefreshStructure();
            return view;
        }

        /// <summary>
        /// Tab handling is delegated to the editor, which decides whether it consumed the key.
        /// </summary>
        public bool HandleTab(Keys keydata)
        {
            return _editor.HandleTab(keydata);
        }

        /// <summary>
        /// Writes value as text into every Saetze field of every exercise; null fields are skipped.
        /// The editor is committed first so its pending text cannot overwrite these values
        /// afterwards.
        /// </summary>
        internal void SetAllSetsToValue(int value)
        {
            FinishEditing();

            foreach (var element in _elements)
            {
                if (element is ExerciseListElement)
                {
                    ExerciseListElement exerciseListElement = (ExerciseListElement)element;

                    for (int index = 0; index < exerciseListElement.Exercise.Data.Length; index++)
                    {
                        if (exerciseListElement.Exercise.Data[index]?.Type == ExerciseDataType.Saetze)
                        {
                            exerciseListElement.Exercise.Data[index].Content = value.ToString();
                        }
                    }
                }
            }

            RefreshStructure();
        }

        /// <summary>
        /// Works in two passes with a layout refresh between: every exercise first gets the
        /// assistant's table type as its template (keeping its own attribute template id), and only
        /// then are all data fields filled from the assistant's parameter values.
        /// </summary>
        internal void ExecuteLanvaRioV3Assistant(ExerciseTemplate scheduleProgressActions)
        {
            FinishEditing();

            if (_elements != null)
            {
                foreach (var element in _elements)
                {
                    if (element is ExerciseListElement)
                    {
                        ((ExerciseListElement)element).SetTemplate(
                            scheduleProgressActions.TableType.Id,
                            ((ExerciseListElement)element)?.Exercise?.AttributeTemplateId,
                            true);
                    }
                }
            }

            RefreshStructure();

            if (_elements != null)
            {
                foreach (var element in _elements)
                {
                    if (element is ExerciseListElement)
                    {
                        ((ExerciseListElement)element).Exercise.FillDataFields(CreateLinearParameterData(scheduleProgressActions));
                    }
                }
            }

            RefreshStructure();
        }

        /// <summary>
        /// Flattens the parameters in order, one data set per value; for example parameter P with
        /// values 10 and 12 followed by Q with value 3 gives (P,10), (P,12), (Q,3).
        /// </summary>
        private List<ExerciseDataSet> CreateLinearParameterData(ExerciseTemplate scheduleProgressActions)
        {
            List<ExerciseDataSet> result = new List<ExerciseDataSet>();
            foreach (var parameter in scheduleProgressActions.Parameters)
            {
                foreach (var value in parameter.Values)
                {
                    result.Add(new ExerciseDataSet(parameter.ExerciseDataType, value));
                }
            }
            return result;
        }

        /// <summary>
        /// Commits the editor, applies the action to every exercise element, then relays out once
        /// at the end.
        /// </summary>
        internal void ExecuteWorkoutScheduleProgressAction(
            GUI.Workout.Exercises.ScheduleProgress.AttributeAction scheduleProgressAction,
            AttributeTemplate currentTemplate)
        {
            FinishEditing();

            foreach (IListElement listElement in _elements)
            {
                var element = listElement as ExerciseListElement;
                if (element != null)
                {
                    ExecuteWorkoutScheduleProgressAction(scheduleProgressAction, element, currentTemplate);
                }
            }

            RefreshStructure();
        }

        /// <summary>
        /// The action applies only when the exercise's category equals the action's category and
        /// the current template has a set definition with that id; if the template lists that id
        /// more than once, the action runs once per matching definition.
        /// </summary>
        private static void ExecuteWorkoutScheduleProgressAction(AttributeAction scheduleProgressAction,
            ExerciseListElement element, AttributeTemplate currentTemplate)
        {
            if (element.Exercise.CategoryId == scheduleProgressAction.Category)
            {
                foreach (var templateSetDefinition in currentTemplate.SetDefinitions)
                {
                    if (templateSetDefinition.Id == scheduleProgressAction.Category)
                    {
                        ExecuteCommandForDatafield(scheduleProgressAction, element.Exercise.Data);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the data fields of one attribute in the flat Data array and rewrites the selected
        /// ones. Indexes past the end of Data and null slots are skipped.
        /// </summary>
        private static void ExecuteCommandForDatafield(AttributeAction scheduleProgressAction, ExerciseDataSet[] data)
        {
            if (scheduleProgressAction.AttributeOrientation == WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation.AttributesInRows)
            {
                for (int numberOfRow = 0; numberOfRow < scheduleProgressAction.NumberOfFieldsForAttribute; numberOfRow++)
                {
                    // Attributes in rows: each attribute occupies a run of
                    // NumberOfFieldsForAttribute fields. With 3 fields, attribute row 2 and offset
                    // 0, the indexes are 6, 7, 8.
                    int index = numberOfRow + scheduleProgressAction.NumberOfFieldsForAttribute *
                                scheduleProgressAction.RowOrColumnOfAttribute +
                                scheduleProgressAction.FieldIndexOffsetForOldExerciseLayouts;
                    if (scheduleProgressAction.SelectedColumnsOrRows[numberOfRow] && index < data.Length)
                    {
                        if (data[index] != null)
                        {
                            data[index].Content = ConvertDataField(data[index].Content,
                                scheduleProgressAction.SelectedAction, scheduleProgressAction.AutomaticAction,
                                scheduleProgressAction.Value, data[index].Type);
                        }
                    }
                }
            }
            else
            {
                for (int numberOfRow = 0; numberOfRow < scheduleProgressAction.NumberOfFieldsForAttribute; numberOfRow++)
                {
                    // Attributes in columns: fields of one attribute are AttributesInCategory
                    // apart. With 4 attributes per category, column 1 and offset 0, the indexes
                    // are 1, 5, 9.
                    int index = scheduleProgressAction.AttributesInCategory * numberOfRow +
                                scheduleProgressAction.RowOrColumnOfAttribute +
                                scheduleProgressAction.FieldIndexOffsetForOldExerciseLayouts;
                    if (scheduleProgressAction.SelectedColumnsOrRows[numberOfRow] && index < data.Length)
                    {
                        if (data[index] != null)
                        {
                            data[index].Content = ConvertDataField(data[index].Content,
                                scheduleProgressAction.SelectedAction, scheduleProgressAction.AutomaticAction,
                                scheduleProgressAction.Value, data[index].Type);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// NoChange returns the text untouched and date fields are converted as a whole. Any other
        /// text is split at single spaces, each token converted on its own and the results joined
        /// with one space, so "10 12" increased by 2 becomes "12 14".
        /// </summary>
        private static string ConvertDataField(string oldContent,
            GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions selectedAction,
            bool automaticAction, string value, ExerciseDataType type)
        {
            if (selectedAction == GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.NoChange)
                return oldContent;

            if (type == ExerciseDataType.Datum)
            {
                return ConvertSplittedDataField(oldContent, selectedAction, automaticAction, value, type);
            }
            else
            {
                string total = "";
                string[] parts = oldContent.Split(' ');
                foreach (string t in parts)
                {
                    if (total == "")
                        total = ConvertSplittedDataField(t, selectedAction, automaticAction, value, type);
                    else
                        total = total + " " + ConvertSplittedDataField(t, selectedAction, automaticAction, value, type);
                }

                return total;
            }
        }

        /// <summary>
        /// Numbers are written with up to two decimals, or as whole numbers for Zeitraum, Saetze
        /// and ContraindicationsByPainCategories. Example: 12 increased by 10 percent is 13.2,
        /// written "13.2", or "13" for a Saetze field.
        /// </summary>
        private static string ConvertSplittedDataField(string oldContent,
            GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions selectedAction, bool automaticAction,
            string value, ExerciseDataType type)
        {
            string format = "0.##";
            if (type == ExerciseDataType.Zeitraum || type == ExerciseDataType.Saetze ||
                type == ExerciseDataType.ContraindicationsByPainCategories)
                format = "0";

            // For date fields only IncreaseByValue is date arithmetic; the other listed actions
            // fall through to the general switch below, and an action not listed here throws for
            // date fields, whereas other field types fall back to the old text.
            if (type == ExerciseDataType.Datum)
                switch (selectedAction)
                {
                    case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.NoChange:
                    case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.SetContentTo:
                    case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.IncreaseByPercent:
                    case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.MultiplyWithValue:
                        break;
                    case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.IncreaseByValue:
                        return HandleDateTimeChange(oldContent, automaticAction, value);
                    default:
                        throw new ArgumentOutOfRangeException(nameof(selectedAction), selectedAction, null);
                }

            // double.TryParse and ToString use the current culture; if either the old text or the
            // value does not parse, the old text is kept.
            switch (selectedAction)
            {
                case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.IncreaseByPercent:
                    {

                        double oldDouble;
                        double valueDouble;

                        if (double.TryParse(oldContent, out oldDouble) && double.TryParse(value, out valueDouble))
                        {
                            return (oldDouble + oldDouble * (valueDouble / 100d)).ToString(format);
                        }

                        return oldContent;
                    }
                case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.IncreaseByValue:
                    {
                        // An empty field takes the value text as it is, without parsing or
                        // formatting.
                        if (oldContent == "")
                            return value;

                        double oldDouble;
                        double valueDouble;
                        if (double.TryParse(oldContent, out oldDouble) && double.TryParse(value, out valueDouble))
                        {
                            return (oldDouble + valueDouble).ToString(format);
                        }

                        return oldContent;
                    }
                case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.MultiplyWithValue:
                    {
                        double oldDouble;
                        double valueDouble;

                        if (double.TryParse(oldContent, out oldDouble) && double.TryParse(value, out valueDouble))
                        {
                            return (oldDouble * valueDouble).ToString(format);
                        }

                        return oldContent;
                    }
                case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.SetContentTo:
                    return value;
                case GUI.Workout.Exercises.ScheduleProgress.AttributeAction.AttributeActions.NoChange:
                    return oldContent;
                default:
                    return oldContent;
            }
        }

        /// <summary>
        /// Adds the value, read as a number of days, to a date field and writes it back in the same
        /// style it was read in.
        /// </summary>
        private static string HandleDateTimeChange(string oldContent, bool automaticAction, string value)
        {
            double valueDouble;
            bool monthDayOnly;
            DateTime parsedDate;

            // Unparseable text is returned unchanged at this point; an empty field only with an
            // automatic action.
            if (!TryDateTimeParse(oldContent, out parsedDate, out monthDayOnly) && (oldContent != "" || automaticAction))
                return oldContent;

            // An empty field edited by hand gets today's date plus the value; for example value
            // "7" yields the date one week from today in the full short-date pattern, because the
            // failed parse left monthDayOnly false.
            if (oldContent == "" && !automaticAction && double.TryParse(value, out valueDouble))
            {
                parsedDate = DateTime.Now.AddDays(valueDouble);
                return DateTimeToString(parsedDate.Date, monthDayOnly);
            }

            // Here the old text parsed as a date; value "14" moves a month/day date of 3/5 to
            // 3/19. A value that is not a number leaves the text as it was.
            if (double.TryParse(value, out valueDouble))
            {
                parsedDate = parsedDate.AddDays(valueDouble);
                return DateTimeToString(parsedDate.Date, monthDayOnly);
            }

            return oldContent;
        }

        /// <summary>
        /// Tries the short month/day forms first so they can be written back in the same short
        /// form. With language code "en" (any case) that is "M/d", then "M-d", otherwise "d.M.";
        /// then a general parse with the culture's formats. On failure parsedDate is the current
        /// time and the method returns false.
        /// </summary>
        private static bool TryDateTimeParse(string oldDate, out DateTime parsedDate, out bool monthDayFormat)
        {
            DateTimeFormatInfo dateTimeFormatInfo = CultureInfo.CreateSpecificCulture(GlobalizationManager.LanguageCode).DateTimeFormat;

            if (GlobalizationManager.LanguageCode.ToLower() == "en")
            {
                if (DateTime.TryParseExact(oldDate, "M/d", dateTimeFormatInfo, DateTimeStyles.NoCurrentDateDefault,
                    out parsedDate))
                {
                    monthDayFormat = true;
                    return true;
                }

                if (DateTime.TryParseExact(oldDate, "M-d", dateTimeFormatInfo, DateTimeStyles.NoCurrentDateDefault,
                    out parsedDate))
                {
                    monthDayFormat = true;
                    return true;
                }

                if (DateTime.TryParse(oldDate, dateTimeFormatInfo, DateTimeStyles.NoCurrentDateDefault, out parsedDate))
                {
                    monthDayFormat = false;
                    return true;
                }

                parsedDate = DateTime.Now;
                monthDayFormat = false;
                return false;
            }
            else
            {
                if (DateTime.TryParseExact(oldDate, "d.M.", dateTimeFormatInfo, DateTimeStyles.NoCurrentDateDefault,
                    out parsedDate))
                {
                    monthDayFormat = true;
                    return true;
                }

                if (DateTime.TryParse(oldDate, dateTimeFormatInfo, DateTimeStyles.NoCurrentDateDefault, out parsedDate))
                {
                    monthDayFormat = false;
                    return true;
                }

                parsedDate = DateTime.Now;
                monthDayFormat = false;
                return false;
            }
        }

        /// <summary>
        /// Mirrors TryDateTimeParse: dates read in a short month/day form are written as "M/d" for
        /// English or "d.M." otherwise, so "5.3." stays in that style; all other dates use the
        /// culture's short date pattern.
        /// </summary>
        private static string DateTimeToString(DateTime date, bool monthDayOnly)
        {
            string shortDatePattern =
                CultureInfo.CreateSpecificCulture(GlobalizationManager.LanguageCode).DateTimeFormat.ShortDatePattern;

            return GlobalizationManager.LanguageCode.ToLower() == "en" ?
                date.ToString(monthDayOnly ? "M/d" : shortDatePattern) :
                date.ToString(monthDayOnly ? "d.M." : shortDatePattern);
        }

        /// <summary>
        /// Starts from the current time, so the result is never later than now; with no exercises
        /// or no earlier dates it returns now.
        /// </summary>
        internal DateTime FindEarliestDateInCurrentExerciseSet()
        {
            DateTime earliestDate = DateTime.Now;

            foreach (IListElement listElement in _elements)
            {
                ExerciseListElement element = listElement as ExerciseListElement;
                if (element != null)
                {
                    DateTime currentDateTime = FindEarliestDateInExercise(element);
                    if (earliestDate.CompareTo(currentDateTime) > 0)
                    {
                        earliestDate = currentDateTime;
                    }
                }
            }

            return earliestDate;
        }

        /// <summary>
        /// Scans the Datum fields of one exercise with the culture's formats; null fields and texts
        /// that do not parse are ignored, and the starting value is the current time.
        /// </summary>
        private static DateTime FindEarliestDateInExercise(ExerciseListElement exerciseListElement)
        {
            DateTimeFormatInfo dateTimeFormatInfo = CultureInfo.CreateSpecificCulture(GlobalizationManager.LanguageCode).DateTimeFormat;

            DateTime dateTime = DateTime.Now;
            foreach (ExerciseDataSet data in exerciseListElement.Exercise.Data)
            {
                DateTime exerciseElementDateTime;
                if (data != null && (data.Type == ExerciseDataType.Datum && DateTime.TryParse(data.Content, dateTimeFormatInfo,
                        DateTimeStyles.NoCurrentDateDefault, out exerciseElementDateTime) &&
                    dateTime.CompareTo(exerciseElementDateTime) > 0))
                {
                    dateTime = exerciseElementDateTime;
                }
            }

            return dateTime;
        }

        /// <summary>
        /// Paints only elements that overlap the visible band of the content.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // The clip is the visible band in content coordinates: scrolled down 300 pixels,
                // AutoScrollPosition.Y is -300, so the clip starts at 300, and an element at Y 320
                // is drawn at client Y 20.
                Rectangle clip = new Rectangle(0, -AutoScrollPosition.Y, Width, Height);
                Graphics g = e.Graphics;
                g.Clear(BackColor);

                foreach (IListElement item in _elements)
                {
                    // Width is 20 pixels less than the client area, matching the rectangles
                    // RefreshStructure assigns.
                    Rectangle rect = new Rectangle(0, item.BoundingRect.Y, ClientRectangle.Width - 20, item.BoundingRect.Height);
                    if (clip.IntersectsWith(rect))
                    {
                        Rectangle shiftedRect = new Rectangle(rect.X, rect.Y - clip.Y, rect.Width, rect.Height);
                        item.DrawElement(g, shiftedRect, (item == _overItem));
                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are logged and swallowed so one failing element does not end the
                // whole paint call.
                LogManager.GetLogger(typeof(ExerciseListView)).Error(ex);
            }
        }

        private void OnSplitAndCopyWorkoutRequested()
        {
            SplitAndCopyWorkoutRequested?.Invoke(this, EventArgs.Empty);
        }

        private void EditorLostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The editor closing by itself commits its text the same way a click elsewhere does.
        /// </summary>
        private void EditorEditorClosed(object sender, EventArgs e)
        {
            FinishEditing();
        }

        /// <summary>
        /// The editor's text is pushed into the element before the element moves its own field
        /// focus. Only when HandleTabForward reports validIndex true does focus move to the next
        /// count element that accepts focus; if none follows, nothing more happens.
        /// </summary>
        private void EditorEditorTabForward(object sender, EventArgs e)
        {
            bool validIndex = false;
            if (_editorItem != null)
            {
                _editorItem.UpdateEditorText(_editor.Text, _editor.ValidateForLanvaRio);
                _editorItem.HandleTabForward(out validIndex);
            }

            if (!validIndex)
            {
                return;
            }

            int i;
            // The search starts right after the editing element; FinishEditing runs before Focus
            // so the old element's text is committed and the editor is free for the new element.
            for (i = _elements.IndexOf(_editorItem) + 1; i < _elements.Count; i++)
            {
                if (_elements[i] is CountListElement countElement && countElement.AcceptsFocus())
                {
                    FinishEditing();
                    _elements[i].Focus(true);
                    break;
                }
            }
        }

        /// <summary>
        /// Mirror of the forward case: searches backwards from the editing element and focuses the
        /// first count element that accepts focus, passing false to Focus.
        /// </summary>
        private void EditorEditorTabBackward(object sender, EventArgs e)
        {
            bool validIndex = false;
            if (_editorItem != null)
            {
                _editorItem.UpdateEditorText(_editor.Text, _editor.ValidateForLanvaRio);
                _editorItem.HandleTabBackward(out validIndex);
            }

            if (!validIndex)
            {
                return;
            }

            for (int i = _elements.IndexOf(_editorItem) - 1; i >= 0; i--)
            {
                if (_elements[i] is CountListElement countElement && countElement.AcceptsFocus())
                {
                    FinishEditing();
                    _elements[i].Focus(false);
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the list; exercise elements whose exercise has no ExerciseInfoId are dropped.
        /// Each kept element gets the same event handlers and the current view mode, and only
        /// exercise elements get the additional-data editor.
        /// </summary>
        public void SetListContent(List<IListElement> content)
        {
            _elements = new List<IListElement>();

            foreach (IListElement item in content)
            {
                if (item is ExerciseListElement && ((ExerciseListElement)item).Exercise.ExerciseInfoId == null)
                {
                    continue;
                }

                item.RefreshRequired += ItemRefreshRequired;
                item.ItemRemoved += ItemItemRemoved;
                item.ItemMovedDown += ItemItemMovedDown;
                item.ItemMovedUp += ItemItemMovedUp;
                item.ToolTipRequested += element_ToolTipRequested;
                item.ShowEditor += ItemShowEditor;
                if (item is ExerciseListElement)
                    item.ShowAdditionalEditor += ItemShowAdditionalEditor;

                item.ItemCopy += ItemCopy;
                item.ItemPaste += ItemPaste;
                item.ItemGotFocus += ItemGotFocus;
                item.SetViewMode(_currentViewMode);

                _elements.Add(item);
            }

            RefreshStructure();
        }

        /// <summary>
        /// Focusing an element is turned into a click at its top-left corner, so focus behaves like
        /// clicking there.
        /// </summary>
        private void ItemGotFocus(object sender, ListElementEventArgs args)
        {
            args.Element.MouseClick(new Point(0, 0));
        }

        /// <summary>
        /// Swaps the element with the one above it; unknown elements and the first element are left
        /// in place. An element at index 3 ends up at index 2.
        /// </summary>
        private void ItemItemMovedUp(object sender, ListElementEventArgs args)
        {
            if (!_elements.Contains(args.Element))
            {
                return;
            }

            int index = _elements.IndexOf(args.Element);
            if (index <= 0)
            {
                return;
            }

            _elements.RemoveAt(index);
            _elements.Insert(index - 1, args.Element);
            RefreshStructure();
        }

        /// <summary>
        /// Swaps the element with the one below it; unknown elements and the last element are left
        /// in place.
        /// </summary>
        private void ItemItemMovedDown(object sender, ListElementEventArgs args)
        {
            if (!_elements.Contains(args.Element))
            {
                return;
            }

            int index = _elements.IndexOf(args.Element);
            if (index >= _elements.Count - 1)
            {
                return;
            }

            _elements.RemoveAt(index);
            _elements.Insert(index + 1, args.Element);
            RefreshStructure();
        }

        /// <summary>
        /// Deletion needs a yes to the confirmation question. An exercise with an ApiId is never
        /// removed here: a second question explains that it cannot be deleted and, on yes, only
        /// raises SplitAndCopyWorkoutRequested. Anything else is removed, with a Remove event for
        /// exercises only.
        /// </summary>
        private void ItemItemRemoved(object sender, ListElementEventArgs args)
        {
            if (_elements.Contains(args.Element))
            {
                if (EvmeVioUI.Instance.ShowQuestion(EvmeVio.Localization.Application.Workout_ReallyDeleteQuestion) == DialogResult.Yes)
                {
                    if ((args.Element is ExerciseListElement element) && !string.IsNullOrEmpty(element.Exercise.ApiId))
                    {
                        if (EvmeVioUI.Instance.ShowQuestion("Diese Übung wurde bereits für die Darstellung in der lanvario App freigeben und kann deshalb nicht gelöscht werden. Möchten Sie diesen Trainingsplan jetzt beenden und mit einem neuen Trainingsplan fortfahren, um die Übung zu entfernen?") == DialogResult.Yes)
                        {
                            OnSplitAndCopyWorkoutRequested();
                        }
                    }
                    else
                    {
                        _elements.Remove(args.Element);

                        if (args.Element is ExerciseListElement exerciseLisElement)
                        {
                            OnExerciseListChanged(new ExerciseListEventArgs(ExerciseListActions.Remove, exerciseLisElement.Exercise.Info));
                        }

                        RefreshStructure();
                    }
                }
            }
        }

        /// <summary>
        /// Only exercise elements fill the clipboard; copying any other element leaves the previous
        /// clipboard content in place.
        /// </summary>
        private void ItemCopy(object sender, ListElementEventArgs args)
        {
            if (!_elements.Contains(args.Element))
            {
                return;
            }

            int index = _elements.IndexOf(args.Element);
            if(index >= _elements.Count)
            {
                return;
            }
            ExerciseListElement element = args.Element as ExerciseListElement;
            if (element != null)
            {
                _exerciseDataClipboard = element.Exercise.Data;
            }
        }

        /// <summary>
        /// Pasting needs a filled clipboard and an exercise element as target; other targets are
        /// ignored.
        /// </summary>
        private void ItemPaste(object sender, ListElementEventArgs args)
        {
            if (_exerciseDataClipboard == null || !_elements.Contains(args.Element))
            {
                return;
            }

            int index = _elements.IndexOf(args.Element);
            if (index >= _elements.Count)
            {
                return;
            }
            ExerciseListElement element = args.Element as ExerciseListElement;
            if (element == null)
            {
                return;
            }

            // The target exercise's Data array is passed by reference, which requires Data to be a
            // field, not a property.
            PasteDataToExercise(ref element.Exercise.Data, _exerciseDataClipboard);
            RefreshStructure();
        }

        /// <summary>
        /// Copies values by type and occurrence: the n-th field of a type in the current run of the
        /// target gets the content of the n-th field of that type in the source. Empty or null
        /// arrays, or a null first source entry, leave the target unchanged.
        /// </summary>
        public static void PasteDataToExercise(ref ExerciseDataSet[] targetData, ExerciseDataSet[] sourceData)
        {
            if (targetData == null || targetData?.Length == 0)
            {
                return;
            }

            if (sourceData == null || (sourceData != null && sourceData.Length == 0))
            {
                return;
            }

            if (sourceData?[0] == null)
            {
                return;
            }
            var actualType = sourceData[0].Type;
            // The counter restarts at 1 whenever the type changes, so it counts per run of
            // consecutive fields of one type. With target types A, B, A, the second A is
            // occurrence 1 again and receives the first A from the source. Null target entries are
            // skipped without breaking a run.
            int actualCount = 0;
            foreach (var data in targetData)
            {
                if (data == null)
                    continue;
                if (actualType == data.Type)
                {
                    actualCount++;
                }
                else
                {
                    actualCount = 1;
                    actualType = data.Type;
                }
                string sourceDataByOccurenceOfType = GetDataFromSource(data.Type, actualCount, ref sourceData);
                // A type or occurrence missing from the source yields null, and that target field
                // keeps its content.
                if (sourceDataByOccurenceOfType != null)
                {
                    data.Content = sourceDataByOccurenceOfType;
                }
            }
        }

        /// <summary>
        /// Occurrence is 1-based: numberOfOccurence 2 returns the second non-null source entry of
        /// that type. A null source returns an empty string, which would clear the target field; no
        /// match returns null.
        /// </summary>
        private static string GetDataFromSource(ExerciseDataType requestedType, int numberOfOccurence, ref ExerciseDataSet[] sourceData)
        {
            if (sourceData == null)
            {
                return "";
            }

            int count = 0;
            foreach (var element in sourceData)
            {
                if (element != null && element.Type == requestedType)
                {
                    count++;
                    if (count == numberOfOccurence)
                    {
                        return element.Content;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike GetDataFromSource, position is 0-based and a miss returns an empty string instead
        /// of null.
        /// </summary>
        private static string GetContentOfTypeAndNumberOfAppearance(ref ExerciseDataSet[] sourceData, ExerciseDataType exerciseDataType, int position)
        {
            int counter = 0;
            foreach (var data in sourceData)
            {
                if (data == null)
                    continue;

                if (data.Type == exerciseDataType)
                {
                    if (counter == position)
                    {
                        return data.Content;
                    }

                    counter++;
                }
            }

            return "";
        }

        /// <summary>
        /// Commits the editor, gives every exercise the template id, then relays out because field
        /// layouts and heights may change.
        /// </summary>
        public void ChangeTemplate(string id)
        {
            FinishEditing();

            foreach (IListElement item in _elements)
            {
                if (item is ExerciseListElement)
                {
                   (item as ExerciseListElement).SetTemplate(id);
                }
            }

            RefreshStructure();
        }

        /// <summary>
        /// Wires the new element to the same handlers as SetListContent, appends it and relays out
        /// before scrolling and focusing, so the element already has its final bounds.
        /// </summary>
        public void AppendListElement(IListElement element)
        {
            FinishEditing();
            element.RefreshRequired += ItemRefreshRequired;
            element.ItemRemoved += ItemItemRemoved;
            element.ItemMovedDown += ItemItemMovedDown;
            element.ItemMovedUp += ItemItemMovedUp;
            element.ItemCopy += ItemCopy;
            element.ItemPaste += ItemPaste;
            element.ShowEditor += ItemShowEditor;

            if (element is ExerciseListElement)
                element.ShowAdditionalEditor += ItemShowAdditionalEditor;

            element.ItemGotFocus += ItemGotFocus;
            element.ToolTipRequested += element_ToolTipRequested;
            
            element.SetViewMode(_currentViewMode);
            _elements.Add(element);
            RefreshStructure();
            // The parent is cast to ExerciseListControl, so this only works when the view sits
            // directly inside one; it scrolls the parent to its bottom so the new element is
            // visible.
            if (this.Parent != null)
            {
                ((ExerciseListControl)this.Parent).VerticalScroll.Value =
                    ((ExerciseListControl)this.Parent).VerticalScroll.Maximum;
            }
            element.Focus(true);
        }

        /// <summary>
        /// Shows the text for 1500 milliseconds at a location relative to this control.
        /// </summary>
        private void element_ToolTipRequested(string text, Point location)
        {
            _toolTip.Show(text, this, location, 1500);
        }

        /// <summary>
        /// A MaxExerciseLimit of -1 or less means no limit. With a limit of 20 and 20 exercises
        /// already present, the user sees the limit message and nothing is added.
        /// </summary>
        public void AppendExercise(ExerciseInfo info, string attributeTemplateId, Customer customer)
        {
            FinishEditing();
            if (WorkoutManager.Configuration.MaxExerciseLimit > -1 && GetNumberOfExercises(_elements) >= WorkoutManager.Configuration.MaxExerciseLimit)
            {
                EvmeVioUI.Instance.ShowConfirm(
                    GlobalizationManager.Instance.GetString(
                        "workout",
                        DictionaryType.System,
                        "Exercises.ExerciseList.ExerciseListView.confirmExerciseLimit",
                        WorkoutManager.Configuration.MaxExerciseLimit.ToString(CultureInfo.InvariantCulture)));

                return;
            }

            // View mode is set here and again in AppendListElement; both use the current mode.
            var element = new ExerciseListElement(this, new ExerciseData(info, attributeTemplateId, customer));
            element.SetViewMode(_currentViewMode);
             
            AppendListElement(element);
            OnExerciseListChanged(new ExerciseListEventArgs(ExerciseListActions.Add, info));
        }

        /// <summary>
        /// Matches the exact type, so subclasses of ExerciseListElement are not counted.
        /// </summary>
        private static int GetNumberOfExercises(IEnumerable<IListElement> exerciseList)
        {
            return exerciseList.Count(listElement => listElement.GetType() == typeof(ExerciseListElement));
        }

        /// <summary>
        /// Expects content coordinates; returns the first element whose rectangle contains the
        /// point, or null below the last element.
        /// </summary>
        private IListElement GetElementOnPosition(int x, int y)
        {
            return _elements.FirstOrDefault(item => item.BoundingRect.Contains(x, y));
        }

        private void OnExerciseListChanged(ExerciseListEventArgs args)
        {
            ExerciseListChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Stacks elements with no gaps and numbers count elements 1, 2, 3 in list order; other
        /// elements do not advance the number. Heights 40, 60 and 40 give Y positions 0, 40 and 100
        /// and a total of 140.
        /// </summary>
        private void RefreshStructure()
        {
            _maxHeight = 0;
            int y = 0;
            int countindex = 0;

            foreach (IListElement item in _elements)
            {
                if (item is CountListElement)
                {
                    (item as CountListElement).Count = ++countindex;
                }

                // The new position and width are set with the old height before RequiredSize is
                // read, and the rectangle is set again with the height it returns.
                item.BoundingRect = new Rectangle(0, y, ClientRectangle.Width - 20, item.BoundingRect.Height);
                Size itemSize = item.RequiredSize;
                item.BoundingRect = new Rectangle(0, y, ClientRectangle.Width - 20, itemSize.Height);
                y += itemSize.Height;
            }

            _maxHeight = y;
            this.Invalidate();
            // The scrollable height equals the stacked height, which gives the scrollbar its
            // range.
            AutoScrollMinSize = new Size(0, _maxHeight);
        }

        /// <summary>
        /// Converts the pointer to content coordinates: scrolled down 200 pixels, a pointer at
        /// client Y 50 is content Y 250.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            var pos = new Point(e.X, e.Y - AutoScrollPosition.Y);
            IListElement item = GetElementOnPosition(pos.X, pos.Y);

            if (item != null)
            {
                // Without a pressed button, or over an element that cannot be dragged, the move is
                // forwarded in element-local coordinates.
                if (e.Button == MouseButtons.None || !(item is IDragable))
                {
                    item.MouseMove(new Point(pos.X - item.BoundingRect.X, pos.Y - item.BoundingRect.Y));
                }
                else
                {
                    // A drag starts only after the pointer leaves the 50 by 50 box set on mouse
                    // down; DoDragDrop blocks until the drop ends, and the editor is committed
                    // before it starts.
                    if (!_dragTolerance.Contains(new Point(e.X, e.Y)))
                    {
                        var dragItem = _dragElement as IDragable;
                        if (dragItem != null)
                        {
                            FinishEditing();
                            DoDragDrop(dragItem.DragObject, dragItem.DragDropEffects);
                        }
                    }
                }
            }

            // Hover tracking: the old element gets MouseLeave, the new one MouseEnter, and the
            // control takes the new element's cursor, or the default cursor over empty space.
            if (_overItem != item)
            {
                if (item == null)
                {
                    _overItem.MouseLeave();
                    this.Cursor = Cursors.Default;
                }

                if (_overItem != null && item != null && item != _overItem)
                {
                    _overItem.MouseLeave();
                    item.MouseEnter();
                    this.Cursor = item.Cursor;
                }

                if (item != null && _overItem == null)
                {
                    item.MouseEnter();
                    this.Cursor = item.Cursor;
                }

                _overItem = item;
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Clears the drag box so a later move without a new mouse down cannot start a drag.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragTolerance = Rectangle.Empty;

            var pos = new Point(e.X, e.Y - AutoScrollPosition.Y);

            IListElement item = GetElementOnPosition(pos.X, pos.Y);
            if (item != null)
            {
                // The editor is committed before the click so that, if the click opens the editor
                // again, this call does not close it.
                FinishEditing();
                item.MouseClick(new Point(pos.X - item.BoundingRect.X, pos.Y - item.BoundingRect.Y));
            }

            LastClickPosition = e.Location;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// The drag box is centred on the press: a press at (100, 100) gives a box from (75, 75) to
        /// (125, 125).
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var pos = new Point(e.X, e.Y - AutoScrollPosition.Y);
            _dragTolerance = new Rectangle(e.X - 25, e.Y - 25, 50, 50);
            _dragElement = GetElementOnPosition(pos.X, pos.Y);
            // The control takes focus only while the editor is hidden, so a press does not pull
            // focus away from an open editor.
            if (!_editor.Visible)
            {
                this.Focus();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // While the editor has focus the hovered element is kept, so it stays highlighted
            // under the editor.
            if (!_editor.Focused)
            {
                _overItem = null;
            }

            foreach (IListElement item in _elements)
            {
                item.MouseLeave();
            }

            this.Invalidate();
        }

        /// <summary>
        /// Builds a DragElement placeholder for the dragged data and inserts it where the pointer
        /// entered. If the data came from an element already in this list, that element is taken
        /// out first (raising Remove for exercises) so it is not listed twice.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            bool validDataType = ExerciseEditorTools.ValidDragDropDataType(drgevent);
            ExerciseEditorTools.SetListDragDropEventType(drgevent);
            if (validDataType)
            {
                DragElement element;
                AbstractListElement sourceElement;
                ExerciseEditorTools.CreateDragElement(this, drgevent, out element, out sourceElement);
                if (sourceElement != null)
                {
                    if (sourceElement is ExerciseListElement exerciseListElement)
                    {
                        OnExerciseListChanged(new ExerciseListEventArgs(ExerciseListActions.Remove, exerciseListElement.Exercise.Info));
                    }

                    _elements.Remove(sourceElement);
                    RefreshStructure();
                }

                int x = drgevent.X;
                int y = drgevent.Y;
                Point autoScroll = AutoScrollPosition;
                // The scroll offset is applied to the screen Y before PointToClient, which gives
                // content coordinates for the hit test.
                var clientPoint = PointToClient(new Point(x, y - autoScroll.Y));
                var targetElement = GetElementOnPosition(clientPoint.X, clientPoint.Y);
                if (targetElement == null)
                {
                    _elements.Add(element);
                    RefreshStructure();
                }
                else
                {
                    int index = _elements.IndexOf(targetElement);
                    // The placeholder goes after the target when the pointer is in the target's
                    // lower half: target at Y 100 with height 40 and pointer at 125 gives 25 > 20,
                    // so after it.
                    if (clientPoint.Y - targetElement.BoundingRect.Y > targetElement.BoundingRect.Height / 2)
                    {
                        index++;
                    }

                    // An index equal to Count, after the last element, is appended instead of
                    // inserted.
                    if (index >= 0 && index < _elements.Count)
                    {
                        _elements.Insert(index, element);
                    }
                    else
                    {
                        _elements.Add(element);
                    }

                    RefreshStructure();
                }
            }
            else
            {
                OnMouseEnter(new EventArgs());
            }
        }

        /// <summary>
        /// Takes the first placeholder back out when the drag leaves the control.
        /// </summary>
        protected override void OnDragLeave(EventArgs e)
        {
            int removeIndex = -1;
            for (int i = 0; i < _elements.Count; i++)
            {
                if (_elements[i] is DragElement)
                {
                    removeIndex = i;
                    break;
                }
            }

            if (removeIndex > -1)
            {
                _elements.RemoveAt(removeIndex);
                RefreshStructure();
            }
        }

        /// <summary>
        /// Auto-scrolls while dragging and moves the placeholder past the element under the
        /// pointer.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            var p = PointToClient(new Point(drgevent.X, drgevent.Y));

            // Shift Absolute Coordinates in Relative Coordinates
            p = new Point(p.X, p.Y - AutoScrollPosition.Y);

            IListElement element = GetElementOnPosition(p.X, p.Y);
            int i = _elements.IndexOf(element);

            if (this.Parent != null)
            {
                var scrollPoint = this.Parent.PointToClient(new Point(drgevent.X, drgevent.Y));

                // A 20 pixel strip at the top and at the bottom of the parent scrolls by 50 pixels
                // per drag-over event, clamped to the scroll range.
                var topScroll = new Rectangle(0, 0, this.Parent.Width, 20);
                if (topScroll.Contains(scrollPoint))
                {
                    VerticalScroll.Value = Math.Max(VerticalScroll.Minimum, VerticalScroll.Value - 50);
                }

                var bottomScroll = new Rectangle(0, this.Parent.Height - 20, this.Parent.Width, 20);
                if (bottomScroll.Contains(scrollPoint))
                {
                    VerticalScroll.Value = Math.Min(VerticalScroll.Maximum, VerticalScroll.Value + 50);
                }
            }

            // The placeholder swaps with a neighbour only when it sits right next to the hovered
            // element. With A, P, B and the pointer in B's lower half, P is removed and reinserted
            // after B, giving A, B, P; in A's upper half it gives P, A, B.
            if (i > -1 && !(element is DragElement))
            {
                int relative = p.Y - element.BoundingRect.Y;
                int mid = element.BoundingRect.Height / 2;
                if (relative < mid)
                {
                    int d = i + 1;
                    if (d < _elements.Count && _elements[d] is DragElement)
                    {
                        var exchange = _elements[d];
                        _elements.RemoveAt(d);
                        _elements.Insert(i, exchange);
                        RefreshStructure();
                    }
                }
                else
                {
                    int d = i - 1;
                    if (d >= 0 && _elements[d] is DragElement)
                    {
                        var exchange = _elements[d];
                        _elements.RemoveAt(d);
                        _elements.Insert(i, exchange);
                        RefreshStructure();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the placeholder with the dropped element. With Copy a new element is built from
        /// the payload type; with Move the dragged element itself is inserted.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            int removeIndex = -1;
            for (int i = 0; i < _elements.Count; i++)
            {
                if (_elements[i] is DragElement)
                {
                    removeIndex = i;
                    break;
                }
            }

            // The limit is checked before the payload type, so once the exercise limit is reached
            // every drop is refused, headlines and text blocks too, and the placeholder is
            // removed. The placeholder is not an ExerciseListElement and is not counted.
            if (WorkoutManager.Configuration.MaxExerciseLimit > -1 && GetNumberOfExercises(_elements) >= WorkoutManager.Configuration.MaxExerciseLimit)
            {
                EvmeVioUI.Instance.ShowConfirm(
                    GlobalizationManager.Instance.GetString(
                        "workout",
                        DictionaryType.System,
                        "Exercises.ExerciseList.ExerciseListView.confirmExerciseLimit",
                        WorkoutManager.Configuration.MaxExerciseLimit.ToString(CultureInfo.InvariantCulture)));

                if (removeIndex > -1)
                {
                    _elements.RemoveAt(removeIndex);
                }

                return;
            }

            if (removeIndex > -1)
            {
                if (drgevent.Effect == DragDropEffects.Copy)
                {
                    if (drgevent.Data.GetDataPresent(typeof(ExerciseData)))
                    {
                        var data = drgevent.Data.GetData(typeof(ExerciseData)) as ExerciseData;
                        if (data != null)
                        {
                            // Only dropped exercises take the parent control's current template,
                            // which again requires the parent to be an ExerciseListControl.
                            data.AttributeTemplateId = ((ExerciseListControl)this.Parent).CurrentTemplate;
                            var newElement = new ExerciseListElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ShowAdditionalEditor += ItemShowAdditionalEditor;
                            newElement.ItemCopy += ItemCopy;
                            newElement.ItemPaste += ItemPaste;
                            newElement.SetViewMode(_currentViewMode);
                            newElement.ItemGotFocus += ItemGotFocus;
                            // Inserting at the placeholder's index pushes it down by one, so
                            // RemoveAt(removeIndex + 1) removes exactly the placeholder and the
                            // new element takes its place.
                            _elements.Insert(removeIndex, newElement);
                            _elements.RemoveAt(removeIndex + 1);
                            OnExerciseListChanged(new ExerciseListEventArgs(ExerciseListActions.Add, data.Info));
                        }
                    }
                    else if (drgevent.Data.GetDataPresent(typeof(Headline)))
                    {
                        var data = drgevent.Data.GetData(typeof(Headline)) as Headline;
                        if (data != null)
                        {
                            var newElement = new HeadlineListElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ItemCopy += ItemCopy;
                            newElement.ItemPaste += ItemPaste;
                            newElement.ItemGotFocus += ItemGotFocus;
                            newElement.SetViewMode(_currentViewMode);
                            _elements.Insert(removeIndex, newElement);
                            _elements.RemoveAt(removeIndex + 1);
                        }
                    }
                    else if (drgevent.Data.GetDataPresent(typeof(SubHeadline)))
                    {
                        var data = drgevent.Data.GetData(typeof(SubHeadline)) as SubHeadline;
                        if (data != null)
                        {
                            var newElement = new SubHeadlineListElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ItemCopy += ItemCopy;
                            newElement.ItemPaste += ItemPaste;
                            newElement.ItemGotFocus += ItemGotFocus;
                            newElement.SetViewMode(_currentViewMode);
                            _elements.Insert(removeIndex, newElement);
                            _elements.RemoveAt(removeIndex + 1);
                        }
                    }
                    else if (drgevent.Data.GetDataPresent(typeof(SeitenumbruchTextHolder)))
                    {
                        var data = drgevent.Data.GetData(typeof(SeitenumbruchTextHolder)) as SeitenumbruchTextHolder;
                        if (data != null)
                        {
                            var newElement = new SeitenumbruchListElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ItemCopy += ItemCopy;
                            newElement.ItemPaste += ItemPaste;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ItemGotFocus += ItemGotFocus;
                            newElement.SetViewMode(_currentViewMode);
                            _elements.Insert(removeIndex, newElement);
                            _elements.RemoveAt(removeIndex + 1);
                        }
                    }
                    else if (drgevent.Data.GetDataPresent(typeof(DescriptionText)))
                    {
                        var data = drgevent.Data.GetData(typeof(DescriptionText)) as DescriptionText;
                        if (data != null)
                        {
                            var newElement = new DescriptionElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ItemCopy += ItemCopy;
                            newElement.ItemPaste += ItemPaste;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ShowAdditionalEditor += ItemShowAdditionalEditor;
                            newElement.ItemGotFocus += ItemGotFocus;
                            newElement.SetViewMode(_currentViewMode);
                            _elements.Insert(removeIndex, newElement);
                            _elements.RemoveAt(removeIndex + 1);
                        }
                    }
                    else if (drgevent.Data.GetDataPresent(typeof(TrainingszieleTextHolder)))
                    {
                        var data = drgevent.Data.GetData(typeof(TrainingszieleTextHolder)) as TrainingszieleTextHolder;
                        if (data != null)
                        {
                            var newElement = new TrainingszieleListElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ItemGotFocus += ItemGotFocus;
                            _elements.Insert(removeIndex, newElement);
                            newElement.SetViewMode(_currentViewMode);
                            _elements.RemoveAt(removeIndex + 1);
                        }
                    }
                    else if (drgevent.Data.GetDataPresent(typeof(TrainingsaufteilungTextHolder)))
                    {
                        var data = drgevent.Data.GetData(typeof(TrainingsaufteilungTextHolder)) as TrainingsaufteilungTextHolder;
                        if (data != null)
                        {
                            var newElement = new TrainingsaufteilungListElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ItemCopy += ItemCopy;
                            newElement.ItemPaste += ItemPaste;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ItemGotFocus += ItemGotFocus;
                            _elements.Insert(removeIndex, newElement);
                            newElement.SetViewMode(_currentViewMode);
                            _elements.RemoveAt(removeIndex + 1);
                        }
                    }
                    else if (drgevent.Data.GetDataPresent(typeof(TrainingspulseTextHolder)))
                    {
                        var data = drgevent.Data.GetData(typeof(TrainingspulseTextHolder)) as TrainingspulseTextHolder;
                        if (data != null)
                        {
                            var newElement = new TrainingspulseListElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ItemCopy += ItemCopy;
                            newElement.ItemPaste += ItemPaste;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ItemGotFocus += ItemGotFocus;
                            _elements.Insert(removeIndex, newElement);
                            newElement.SetViewMode(_currentViewMode);
                            _elements.RemoveAt(removeIndex + 1);
                        }
                    }
                    else if (drgevent.Data.GetDataPresent(typeof(ZaltaTecTextHolder)))
                    {
                        var data = drgevent.Data.GetData(typeof(ZaltaTecTextHolder)) as ZaltaTecTextHolder;
                        if (data != null)
                        {
                            var newElement = new ZaltaTecListElement(this, data);
                            newElement.RefreshRequired += ItemRefreshRequired;
                            newElement.ToolTipRequested += element_ToolTipRequested;
                            newElement.ItemRemoved += ItemItemRemoved;
                            newElement.ItemMovedDown += ItemItemMovedDown;
                            newElement.ItemMovedUp += ItemItemMovedUp;
                            newElement.ItemCopy += ItemCopy;
                            newElement.ItemPaste += ItemPaste;
                            newElement.ShowEditor += ItemShowEditor;
                            newElement.ItemGotFocus += ItemGotFocus;
                            newElement.SetViewMode(_currentViewMode);
                            _elements.Insert(removeIndex, newElement);
                            _elements.RemoveAt(removeIndex + 1);
                        }
                    }
                }
                else if (drgevent.Effect == DragDropEffects.Move)
                {
                    // A moved exercise raises Add here after DragEnter raised Remove, so a move
                    // within the list reports a remove followed by an add.
                    if (drgevent.Data.GetDataPresent(typeof(ExerciseListElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(ExerciseListElement)) as ExerciseListElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                        if (data != null)
                        {
                            OnExerciseListChanged(new ExerciseListEventArgs(ExerciseListActions.Add, data.Exercise.Info));
                        }
                    }

                    if (drgevent.Data.GetDataPresent(typeof(HeadlineListElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(HeadlineListElement)) as HeadlineListElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                    }

                    if (drgevent.Data.GetDataPresent(typeof(SubHeadlineListElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(SubHeadlineListElement)) as SubHeadlineListElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                    }

                    if (drgevent.Data.GetDataPresent(typeof(SeitenumbruchListElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(SeitenumbruchListElement)) as SeitenumbruchListElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                    }

                    if (drgevent.Data.GetDataPresent(typeof(DescriptionElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(DescriptionElement)) as DescriptionElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                    }

                    if (drgevent.Data.GetDataPresent(typeof(TrainingszieleListElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(TrainingszieleListElement)) as TrainingszieleListElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                    }

                    if (drgevent.Data.GetDataPresent(typeof(TrainingspulseListElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(TrainingspulseListElement)) as TrainingspulseListElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                    }

                    if (drgevent.Data.GetDataPresent(typeof(ZaltaTecListElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(ZaltaTecListElement)) as ZaltaTecListElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                    }

                    if (drgevent.Data.GetDataPresent(typeof(TrainingsaufteilungListElement)))
                    {
                        var data = drgevent.Data.GetData(typeof(TrainingsaufteilungListElement)) as TrainingsaufteilungListElement;
                        _elements.Insert(removeIndex, data);
                        _elements.RemoveAt(removeIndex + 1);
                    }
                }
            }

            // Runs on every path except the limit refusal, including when no placeholder was
            // found.
            RefreshStructure();
        }

        /// <summary>
        /// Opens the editor as a multi-line, unvalidated text box for additional exercise text:
        /// index 0 edits InfoText, any other index AlertText.
        /// </summary>
        private void ItemShowAdditionalEditor(IListElement item, Rectangle bounds, ExerciseAdditionalData additionalData, int index)
        {
            _editor.ValidateForLanvaRio = false;
            _editor.ValidatedFormat = false;

            _editor.MultiLine = true;
            _editor.ExerciseDataType = ExerciseDataType.Custom;
            _editor.Text = index == 0 ? additionalData.InfoText : additionalData.AlertText;
            _editor.Size = bounds.Size;
            // Converts the field from content to client coordinates: element at Y 400, field at Y
            // 10, scrolled 300 pixels gives editor Y 110.
            _editor.Location = new Point(
                item.BoundingRect.X + bounds.X,
                item.BoundingRect.Y + bounds.Y + AutoScrollPosition.Y);
            _editorItem = item;
            _editor.Visible = true;
            // Makes FinishEditing route the text to UpdateAdditionalData with this index instead
            // of UpdateEditorText.
            _editor.HandleAsAdditionalData = true;
            _editor.AdditionalDataIndex = index;
            _editor.Focus();
        }

        /// <summary>
        /// Opens the shared editor over a field of the given element. Lanvario validation is
        /// enabled when the current customer has an ApiId or an online service account id.
        /// </summary>
        private void ItemShowEditor(IListElement item, Rectangle bounds, bool multiline, string text, ExerciseDataType exerciseDataType, bool numbersOnly)
        {
            _editor.HandleAsAdditionalData = false;

            _editor.ValidateForLanvaRio = !string.IsNullOrEmpty(WorkoutManager.Instance.CurrentCustomer.ApiId)
                || WorkoutManager.Instance.CurrentCustomer.OnlineServiceAccountId.HasValue
                && WorkoutManager.Instance.CurrentCustomer.OnlineServiceAccountId != Guid.Empty;
            // Fields that accept only numbers are sent to the editor as ValidatedFormat.
            _editor.ValidatedFormat = numbersOnly;

            _editor.MultiLine = multiline;
            _editor.ExerciseDataType = exerciseDataType;
            _editor.Text = text;
            _editor.Size = bounds.Size;
            // Positioned like the additional-data editor: element rectangle plus field bounds,
            // shifted from content to client coordinates.
            _editor.Location = new Point(
                item.BoundingRect.X + bounds.X,
                item.BoundingRect.Y + bounds.Y + AutoScrollPosition.Y);
            _editorItem = item;
            _editor.Visible = true;
            _editor.Focus();
        }

        /// <summary>
        /// Commits the open editor and closes it; with no editor open it does nothing. Most
        /// operations that read or reshape the list call this first.
        /// </summary>
        private void FinishEditing()
        {
            // Re-runs itself on the control's thread when called from another thread.
            if (this.InvokeRequired)
            {
                this.InvokeSafe(FinishEditing);
                return;
            }

            if (_editorItem != null)
            {
                // Additional text is always written back; field text only when the editor reports
                // it valid, otherwise the edit is discarded as the editor closes.
                if (_editor.HandleAsAdditionalData)
                {
                    _editorItem.UpdateAdditionalData(_editor.Text, _editor.AdditionalDataIndex);
                }
                else
                {
                    if (_editor.Valid)
                    {
                        _editorItem.UpdateEditorText(_editor.Text, _editor.ValidateForLanvaRio);
                    }
                }

                // The element gets MouseLeave so it drops its hover state, then the editor is
                // hidden and detached.
                _editorItem.MouseLeave();
                _editor.Visible = false;
                _editorItem = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Container used by the Dispose override; InitializeComponent creates it empty.
        /// </summary>
        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
